/*
 * Tests drive the image-loading binding end to end. A Callback turns the Java onImageLoaded call
 * into a Task, Options builds each request with placeholder 7, and Load waits for the result.
 * Images come from a loopback TCP server or from temp files, so no real network is used. One last
 * test checks that a Java scheduler exception surfaces as its managed type.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Runtime;
using Android.Widget;
using ElnoNix.Images;
using ElnoNix.Job;
using Xunit;

namespace ElnoNix.Tests {
	public class BindingTests {
		// A 2x3 PNG: the tests serve it themselves, so nothing leaves this machine.
		static readonly byte [] png = Convert.FromBase64String ("iVBORw0KGgoAAAANSUhEUgAAAAIAAAADCAIAAAA2iEnWAAAAEElEQVR4nGP4z8AARAwoFABE0AX7pM/egAAAAABJRU5ErkJggg==");

		class Callback : Java.Lang.Object, IImageLoaderImageLoadedCallback {
			/// <summary>
			/// SetResult throws if the loader reports twice, so a duplicate callback fails the
			/// test.
			/// </summary>
			public TaskCompletionSource<bool> Loaded { get; } = new ();

			public void OnImageLoaded (bool success) => Loaded.SetResult (success);
		}

		static ImageRequestOptions Options (string url, Callback callback) =>
			ImageRequestOptions.NewBuilder (url)!.SetPlaceHolder (7)!.SetImageLoadedCallback (callback)!.Build ();

		static string FileUrl (byte [] content)
		{
			var path = Path.GetTempFileName ();
			File.WriteAllBytes (path, content);
			return new Uri (path).AbsoluteUri;
		}

		// Gives what the callback was told.
		static async Task<bool> Load (IImageLoader loader, ImageView imageView, string url)
		{
			var callback = new Callback ();
			loader.Load (Application.Context, imageView, Options (url, callback));
			// If the callback never fires, WaitAsync throws TimeoutException after ten seconds, so
			// a stuck loader fails instead of hanging.
			return await callback.Loaded.Task.WaitAsync (TimeSpan.FromSeconds (10));
		}

		[Fact]
		public void OptionsGiveBackWhatTheBuilderWasGiven ()
		{
			var callback = new Callback ();
			var options = Options ("https://example.invalid/a.png", callback);
			Assert.Equal ("https://example.invalid/a.png", options.Url);
			Assert.Equal (7, options.PlaceHolder);
			Assert.Same (callback, options.Callback);
		}

		// The server answers only once the placeholder is seen: the fetch runs off the calling thread.
		[Fact]
		public async Task DefaultImageLoaderShowsThePlaceHolderAtOnceThenTheImage ()
		{
			// Port 0 lets the OS pick a free port, which is then read back from LocalEndpoint to
			// build the URL.
			var server = new TcpListener (IPAddress.Loopback, 0);
			server.Start ();
			var imageView = new ImageView (Application.Context);
			var loading = Load (new DefaultImageLoader (Application.Context), imageView, $"http://127.0.0.1:{((IPEndPoint) server.LocalEndpoint).Port}/a.png");
			using (var client = await server.AcceptTcpClientAsync ()) {
				var stream = client.GetStream ();
				var request = new StreamReader (stream);
				// This reads request lines up to the blank one that ends the headers, so the
				// placeholder is checked before any response byte is sent.
				while (await request.ReadLineAsync () != "") {}
				Assert.Equal (7, imageView.ImageResource);
				// The body length is taken from the png array, and disposing the client closes the
				// connection, which ends the response.
				await stream.WriteAsync (Encoding.ASCII.GetBytes ($"HTTP/1.0 200 OK\r\nContent-Length: {png.Length}\r\n\r\n"));
				await stream.WriteAsync (png);
			}
			server.Stop ();
			Assert.True (await loading);
			// After the bitmap replaces the placeholder, ImageResource reads 0.
			Assert.Equal ((2, 3, 0), (imageView.BitmapWidth, imageView.BitmapHeight, imageView.ImageResource));
		}

		[Fact]
		public async Task AnImageLoaderThatJavaHandsOverLoadsThroughItsInvoker ()
		{
			var handle = new DefaultImageLoader (Application.Context).Handle;
			// DoNotTransfer leaves the handle's ownership with the original object, and wrapping
			// it by interface yields the invoker, as the next line checks.
			var loader = Java.Lang.Object.GetObject<IImageLoader> (handle, JniHandleOwnership.DoNotTransfer)!;
			Assert.Equal ("IImageLoaderInvoker", loader.GetType ().Name);
			var imageView = new ImageView (Application.Context);
			Assert.True (await Load (loader, imageView, FileUrl (png)));
			Assert.Equal ((2, 3), (imageView.BitmapWidth, imageView.BitmapHeight));
		}

		[Theory]
		[InlineData ("missing")]
		[InlineData ("not an image")]
		public async Task AnImageThatCantBeHadLeavesThePlaceHolderAndTellsTheCallbackFalse (string what)
		{
			// A fresh Guid name gives a file that does not exist, and the other case gives a file
			// holding plain text.
			var url = what == "missing" ? new Uri (Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".png")).AbsoluteUri : FileUrl (Encoding.ASCII.GetBytes (what));
			var imageView = new ImageView (Application.Context);
			Assert.False (await Load (new DefaultImageLoader (Application.Context), imageView, url));
			Assert.Equal ((7, 0), (imageView.ImageResource, imageView.BitmapWidth));
		}

		[Fact]
		public void AJavaSchedulerExceptionIsSeenAsElnoNixJobSchedulerException ()
		{
			var type = JNIEnv.FindClass ("com/elnonix/job/SchedulerException");
			// The Java exception raised through JNI must come back as the managed
			// SchedulerException with its message unchanged.
			var e = Assert.Throws<SchedulerException> (() => JNIEnv.ThrowNew (type, "no free worker"));
			Assert.Equal ("no free worker", e.Message);
		}
	}
}
