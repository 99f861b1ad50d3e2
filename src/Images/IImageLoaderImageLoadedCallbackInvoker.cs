/*
 * Wraps a Java object of the callback type named in its Register attribute so C# code can call it
 * as an IImageLoaderImageLoadedCallback. It also provides the native handler that carries a Java
 * call of onImageLoaded to a C# implementation. Construction runs Validate on the handle before
 * the base constructor takes it, then keeps a global reference to the object's concrete class. An
 * outgoing OnImageLoaded looks up its method ID on that class once, then passes the boolean in a
 * one-element JValue array. An incoming call reaches n_OnImageLoaded_Z, which finds the C# object
 * for the Java handle and calls its OnImageLoaded.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Images {
	[global::Android.Runtime.Register ("com/elnonix/images/ImageLoader$ImageLoadedCallback", DoNotGenerateAcw=true)]
	internal class IImageLoaderImageLoadedCallbackInvoker : global::Java.Lang.Object, global::ElnoNix.Images.IImageLoaderImageLoadedCallback {
		/// <summary>
		/// Global reference to the wrapped object's own class, not the interface; ThresholdClass
		/// reports it and OnImageLoaded resolves its method ID on it.
		/// </summary>
		nint class_ref;

		static nint java_class_ref {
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::ElnoNix.Images.IImageLoaderImageLoadedCallback? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Images.IImageLoaderImageLoadedCallback> (handle, transfer);
		}

		static nint Validate (nint handle)
		{
			// A handle whose object is not an instance of the interface fails here with
			// InvalidCastException, before the base constructor keeps any reference to it.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.images.ImageLoader.ImageLoadedCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != global::System.IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroed so that a second Dispose does not delete the same global reference again.
			this.class_ref = global::System.IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IImageLoaderImageLoadedCallbackInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, valid only until the current native frame
			// ends, so it is copied to a global one and the local one is released.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onImageLoaded_Z;
#pragma warning disable 0169
		static Delegate GetOnImageLoaded_ZHandler ()
		{
			if (cb_onImageLoaded_Z == null)
				cb_onImageLoaded_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnImageLoaded_Z);
			return cb_onImageLoaded_Z;
		}

		static void n_OnImageLoaded_Z (nint jnienv, nint native__this, bool success)
		{
			// DoNotTransfer because native__this stays owned by the Java caller.
			global::ElnoNix.Images.IImageLoaderImageLoadedCallback __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Images.IImageLoaderImageLoadedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnImageLoaded (success);
		}
#pragma warning restore 0169

		IntPtr id_onImageLoaded_Z;
		public unsafe void OnImageLoaded (bool success)
		{
			// The ID is cached per instance after the first call; "(Z)V" is the JNI signature for
			// one boolean parameter and a void return.
			if (id_onImageLoaded_Z == IntPtr.Zero)
				id_onImageLoaded_Z = JNIEnv.GetMethodID (class_ref, "onImageLoaded", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (success);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onImageLoaded_Z, __args);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/elnonix/images/ImageLoader$ImageLoadedCallback", typeof (IImageLoaderImageLoadedCallbackInvoker));
	}
}
