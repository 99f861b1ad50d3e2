/*
 * Wraps any Java object that implements the Java interface com/elnonix/images/ImageLoader, so
 * managed code can call it through IImageLoader. The constructor first checks the handle with
 * Validate. It then keeps a global reference to the object's own runtime class in class_ref. Load
 * resolves the load method ID against that class once per instance and calls it with the arguments
 * turned into handles. Dispose releases the class reference before calling the base Dispose.
 * n_Load works in the other direction, turning handles from Java into managed objects and calling
 * Load.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Images {
	[global::Android.Runtime.Register ("com/elnonix/images/ImageLoader", DoNotGenerateAcw=true)]
	internal class IImageLoaderInvoker : global::Java.Lang.Object, global::ElnoNix.Images.IImageLoader {
		/// <summary>
		/// Global reference to the wrapped object's runtime class, not to the interface; this
		/// instance owns it and releases it in Dispose.
		/// </summary>
		nint class_ref;

		/// <summary>
		/// Handle of the interface class itself, used by Validate for the type check.
		/// </summary>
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

		public static global::ElnoNix.Images.IImageLoader? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Images.IImageLoader> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement the
		/// interface throws InvalidCastException before any peer is set up. The message names the
		/// object's actual Java class.
		/// </summary>
		static nint Validate (nint handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.images.ImageLoader"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete makes a repeated Dispose skip the delete, so the
			// global reference is freed only once.
			if (this.class_ref != global::System.IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = global::System.IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IImageLoaderInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one for the
			// object's lifetime, and the local one is deleted at once.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_;
#pragma warning disable 0169
		static Delegate GetLoad_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_Handler ()
		{
			if (cb_load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_ == null)
				cb_load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_);
			return cb_load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_;
		}

		/// <summary>
		/// Java-side entry for load. __this is looked up as any IImageLoader, so the call reaches
		/// whatever managed object implements the interface.
		/// </summary>
		static void n_Load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_ (nint jnienv, nint native__this, nint native_context, nint native_imageView, nint native_imageRequestOptions)
		{
			global::ElnoNix.Images.IImageLoader __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Images.IImageLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Widget.ImageView imageView = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_imageView, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Images.ImageRequestOptions imageRequestOptions = global::Java.Lang.Object.GetObject<global::ElnoNix.Images.ImageRequestOptions> (native_imageRequestOptions, JniHandleOwnership.DoNotTransfer)!;
			__this.Load (context, imageView, imageRequestOptions);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for each instance; a zero value means it has not been looked up yet.
		/// </summary>
		IntPtr id_load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_;
		public unsafe void Load (global::Android.Content.Context? context, global::Android.Widget.ImageView? imageView, global::ElnoNix.Images.ImageRequestOptions? imageRequestOptions)
		{
			// The ID is looked up on the object's runtime class, so the implementing class's load
			// is found. A JNI method ID stays valid while its class is loaded.
			if (id_load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_ == IntPtr.Zero)
				id_load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_ = JNIEnv.GetMethodID (class_ref, "load", "(Landroid/content/Context;Landroid/widget/ImageView;Lcom/elnonix/images/ImageRequestOptions;)V");
			JValue* __args = stackalloc JValue [3];
			// Null arguments become zero handles, which Java sees as null.
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue (imageView == null ? IntPtr.Zero : ((global::Java.Lang.Object) imageView).Handle);
			__args [2] = new JValue (imageRequestOptions == null ? IntPtr.Zero : ((global::Java.Lang.Object) imageRequestOptions).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_, __args);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/elnonix/images/ImageLoader", typeof (IImageLoaderInvoker));
	}
}
