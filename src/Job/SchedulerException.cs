/*
 * Represents the Java exception class com/elnonix/job/SchedulerException in managed code as a
 * subclass of Java.Lang.Exception. It declares nothing beyond what binding to that Java class
 * needs: a shared member table, the class handle, the threshold overrides and a wrapping
 * constructor.
 */
namespace ElnoNix.Job {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.job']/class[@name='SchedulerException']"
	[global::Android.Runtime.Register ("com/elnonix/job/SchedulerException", DoNotGenerateAcw=true)]
	public class SchedulerException : global::Java.Lang.Exception {

		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor is protected and wraps an existing Java exception reference.
		/// Outside code cannot create one with new, and transfer decides who owns the passed
		/// reference.
		/// </summary>
		protected SchedulerException (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Ties the Java class name to this type; class_ref, ThresholdClass and JniPeerMembers all
		/// read it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/elnonix/job/SchedulerException", typeof (SchedulerException));
	}
}
