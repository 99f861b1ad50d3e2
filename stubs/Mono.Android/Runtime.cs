// Stand-in for .NET for Android's Mono.Android (Android.Runtime) and the device: there is neither here, so
// JNIEnv loads this machine's JDK into the process and makes the binding's JNI calls on it.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Android.Runtime {
	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) => Name = name;

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string? Signature { get; }
		public string? Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject {
		nint Handle { get; }
	}

	public class XAPeerMembers : global::Java.Interop.JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) {}
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// Returns the delegate unchanged; Mono.Android's CreateDelegate wraps it so that a managed
		/// exception thrown in the handler is raised as a Java exception instead of escaping into
		/// native code.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	// jvalue
	public struct JValue {
		readonly long value;

		public JValue (nint handle) => value = handle;
		public JValue (bool value) => this.value = value ? 1 : 0;
	}

	public static unsafe class JNIEnv {
		static readonly Lazy<nint> vm = new (CreateJavaVM);

		static nint CreateJavaVM ()
		{
			var home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home)) {
				var java = Environment.GetEnvironmentVariable ("PATH")!.Split (':').Select (d => Path.Combine (d, "java")).First (File.Exists);
				home = Path.GetDirectoryName (Path.GetDirectoryName (new FileInfo (java).ResolveLinkTarget (true)?.FullName ?? java));
			}
			var create = (delegate* unmanaged<nint*, nint*, nint*, int>) NativeLibrary.GetExport (NativeLibrary.Load (Path.Combine (home!, "lib", "server", "libjvm.so")), "JNI_CreateJavaVM");
			// The jars beside the app are its class path, as an apk's classes are.
			var classPath = string.Join (':', Directory.GetFiles (AppContext.BaseDirectory, "*.jar"));
			// JavaVMOption [2] { char *optionString; void *extraInfo; }
			nint* options = stackalloc nint [4] { Marshal.StringToCoTaskMemUTF8 ("-Djava.class.path=" + classPath), 0, Marshal.StringToCoTaskMemUTF8 ("-Xrs"), 0 };
			// JavaVMInitArgs { jint version = JNI 1.8; jint nOptions = 2; JavaVMOption *options; jboolean ignoreUnrecognized; }
			nint* args = stackalloc nint [3] { unchecked ((nint) (0x00010008 | (2L << 32))), (nint) options, 0 };
			nint javaVM, env;
			if (create (&javaVM, &env, args) != 0)
				throw new InvalidOperationException ("JNI_CreateJavaVM failed for " + home);
			return javaVM;
		}

		// The calling thread's JNIEnv*: AttachCurrentThreadAsDaemon gives an attached thread the one it has.
		static nint* Functions (out nint env)
		{
			nint e, javaVM = vm.Value;
			((delegate* unmanaged<nint, nint*, nint, int>) (*(nint**) javaVM) [7]) (javaVM, &e, 0);
			env = e;
			return *(nint**) e;
		}

		static byte [] Utf8 (string value) => Encoding.UTF8.GetBytes (value + "\0");

		// A Java exception pending after a call is cleared and thrown as the C# type that is registered for its class.
		static T Checked<T> (T value)
		{
			var f = Functions (out var env);
			if (((delegate* unmanaged<nint, byte>) f [228]) (env) == 0)
				return value;
			var e = ((delegate* unmanaged<nint, nint>) f [15]) (env);
			((delegate* unmanaged<nint, void>) f [17]) (env);
			var name = GetClassNameFromInstance (e).Replace ('.', '/');
			var type = AppDomain.CurrentDomain.GetAssemblies ()
				.Where (a => a.GetReferencedAssemblies ().Any (r => r.Name == "Mono.Android"))
				.SelectMany (a => a.GetTypes ())
				.FirstOrDefault (t => t.IsSubclassOf (typeof (global::Java.Lang.Throwable)) && t.GetCustomAttribute<RegisterAttribute> ()?.Name == name);
			throw (Exception) CreatePeer (type ?? typeof (global::Java.Lang.Throwable), e, JniHandleOwnership.TransferLocalRef);
		}

		internal static object CreatePeer (Type type, nint handle, JniHandleOwnership transfer) =>
			Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null)!;

		// The global reference that a peer keeps.
		internal static nint Own (nint handle, JniHandleOwnership transfer)
		{
			if (handle == 0 || transfer == JniHandleOwnership.TransferGlobalRef)
				return handle;
			var global = NewGlobalRef (handle);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (handle);
			return global;
		}

		public static nint FindClass (string classname)
		{
			fixed (byte* name = Utf8 (classname))
				return Checked (((delegate* unmanaged<nint, byte*, nint>) Functions (out var env) [6]) (env, name));
		}

		public static void ThrowNew (nint clazz, string message)
		{
			fixed (byte* m = Utf8 (message))
				Checked (((delegate* unmanaged<nint, nint, byte*, int>) Functions (out var env) [14]) (env, clazz, m));
		}

		public static nint NewGlobalRef (nint jobject) => ((delegate* unmanaged<nint, nint, nint>) Functions (out var env) [21]) (env, jobject);

		public static void DeleteGlobalRef (nint jobject) => ((delegate* unmanaged<nint, nint, void>) Functions (out var env) [22]) (env, jobject);

		public static void DeleteLocalRef (nint jobject) => ((delegate* unmanaged<nint, nint, void>) Functions (out var env) [23]) (env, jobject);

		internal static bool IsSameObject (nint a, nint b) => ((delegate* unmanaged<nint, nint, nint, byte>) Functions (out var env) [24]) (env, a, b) != 0;

		public static nint ToLocalJniHandle (IJavaObject? value) =>
			value == null ? 0 : ((delegate* unmanaged<nint, nint, nint>) Functions (out var env) [25]) (env, value.Handle);

		public static nint NewObject (nint jclass, nint jmethod, JValue* parms) =>
			Checked (((delegate* unmanaged<nint, nint, nint, JValue*, nint>) Functions (out var env) [30]) (env, jclass, jmethod, parms));

		public static nint GetObjectClass (nint jobject) => ((delegate* unmanaged<nint, nint, nint>) Functions (out var env) [31]) (env, jobject);

		public static bool IsInstanceOf (nint jobject, nint jclass) => ((delegate* unmanaged<nint, nint, nint, byte>) Functions (out var env) [32]) (env, jobject, jclass) != 0;

		public static nint GetMethodID (nint kls, string name, string signature) => GetMethodID (kls, name, signature, 33);

		public static nint GetStaticMethodID (nint jclass, string name, string signature) => GetMethodID (jclass, name, signature, 113);

		static nint GetMethodID (nint kls, string name, string signature, int function)
		{
			fixed (byte* n = Utf8 (name), s = Utf8 (signature))
				return Checked (((delegate* unmanaged<nint, nint, byte*, byte*, nint>) Functions (out var env) [function]) (env, kls, n, s));
		}

		public static nint CallObjectMethod (nint jobject, nint jmethod, JValue* parms) =>
			Checked (((delegate* unmanaged<nint, nint, nint, JValue*, nint>) Functions (out var env) [36]) (env, jobject, jmethod, parms));

		public static bool CallBooleanMethod (nint jobject, nint jmethod, JValue* parms) =>
			Checked (((delegate* unmanaged<nint, nint, nint, JValue*, byte>) Functions (out var env) [39]) (env, jobject, jmethod, parms)) != 0;

		public static int CallIntMethod (nint jobject, nint jmethod, JValue* parms) =>
			Checked (((delegate* unmanaged<nint, nint, nint, JValue*, int>) Functions (out var env) [51]) (env, jobject, jmethod, parms));

		public static void CallVoidMethod (nint jobject, nint jmethod, JValue* parms)
		{
			((delegate* unmanaged<nint, nint, nint, JValue*, void>) Functions (out var env) [63]) (env, jobject, jmethod, parms);
			Checked (0);
		}

		public static nint CallStaticObjectMethod (nint jclass, nint jmethod, JValue* parms) =>
			Checked (((delegate* unmanaged<nint, nint, nint, JValue*, nint>) Functions (out var env) [116]) (env, jclass, jmethod, parms));

		public static nint NewString (string? text)
		{
			if (text == null)
				return 0;
			fixed (byte* s = Utf8 (text))
				return ((delegate* unmanaged<nint, byte*, nint>) Functions (out var env) [167]) (env, s);
		}

		public static string? GetString (nint value, JniHandleOwnership transfer)
		{
			if (value == 0)
				return null;
			var f = Functions (out var env);
			var chars = ((delegate* unmanaged<nint, nint, byte*, byte*>) f [169]) (env, value, null);
			var text = Marshal.PtrToStringUTF8 ((nint) chars);
			((delegate* unmanaged<nint, nint, byte*, void>) f [170]) (env, value, chars);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (value);
			return text;
		}

		internal static nint GetObjectArrayElement (nint array, int index) => ((delegate* unmanaged<nint, nint, int, nint>) Functions (out var env) [173]) (env, array, index);

		internal static void RegisterNatives (nint jclass, string name, string signature, nint fnPtr)
		{
			fixed (byte* n = Utf8 (name), s = Utf8 (signature)) {
				// JNINativeMethod { char *name; char *signature; void *fnPtr; }
				nint* method = stackalloc nint [3] { (nint) n, (nint) s, fnPtr };
				Checked (((delegate* unmanaged<nint, nint, nint*, int, int>) Functions (out var env) [215]) (env, jclass, method, 1));
			}
		}

		// Calls a method with no parameters that returns an object: java.lang.Class.getName, Throwable.getMessage.
		internal static nint CallObjectMethod (nint jobject, string name, string signature) =>
			CallObjectMethod (jobject, GetMethodID (GetObjectClass (jobject), name, signature), null);

		public static string GetClassNameFromInstance (nint jobject) =>
			GetString (CallObjectMethod (GetObjectClass (jobject), "getName", "()Ljava/lang/String;"), JniHandleOwnership.TransferLocalRef)!;
	}
}
