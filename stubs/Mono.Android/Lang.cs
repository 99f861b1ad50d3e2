// Stand-in for .NET for Android's Mono.Android (Java.Lang): peers of Java objects, held by global references.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public unsafe class Object : IJavaObject {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		static readonly JniPeerMembers proxy_members = new XAPeerMembers ("mono/android/PeerProxy", typeof (Object));
		// The C# objects whose Java peer is a proxy; a peer's number is its index.
		static readonly List<Object> peers = new ();

		nint handle;

		// A C# object that implements Java interfaces gets a java.lang.reflect.Proxy as its Java peer.
		public Object ()
		{
			// Mono.Android gives such a subclass a Java class generated at build time; here every
			// peer, even one with no interfaces, is a proxy made from its index and the
			// comma-joined Java names of its registered interfaces.
			var interfaces = GetType ().GetInterfaces ().Select (i => i.GetCustomAttribute<RegisterAttribute> ()?.Name.Replace ('/', '.')).OfType<string> ();
			lock (peers) {
				if (peers.Count == 0)
					JNIEnv.RegisterNatives (proxy_members.JniPeerType.PeerReference.Handle, "dispatch", "(JLjava/lang/String;[Ljava/lang/Object;)V", (nint) (delegate* unmanaged<nint, nint, long, nint, nint, void>) &Dispatch);
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue ((nint) peers.Count);
				args [1] = new JniArgumentValue (JNIEnv.NewString (string.Join (",", interfaces)));
				SetHandle (proxy_members.StaticMethods.InvokeObjectMethod ("create.(JLjava/lang/String;)Ljava/lang/Object;", args).Handle, JniHandleOwnership.TransferLocalRef);
				peers.Add (this);
			}
		}

		public Object (nint handle, JniHandleOwnership transfer) => SetHandle (handle, transfer);

		public nint Handle => handle;

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual nint ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		protected void SetHandle (nint value, JniHandleOwnership transfer) => handle = JNIEnv.Own (value, transfer);

		public void Dispose () => Dispose (true);

		protected virtual void Dispose (bool disposing)
		{
			if (handle != 0)
				JNIEnv.DeleteGlobalRef (handle);
			handle = 0;
		}

		public static T? GetObject<T> (nint jnienv, nint handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T> (handle, transfer);

		// The C# object behind a proxy peer; else T, or for an interface its Invoker, around the handle.
		public static T? GetObject<T> (nint handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == 0)
				return null;
			lock (peers) {
				// Only proxy peers are found, by comparing each one with IsSameObject; any other
				// handle gets a new wrapper on every call, whereas Mono.Android returns the
				// wrapper already registered for that Java object.
				var peer = peers.FirstOrDefault (p => JNIEnv.IsSameObject (p.Handle, handle));
				if (peer != null) {
					if (transfer == JniHandleOwnership.TransferLocalRef)
						JNIEnv.DeleteLocalRef (handle);
					return (T) (object) peer;
				}
			}
			var type = typeof (T).IsInterface ? typeof (T).Assembly.GetType (typeof (T).FullName + "Invoker", true)! : typeof (T);
			return (T) JNIEnv.CreatePeer (type, handle, transfer);
		}

		// PeerProxy.dispatch: runs the n_* handler that the connector of the interface method's [Register] gives, as Mono.Android does.
		[UnmanagedCallersOnly]
		static void Dispatch (nint jnienv, nint klass, long peer, nint native_method, nint native_args)
		{
			Object self;
			lock (peers)
				self = peers [(int) peer];
			var name = JNIEnv.GetString (native_method, JniHandleOwnership.DoNotTransfer);
			var register = self.GetType ().GetInterfaces ().SelectMany (i => i.GetMethods ())
				.Select (m => m.GetCustomAttribute<RegisterAttribute> ()).First (r => r?.Name == name)!;
			var connector = register.Connector!.Split (':', 2);
			var handler = (Delegate) Type.GetType (connector [1], true)!.GetMethod (connector [0], BindingFlags.Static | BindingFlags.NonPublic)!.Invoke (null, null)!;
			var parameters = handler.Method.GetParameters ();
			var args = new object [parameters.Length];
			args [0] = jnienv;
			args [1] = self.Handle;
			for (int i = 2; i < args.Length; i++) {
				var arg = JNIEnv.GetObjectArrayElement (native_args, i - 2);
				args [i] = parameters [i].ParameterType == typeof (bool) ? JNIEnv.CallBooleanMethod (arg, JNIEnv.GetMethodID (JNIEnv.GetObjectClass (arg), "booleanValue", "()Z"), null) : arg;
			}
			handler.DynamicInvoke (args);
		}
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

		// Java's message is the exception's message.
		protected Throwable (nint javaReference, JniHandleOwnership transfer)
			: base (JNIEnv.GetString (JNIEnv.CallObjectMethod (javaReference, "getMessage", "()Ljava/lang/String;"), JniHandleOwnership.TransferLocalRef))
		{
			Handle = JNIEnv.Own (javaReference, transfer);
		}

		public nint Handle { get; }

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual nint ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable {
		protected Exception (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
