// Loads an image into an ImageView: dotnet run --project examples/LoadImage -- URL PLACEHOLDER_ID
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using ElnoNix.Images;

var callback = new Callback ();
var options = ImageRequestOptions.NewBuilder (args [0])!
	.SetPlaceHolder (int.Parse (args [1]))!
	.SetImageLoadedCallback (callback)!
	.Build ();
var imageView = new ImageView (Application.Context);
new DefaultImageLoader (Application.Context).Load (Application.Context, imageView, options);
// Completes only when the loader calls OnImageLoaded, and the result is the success flag the
// loader passed.
var success = await callback.Loaded.Task;
Console.WriteLine (imageView.BitmapWidth > 0 ? $"shows a {imageView.BitmapWidth}x{imageView.BitmapHeight} image" : $"shows placeholder {imageView.ImageResource}");
Console.WriteLine ($"callback: success={success}");

/// <summary>
/// Deriving from Java.Lang.Object gives the callback a Java peer, so it can be handed to the
/// Java-side request builder.
/// </summary>
class Callback : Java.Lang.Object, IImageLoaderImageLoadedCallback {
	public TaskCompletionSource<bool> Loaded { get; } = new ();

	/// <summary>
	/// SetResult throws InvalidOperationException if the loader reports a second time.
	/// </summary>
	public void OnImageLoaded (bool success) => Loaded.SetResult (success);
}
