// Stand-in for .NET for Android's Mono.Android (Java.Interop): the members that the binding calls, on the JDK through JNIEnv.
using System;
using Android.Runtime;

namespace Java.Interop {
	public struct JniObjectReference {
		public JniObjectReference (nint handle) => Handle = handle;

		public nint Handle { get; }
	}

	// jvalue, as JValue
	public struct JniArgumentValue {
		readonly long value;

		public JniArgumentValue (nint handle) => value = handle;
		public JniArgumentValue (int value) => this.value = value;
	}

	public sealed class JniType {
		readonly string name;
		nint class_ref;

		internal JniType (string name) => this.name = name;

		public JniObjectReference PeerReference {
			get {
				if (class_ref == 0)
					class_ref = JNIEnv.Own (JNIEnv.FindClass (name), JniHandleOwnership.TransferLocalRef);
				return new JniObjectReference (class_ref);
			}
		}

		// An encoded member is "name.signature".
		internal nint MethodId (string encodedMember, bool isStatic)
		{
			// Method IDs are looked up anew on every call here; Java.Interop's JniInstanceMethods
			// caches them per encoded member.
			var dot = encodedMember.IndexOf ('.');
			var (name, signature) = (encodedMember [..dot], encodedMember [(dot + 1)..]);
			return isStatic ? JNIEnv.GetStaticMethodID (PeerReference.Handle, name, signature) : JNIEnv.GetMethodID (PeerReference.Handle, name, signature);
		}
	}

	public class JniPeerMembers {
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerType = new JniType (jniPeerTypeName);
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (JniPeerType);
			StaticMethods = new JniStaticMethods (JniPeerType);
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
	}

	public sealed unsafe class JniInstanceMethods {
		readonly JniType type;

		internal JniInstanceMethods (JniType type) => this.type = type;

		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
			new (JNIEnv.NewObject (type.PeerReference.Handle, type.MethodId ("<init>." + constructorSignature, false), (JValue*) parameters));

		public void FinishCreateInstance (string constructorSignature, IJavaObject self, JniArgumentValue* parameters) {}

		public void InvokeVirtualVoidMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
			JNIEnv.CallVoidMethod (self.Handle, type.MethodId (encodedMember, false), (JValue*) parameters);

		public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
			new (JNIEnv.CallObjectMethod (self.Handle, type.MethodId (encodedMember, false), (JValue*) parameters));

		public int InvokeVirtualInt32Method (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
			JNIEnv.CallIntMethod (self.Handle, type.MethodId (encodedMember, false), (JValue*) parameters);
	}

	public sealed unsafe class JniStaticMethods {
		readonly JniType type;

		internal JniStaticMethods (JniType type) => this.type = type;

		public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) =>
			new (JNIEnv.CallStaticObjectMethod (type.PeerReference.Handle, type.MethodId (encodedMember, true), (JValue*) parameters));
	}
}
