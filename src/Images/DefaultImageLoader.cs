/*
 * Exposes the Java class com/elnonix/images/DefaultImageLoader to managed code as a peer object
 * that implements IImageLoader. The public constructor creates the Java instance and binds its
 * handle to this object, while the protected constructor wraps a Java reference that already
 * exists. Load forwards its three arguments to the Java load method. In the other direction, Java
 * reaches n_Load through a cached delegate, and n_Load turns the raw handles back into managed
 * objects before calling the virtual Load. All JNI lookups go through the single static _members
 * instance.
 */
namespace ElnoNix.Images {
	[global::Android.Runtime.Register ("com/elnonix/images/DefaultImageLoader", DoNotGenerateAcw=true)]
	public class DefaultImageLoader : global::Java.Lang.Object, global::ElnoNix.Images.IImageLoader {

		/// <summary>
		/// Handle of the Java class object held by _members; it is the same value ThresholdClass
		/// returns.
		/// </summary>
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
		/// Wraps a Java reference that already exists; transfer tells the base class whether this
		/// peer now owns the passed reference.
		/// </summary>
		protected DefaultImageLoader (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.images']/class[@name='DefaultImageLoader']/constructor[@name='DefaultImageLoader' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DefaultImageLoader (global::Android.Content.Context context) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this peer, so creating a
			// second Java instance is skipped.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null context is passed as a zero handle, which Java receives as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The instance is created in two steps, with the handle bound to this peer in
				// between; SetHandle takes over the local reference that the first step returns.
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps context reachable until the JNI call has returned, so its Java reference
				// stays valid while the call reads its handle.
				global::System.GC.KeepAlive (context);
			}
		}

		static global::System.Delegate cb_load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_;
#pragma warning disable 0169
		/// <summary>
		/// Named in Load's Register attribute; it builds the delegate on the first request and
		/// returns the cached one after that.
		/// </summary>
		static global::System.Delegate GetLoad_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_Handler ()
		{
			if (cb_load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_ == null)
				cb_load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_);
			return cb_load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_;
		}

		/// <summary>
		/// Entry point for Java calls to load. DoNotTransfer leaves each incoming reference owned
		/// by the caller, each handle becomes its managed object, and calling the virtual Load lets
		/// a managed override run.
		/// </summary>
		static void n_Load_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_ (nint jnienv, nint native__this, nint native_context, nint native_imageView, nint native_imageRequestOptions)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Images.DefaultImageLoader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var imageView = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_imageView, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var imageRequestOptions = global::Java.Lang.Object.GetObject<global::ElnoNix.Images.ImageRequestOptions> (native_imageRequestOptions, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Load (context, imageView, imageRequestOptions);
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared by all instances; binds the Java class name to this type for every JNI lookup in
		/// the class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/elnonix/images/DefaultImageLoader", typeof (DefaultImageLoader));

		[global::Android.Runtime.Register ("load", "(Landroid/content/Context;Landroid/widget/ImageView;Lcom/elnonix/images/ImageRequestOptions;)V", "GetLoad_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_Handler")]
		public virtual unsafe void Load (global::Android.Content.Context? context, global::Android.Widget.ImageView? imageView, global::ElnoNix.Images.ImageRequestOptions? imageRequestOptions)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((imageView == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) imageView).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((imageRequestOptions == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) imageRequestOptions).Handle);
				// The id joins the Java method name and its JNI signature, which must match the
				// Java declaration exactly or the lookup fails.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("load.(Landroid/content/Context;Landroid/widget/ImageView;Lcom/elnonix/images/ImageRequestOptions;)V", this, __args);
			} finally {
				// Each argument stays reachable until the call returns, even if the caller drops
				// it, so its handle is not released mid-call.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (imageView);
				global::System.GC.KeepAlive (imageRequestOptions);
			}
		}

	}
}
