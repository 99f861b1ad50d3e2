/*
 * Exposes the Java class com/elnonix/images/ImageRequestOptions and its nested Builder. Managed
 * code gets a Builder from the static NewBuilder with a URL string, then sets the placeholder and
 * the loaded-image callback through setters that each return a Builder. Calling Build then returns
 * the options object. That object is read through Callback, PlaceHolder and Url, each of which
 * calls the matching Java getter on every read, with nothing cached on the managed side. Each
 * property and Builder method also has a static n_ method and a cached delegate through which Java
 * reaches managed code, with results converted back into JNI handles.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Images {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.images']/class[@name='ImageRequestOptions']"
	[global::Android.Runtime.Register ("com/elnonix/images/ImageRequestOptions", DoNotGenerateAcw=true)]
	public class ImageRequestOptions : global::Java.Lang.Object {

		/// <summary>
		/// Java class handle from _members; identical to ThresholdClass.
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
		/// Only constructor, and protected, so instances come from wrapping a Java reference, such
		/// as the one Build returns; transfer decides who owns that reference.
		/// </summary>
		protected ImageRequestOptions (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the delegate for Java's getCallback entry; GetGetCallbackHandler creates it on the
		/// first request.
		/// </summary>
		static global::System.Delegate cb_getCallback;
#pragma warning disable 0169
		static global::System.Delegate GetGetCallbackHandler ()
		{
			if (cb_getCallback == null)
				cb_getCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCallback);
			return cb_getCallback;
		}

		/// <summary>
		/// Called from Java; reads the managed Callback property and returns it to the Java caller
		/// as a local reference.
		/// </summary>
		static IntPtr n_GetCallback (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Images.ImageRequestOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.images']/class[@name='ImageRequestOptions']/method[@name='getCallback' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.Images.IImageLoaderImageLoadedCallback? Callback {
			// The Register attribute sits on the getter, tying the Java getCallback method and its
			// signature to this accessor and to the handler getter that supplies the callback.
			[global::Android.Runtime.Register ("getCallback", "()Lcom/elnonix/images/ImageLoader$ImageLoadedCallback;", "GetGetCallbackHandler")]
			get {
				const string __id = "getCallback.()Lcom/elnonix/images/ImageLoader$ImageLoadedCallback;";
				// getCallback takes no arguments, so null is passed for the argument block.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference over to the lookup, so this
				// code does not release it itself.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Images.IImageLoaderImageLoadedCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate cb_getPlaceHolder;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy, create-once pattern as the callback delegate, here for getPlaceHolder.
		/// </summary>
		static global::System.Delegate GetGetPlaceHolderHandler ()
		{
			if (cb_getPlaceHolder == null)
				cb_getPlaceHolder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPlaceHolder);
			return cb_getPlaceHolder;
		}

		static int n_GetPlaceHolder (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Images.ImageRequestOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the int unchanged; a primitive needs no handle conversion.
			return __this.PlaceHolder;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.images']/class[@name='ImageRequestOptions']/method[@name='getPlaceHolder' and count(parameter)=0]"
		public virtual unsafe int PlaceHolder {
			[global::Android.Runtime.Register ("getPlaceHolder", "()I", "GetGetPlaceHolderHandler")]
			get {
				const string __id = "getPlaceHolder.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static global::System.Delegate cb_getUrl;
#pragma warning disable 0169
		static global::System.Delegate GetGetUrlHandler ()
		{
			if (cb_getUrl == null)
				cb_getUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrl);
			return cb_getUrl;
		}

		static IntPtr n_GetUrl (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Images.ImageRequestOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed string into a new Java string and returns that string's local
			// reference to Java.
			return JNIEnv.NewString (__this.Url);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.images']/class[@name='ImageRequestOptions']/method[@name='getUrl' and count(parameter)=0]"
		public virtual unsafe string Url {
			[global::Android.Runtime.Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler")]
			get {
				const string __id = "getUrl.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a .NET string, and TransferLocalRef has it
				// release the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.images']/class[@name='ImageRequestOptions']/method[@name='newBuilder' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("newBuilder", "(Ljava/lang/String;)Lcom/elnonix/images/ImageRequestOptions$Builder;", "")]
		public static unsafe global::ElnoNix.Images.ImageRequestOptions.Builder? NewBuilder (string? url)
		{
			// Creates a Java copy of url as a local reference. The finally block deletes it, so it
			// is released whether or not the static call throws.
			nint native_url = JNIEnv.NewString (url);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_url);
				// A static call: no instance is needed, because the method is found on the class
				// held by _members.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newBuilder.(Ljava/lang/String;)Lcom/elnonix/images/ImageRequestOptions$Builder;", __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Images.ImageRequestOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// Shared by the static NewBuilder and by every instance member for JNI lookups of this
		/// class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/elnonix/images/ImageRequestOptions", typeof (ImageRequestOptions));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.images']/class[@name='ImageRequestOptions.Builder']"
		[global::Android.Runtime.Register ("com/elnonix/images/ImageRequestOptions$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {

			/// <summary>
			/// Handle of the nested Java class, read from the Builder's own _members, which is
			/// separate from the outer class's.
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
			/// Only constructor: Builder instances come from wrapping an existing Java reference,
			/// such as the one NewBuilder returns.
			/// </summary>
			protected Builder (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Delegate cache for Java's build entry, created on the first request.
			/// </summary>
			static global::System.Delegate cb_build;
#pragma warning disable 0169
			static global::System.Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Called from Java; runs the managed Build and returns the options object as a local
			/// reference.
			/// </summary>
			static IntPtr n_Build (nint jnienv, nint native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<ElnoNix.Images.ImageRequestOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.images']/class[@name='ImageRequestOptions.Builder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lcom/elnonix/images/ImageRequestOptions;", "GetBuildHandler")]
			public virtual unsafe global::ElnoNix.Images.ImageRequestOptions Build ()
			{
				const string __id = "build.()Lcom/elnonix/images/ImageRequestOptions;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Images.ImageRequestOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			static global::System.Delegate cb_setImageLoadedCallback_Lcom_elnonix_images_ImageLoader_ImageLoadedCallback_;
#pragma warning disable 0169
			static global::System.Delegate GetSetImageLoadedCallback_Lcom_elnonix_images_ImageLoader_ImageLoadedCallback_Handler ()
			{
				if (cb_setImageLoadedCallback_Lcom_elnonix_images_ImageLoader_ImageLoadedCallback_ == null)
					cb_setImageLoadedCallback_Lcom_elnonix_images_ImageLoader_ImageLoadedCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetImageLoadedCallback_Lcom_elnonix_images_ImageLoader_ImageLoadedCallback_);
				return cb_setImageLoadedCallback_Lcom_elnonix_images_ImageLoader_ImageLoadedCallback_;
			}

			/// <summary>
			/// Entry from Java. The callback handle is wrapped as its managed interface peer
			/// without taking ownership and passed to SetImageLoadedCallback, and the Builder it
			/// returns goes back as a local reference.
			/// </summary>
			static IntPtr n_SetImageLoadedCallback_Lcom_elnonix_images_ImageLoader_ImageLoadedCallback_ (nint jnienv, nint native__this, nint native_callback)
			{
				var __this = global::Java.Lang.Object.GetObject<ElnoNix.Images.ImageRequestOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var callback = global::Java.Lang.Object.GetObject<global::ElnoNix.Images.IImageLoaderImageLoadedCallback> (native_callback, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetImageLoadedCallback (callback));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.images']/class[@name='ImageRequestOptions.Builder']/method[@name='setImageLoadedCallback' and count(parameter)=1 and parameter[1][@type='com.elnonix.images.ImageLoader.ImageLoadedCallback']]"
			[global::Android.Runtime.Register ("setImageLoadedCallback", "(Lcom/elnonix/images/ImageLoader$ImageLoadedCallback;)Lcom/elnonix/images/ImageRequestOptions$Builder;", "GetSetImageLoadedCallback_Lcom_elnonix_images_ImageLoader_ImageLoadedCallback_Handler")]
			public virtual unsafe global::ElnoNix.Images.ImageRequestOptions.Builder? SetImageLoadedCallback (global::ElnoNix.Images.IImageLoaderImageLoadedCallback? callback)
			{
				const string __id = "setImageLoadedCallback.(Lcom/elnonix/images/ImageLoader$ImageLoadedCallback;)Lcom/elnonix/images/ImageRequestOptions$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null callback is sent as a zero handle, which Java receives as null.
					__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Images.ImageRequestOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps callback reachable until the Java call returns, so its handle stays
					// valid during the call.
					global::System.GC.KeepAlive (callback);
				}
			}

			static global::System.Delegate cb_setPlaceHolder_I;
#pragma warning disable 0169
			static global::System.Delegate GetSetPlaceHolder_IHandler ()
			{
				if (cb_setPlaceHolder_I == null)
					cb_setPlaceHolder_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetPlaceHolder_I);
				return cb_setPlaceHolder_I;
			}

			/// <summary>
			/// Java passes the int directly, so only the Builder handle needs wrapping before the
			/// managed SetPlaceHolder runs.
			/// </summary>
			static IntPtr n_SetPlaceHolder_I (nint jnienv, nint native__this, int placeHolder)
			{
				var __this = global::Java.Lang.Object.GetObject<ElnoNix.Images.ImageRequestOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetPlaceHolder (placeHolder));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.images']/class[@name='ImageRequestOptions.Builder']/method[@name='setPlaceHolder' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setPlaceHolder", "(I)Lcom/elnonix/images/ImageRequestOptions$Builder;", "GetSetPlaceHolder_IHandler")]
			public virtual unsafe global::ElnoNix.Images.ImageRequestOptions.Builder? SetPlaceHolder (int placeHolder)
			{
				const string __id = "setPlaceHolder.(I)Lcom/elnonix/images/ImageRequestOptions$Builder;";
				// No try/finally here: the only argument is an int, with no managed object to keep
				// alive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (placeHolder);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java method returns a Builder; whether it is this same object is decided on
				// the Java side.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Images.ImageRequestOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Bound to the nested class name with the dollar sign, which is how JNI names nested
			/// classes.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/elnonix/images/ImageRequestOptions$Builder", typeof (Builder));
		}
	}
}
