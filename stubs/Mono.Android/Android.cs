// Stand-in for .NET for Android's Mono.Android (Android.Content, Android.App, Android.Widget) and the device.
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Android.Content {
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public class Context : global::Java.Lang.Object {
		protected internal Context (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Android.App {
	public class Application {
		static readonly JniPeerMembers context_members = new XAPeerMembers ("android/content/Context", typeof (Context));
		/// <summary>
		/// Here the first read constructs a new android.content.Context with its no-argument
		/// constructor and caches it; Mono.Android's Application.Context instead returns the
		/// running app's context.
		/// </summary>
		static Context? context;

		// The application's context, as an app gets one.
		public static unsafe Context Context => context ??= new Context (context_members.InstanceMethods.StartCreateInstance ("()V", typeof (Context), null).Handle, JniHandleOwnership.TransferLocalRef);
	}
}

namespace Android.Widget {
	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public unsafe class ImageView : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/widget/ImageView", typeof (ImageView));

		protected ImageView (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public ImageView (Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (context.Handle);
			SetHandle (_members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// What the view shows, since this machine has no screen: the last resource id, or the bitmap's size.
		public int ImageResource => _members.InstanceMethods.InvokeVirtualInt32Method ("getImageResource.()I", this, null);

		public int BitmapWidth => _members.InstanceMethods.InvokeVirtualInt32Method ("getBitmapWidth.()I", this, null);

		public int BitmapHeight => _members.InstanceMethods.InvokeVirtualInt32Method ("getBitmapHeight.()I", this, null);
	}
}
