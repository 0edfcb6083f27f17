/*
 * Draws an ArcView on Android as a custom view that strokes an arc inside the element's padded
 * bounds. Sizes from the element are converted to pixels with the screen density given at
 * creation. The renderer creates the Arc only once an element is attached, and redraws it on any
 * element property change. The Arc reads the element's properties afresh on every OnDraw, so
 * nothing is cached between draws.
 */
using Elmedex.Atmo.Droid.Renderers;
using Elmedex.Atmo.Views;
using Android.Content;
using Android.Graphics;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;
using Color = Xamarin.Forms.Color;

[assembly: ExportRenderer(typeof(ArcView), typeof(ArcViewRenderer))]

namespace Elmedex.Atmo.Droid.Renderers
{
    public class ArcViewRenderer : ViewRenderer<ArcView, Arc>
    {
        protected override void OnElementChanged(ElementChangedEventArgs<ArcView> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement == null)
            {
                return;
            }
            var arc = new Arc(Resources.DisplayMetrics.Density, Context, Element);
            SetNativeControl(arc);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Any property change redraws, since OnDraw takes every setting straight from the
            // element.
            Control.Invalidate();
        }
    }

    public class Arc : Android.Views.View
    {
        private readonly ArcView _arcView;
        private readonly float density;

        /// <summary>
        /// Hides the view's Width so the drawing code sees only the area left after padding; for
        /// example 200 px wide with 10 dp padding on each side at density 2 gives 200 - 40 = 160.
        /// </summary>
        public int Width => base.Width - (int)Resize(_arcView.Padding.HorizontalThickness);

        public int Height => base.Height - (int)Resize(_arcView.Padding.VerticalThickness);

        public Arc(float density, Context context, ArcView arcView) : base(context)
        {
            _arcView = arcView;
            this.density = density;
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            // Top-left of the drawing area: the view's X and Y plus the scaled left and top
            // padding.
            var x = GetX() + Resize(_arcView.Padding.Left);
            var y = GetY() + Resize(_arcView.Padding.Top);

            var p = new Paint(PaintFlags.AntiAlias);
            p.SetStyle(Paint.Style.Stroke);
            p.StrokeWidth = Resize(_arcView.StrokeWidth);
            p.StrokeCap = Paint.Cap.Square;
            p.Color = _arcView.StrokeColor.ToAndroid();
            // A tail color turns the stroke into a sweep gradient around the oval's center,
            // running from the tail color to the stroke color.
            if (_arcView.StrokeTailColor != Color.Default)
            {
                var gradient = new SweepGradient(x + Width / 2, y + Height / 2, _arcView.StrokeTailColor.ToAndroid(), _arcView.StrokeColor.ToAndroid());
                var matrix = new Matrix();
                // Rotates the gradient so it starts at Rotation minus Degrees, which is the far
                // end of the arc, putting the tail color there.
                matrix.PreRotate((float)_arcView.Rotation - _arcView.Degrees, x + Width / 2, y + Height / 2);
                gradient.SetLocalMatrix(matrix);
                p.SetShader(gradient);
            }

            var oval = new RectF(x, y, x + Width, y + Height);
            // The negative sweep draws counter-clockwise from Rotation; for example Rotation 270
            // with Degrees 90 draws from 270 back to 180 degrees.
            canvas.DrawArc(oval, (float)_arcView.Rotation, -_arcView.Degrees, false, p);
        }

        /// <summary>
        /// Converts dp values to pixels by multiplying by the density passed to the constructor.
        /// </summary>
        private float Resize(float input) => input * density;

        private float Resize(double input) => Resize((float)input);
    }
}
