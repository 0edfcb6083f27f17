/*
 * The native view of a ShapeView: a box or circle filled with the view's colour or two-colour
 * gradient; as a circle indicator only IndicatorPercentage of the circle (clockwise from the top)
 * is filled. Density is the screen's pixels per dp.
 */
using Android.Content;
using Android.Graphics;
using Elmedex.Atmo.Views;
using Xamarin.Forms.Platform.Android;

namespace Elmedex.Atmo.Droid.Renderers
{
    public class Shape : Android.Views.View
    {
        private readonly float _density;
        private readonly Paint _paint = new Paint(PaintFlags.AntiAlias);

        public Shape(float density, Context context) : base(context)
        {
            _density = density;
        }

        public ShapeView ShapeView { get; set; }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            if (ShapeView == null)
            {
                return;
            }

            var rect = new RectF(0, 0, Width, Height);
            switch (ShapeView.Fill)
            {
                case ShapeColorFill colorFill:
                    _paint.Color = colorFill.Color.ToAndroid();
                    _paint.SetShader(null);
                    break;
                case ShapeGradientFill gradientFill:
                    _paint.SetShader(new LinearGradient(0, 0, 0, Height, gradientFill.StartColor.ToAndroid(), gradientFill.EndColor.ToAndroid(), Shader.TileMode.Clamp));
                    break;
                default:
                    return;
            }

            switch (ShapeView.ShapeType)
            {
                case ShapeType.Box:
                    canvas.DrawRect(rect, _paint);
                    break;
                case ShapeType.Circle:
                    canvas.DrawOval(rect, _paint);
                    break;
                case ShapeType.CircleIndicator:
                    canvas.DrawArc(rect, -90, 360 * ShapeView.IndicatorPercentage, true, _paint);
                    break;
            }
        }
    }
}
