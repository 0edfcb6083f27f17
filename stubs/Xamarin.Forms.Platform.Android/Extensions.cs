// Stands in for Xamarin.Forms' Android platform: the context, color and view extensions, the
// drawable lookup by name in the app's Resource.Drawable ids, and the file image loader (reads
// a PNG's size; there are no pixels to decode for a screen that draws nothing).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using AColor = Android.Graphics.Color;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
	public static class ContextExtensions
	{
		public static double FromPixels (this Context self, double pixels) => pixels / self.Resources.DisplayMetrics.Density;
		public static float ToPixels (this Context self, double dp) => (float) Math.Round (dp * self.Resources.DisplayMetrics.Density);
	}

	public static class ColorExtensions
	{
		public static AColor ToAndroid (this Color self)
		{
			byte C (double v) => (byte) Math.Round (Math.Clamp (v, 0, 1) * 255);
			return new AColor (C (self.R), C (self.G), C (self.B), C (self.A));
		}
	}

	public static class ViewExtensions
	{
		public static void RemoveFromParent (this AView view) => (view?.Parent as global::Android.Views.ViewGroup)?.RemoveView (view);
	}

	public static class ResourceManager
	{
		/// The app's drawable ids: the Resource.Drawable class of the assembly that holds the activity.
		public static Type DrawableClass { get; set; }

		public static int GetDrawableByName (string name)
		{
			if (string.IsNullOrEmpty (name))
				return 0;
#pragma warning disable CS0618
			var cls = DrawableClass ?? Forms.Context?.GetType ().Assembly.GetTypes ().FirstOrDefault (t => t.Name == "Drawable" && t.DeclaringType?.Name == "Resource");
#pragma warning restore CS0618
			var title = System.IO.Path.GetFileNameWithoutExtension (name).ToLowerInvariant ().Replace ('-', '_');
			var field = cls?.GetField (title, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
			return field?.GetValue (null) is int id ? id : 0;
		}

		/// The drawable of that name, or null when the app has none.
		public static Drawable GetDrawable (this Context context, string name)
		{
			int id = GetDrawableByName (name);
			return id == 0 ? null : new BitmapDrawable (context.Resources, Bitmap.CreateBitmap (1, 1));
		}
	}

	public interface IImageSourceHandler : IRegisterable
	{
		Task<Bitmap> LoadImageAsync (ImageSource imagesource, Context context, CancellationToken cancelationToken = default (CancellationToken));
	}

	public sealed class FileImageSourceHandler : IImageSourceHandler
	{
		public Task<Bitmap> LoadImageAsync (ImageSource imagesource, Context context, CancellationToken cancelationToken = default (CancellationToken))
		{
			var file = (imagesource as FileImageSource)?.File;
			if (string.IsNullOrEmpty (file))
				return Task.FromResult<Bitmap> (null);
			if (File.Exists (file)) {
				var head = new byte [24];
				using (var s = File.OpenRead (file))
					s.ReadExactly (head, 0, Math.Min (24, (int) s.Length));
				bool png = head [1] == 'P' && head [2] == 'N' && head [3] == 'G';
				int Be (int at) => head [at] << 24 | head [at + 1] << 16 | head [at + 2] << 8 | head [at + 3];
				return Task.FromResult (png ? Bitmap.CreateBitmap (Be (16), Be (20)) : Bitmap.CreateBitmap (1, 1));
			}
			return Task.FromResult (ResourceManager.GetDrawableByName (file) != 0 ? Bitmap.CreateBitmap (1, 1) : null);
		}
	}
}
