using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Images {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.images']/interface[@name='ImageLoader.ImageLoadedCallback']"
	[global::Android.Runtime.Register ("com/elnonix/images/ImageLoader$ImageLoadedCallback", "", "ElnoNix.Images.IImageLoaderImageLoadedCallbackInvoker")]
	public partial interface IImageLoaderImageLoadedCallback : global::Android.Runtime.IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.images']/interface[@name='ImageLoader.ImageLoadedCallback']/method[@name='onImageLoaded' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("onImageLoaded", "(Z)V", "GetOnImageLoaded_ZHandler:ElnoNix.Images.IImageLoaderImageLoadedCallbackInvoker, ElnoNix, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null")]
		void OnImageLoaded (bool success);

	}
}
