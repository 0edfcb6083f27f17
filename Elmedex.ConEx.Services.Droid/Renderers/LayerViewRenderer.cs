/*
 * Draws a LayerView's layers in order onto a custom Android view, each one over the last. The
 * renderer creates the native view and redraws it when any subscribed layer changes a property.
 * The nested view loads file images asynchronously into a per-file bitmap cache and scales each
 * one to cover the view. It applies multiply blending when a layer asks for it. Cached bitmaps are
 * disposed when the view leaves its window.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Elmedex.ConEx.Services.Droid.Renderers;
using Elmedex.ConEx.Services.Views;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;
using Context = Android.Content.Context;
using AColor = Android.Graphics.Color;
using Canvas = Android.Graphics.Canvas;
using Paint = Android.Graphics.Paint;
using Math = System.Math;
using Xamarin.Forms;
using Mode = Android.Graphics.PorterDuff.Mode;
using PorterDuffXfermode = Android.Graphics.PorterDuffXfermode;

[assembly: ExportRenderer(typeof(LayerView), typeof(LayerViewRenderer))]
namespace Elmedex.ConEx.Services.Droid.Renderers
{
	/// <summary>
	/// Native Android implementation of the <see cref="Elmedex.ConEx.Services.Views.LayerView"/> control.
	/// </summary>
	public class LayerViewRenderer : ViewRenderer<LayerView, AView>
	{
		#region Override Methods

		protected override void OnElementChanged(ElementChangedEventArgs<LayerView> e)
		{
			base.OnElementChanged(e);

			// unsubscribe from event PropertyChanged for older Layers
			if (e.OldElement != null)
				foreach (var layer in e.OldElement.Layers)
					layer.PropertyChanged -= Layer_PropertyChanged;
			
			if (e.NewElement != null)
			{
				// Subscriptions cover only the layers present at this moment.
				SetNativeControl(new _view(Context, Element));

				// viewing for the change property of layer
				foreach (var layer in e.NewElement.Layers)
					layer.PropertyChanged += Layer_PropertyChanged;
			}
		}
		
		#endregion

		#region Methods
		#region Update Methods
		
		/// <summary>
		/// Invalidate only schedules a redraw; OnDraw then walks all layers again.
		/// </summary>
		void Layer_PropertyChanged(object sender, PropertyChangedEventArgs e) =>
			Control.Invalidate();
		
		#endregion
		#endregion

		class _view : AView
		{
			readonly LayerView _layerView;
			/// <summary>
			/// Keyed by file name. A null value marks a load still running or one that failed, and
			/// it stops OnDraw from starting another load for that file.
			/// </summary>
			readonly Dictionary<string, Android.Graphics.Bitmap> _bitmaps = new Dictionary<string, Android.Graphics.Bitmap>();
			public _view(Context context, LayerView layerView) : base(context) =>
				_layerView = layerView;

			async void LoadBitmap(FileImageSource source, string file)
			{
				// Set before the await so draws made while loading find the key and do not start a
				// second load.
				_bitmaps[file] = null;
				Android.Graphics.Bitmap bitmap = null;
				try
				{
					bitmap = await new FileImageSourceHandler().LoadImageAsync(source, Context);
				}
				catch (System.Exception ex)
				{
					System.Diagnostics.Debug.WriteLine(ex);
				}
				// A zero Handle means the native view was disposed during the load, so the bitmap
				// is released instead of cached.
				if (Handle == System.IntPtr.Zero)
				{
					bitmap?.Dispose();
					return;
				}
				_bitmaps[file] = bitmap;
				Invalidate();
			}

			/// <summary>
			/// Clearing the cache also means images load again if the view is attached once more.
			/// </summary>
			protected override void OnDetachedFromWindow()
			{
				base.OnDetachedFromWindow();
				foreach (var cached in _bitmaps.Values)
					cached?.Dispose();
				_bitmaps.Clear();
			}

			protected override void OnDraw(Canvas canvas)
			{
				base.OnDraw(canvas);

				foreach (var layer in _layerView.Layers)
					DrawLayer(canvas, layer);
			}

			void DrawLayer(Canvas canvas, Layer layer)
			{
				// Null means plain drawing. Only Multiply is mapped, so any other blending mode is
				// drawn as normal.
				Mode blendingMode = null;

				switch (layer.BlendingMode)
				{
					//we haven't added any of the other Android-supported modes to LayerView.BlendingMode yet
					//but PorterDuff.Mode defines a ton of options (see here: https://developer.android.com/reference/android/graphics/PorterDuff.Mode)
					case BlendingMode.Normal:
						break;
					case BlendingMode.Multiply:
						blendingMode = Mode.Multiply;
						break;
				}

				if (layer is ImageLayer imageLayer)
				{
					if (imageLayer.Source is FileImageSource imageFileSource)
					{
						Paint paint = null;
						if (blendingMode != null)
						{
							paint = new Paint();
							paint.SetXfermode(new PorterDuffXfermode(blendingMode));
						}

						var file = imageFileSource.File ?? string.Empty;
						if (!_bitmaps.ContainsKey(file))
							LoadBitmap(imageFileSource, file);
						if (_bitmaps.TryGetValue(file, out var bitmap) && bitmap != null)
						{
							// The larger ratio makes the image cover the whole canvas. For a
							// 1000x500 canvas and a 200x200 bitmap, max(2.5, 5) = 5 gives a
							// 1000x1000 image shifted by (500 - 1000) / 2 = -250. It is drawn from
							// the left edge, so any extra width is cut on the right.
							var scale = Math.Max(
								(double)canvas.Height / bitmap.Height,
								(double)canvas.Width / bitmap.Width);

							int newScaledHeight = (int)(scale * bitmap.Height);
							int newScaledWidth = (int)(scale * bitmap.Width);
							int 	yShiftToCenter = (canvas.Height - newScaledHeight) / 2;

							// A scaled copy is made on every draw, and filter false turns off
							// smoothing while scaling.
							var resizedBitmap = Android.Graphics.Bitmap
								.CreateScaledBitmap(bitmap, newScaledWidth, newScaledHeight, false);
								
							canvas.DrawBitmap(resizedBitmap, 0, yShiftToCenter, paint);
							// at the bitmap's own size Android hands back the cached bitmap itself
							if (resizedBitmap != bitmap)
								resizedBitmap.Dispose();
						}

						// Paint and mode are released after each layer's draw.
						paint?.Dispose();
						blendingMode?.Dispose();
					}
				}
			}
		}
	}
}
