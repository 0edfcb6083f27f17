/*
 * Draws a semicircular gauge as a row of colored arcs, one equal segment per entry in the
 * element's Colors, plus a round marker placed along the arc by Value within Minimum and Maximum.
 * The renderer gives the native view the element and the screen density, and redraws it on any
 * property change. Padding, stroke width and marker size are given in dp and converted with
 * density before drawing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Elmedex.Atmo.Views.OutdoorAirQuality;
using Android.Content;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;
using Math = System.Math;

[assembly: ExportRenderer(typeof(SegmentedArcGauge), typeof(Elmedex.Atmo.Droid.Renderers.OutdoorAirQuality.SegmentedArcGaugeRenderer))]

namespace Elmedex.Atmo.Droid.Renderers.OutdoorAirQuality
{
    public class SegmentedArcGaugeRenderer : ViewRenderer<SegmentedArcGauge, SegmentedArcGaugeRenderer._View>
    {
        const float StrokeWidth = 5;
        const string MarkerColor = "#40738F";
        const float MarkerDiameter = 4.5f;

        protected override void OnElementChanged(ElementChangedEventArgs<SegmentedArcGauge> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement == null)
            {
                return;
            }

            SetNativeControl(new _View(Context, Resources.DisplayMetrics.Density, Element));
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            Control.Invalidate();
        }

        public class _View : AView
        {
            readonly SegmentedArcGauge _arcGauge;
            readonly float _density;
            /// <summary>
            /// Hides the base Width and Height: the drawable area is the view size minus the
            /// padding converted to pixels.
            /// </summary>
            public int Width => base.Width - (int)Resize(_arcGauge.Padding.HorizontalThickness);
            public int Height => base.Height - (int)Resize(_arcGauge.Padding.VerticalThickness);

            public _View(Context context, float density, SegmentedArcGauge arcGauge) : base(context)
            {
                _density = density;
                _arcGauge = arcGauge;
            }

            protected override void OnDraw(Canvas canvas)
            {
                base.OnDraw(canvas);

                var x = GetX() + Resize(_arcGauge.Padding.Left);
                var y = GetY() + Resize(_arcGauge.Padding.Top);

                var centerX = x + Width / 2f;
                // The arc center is at the bottom middle of the padded area, so the gauge occupies
                // its upper half-circle.
                var centerY = y + Height;

                var radius = Height;

                using (var paint = new Paint(PaintFlags.AntiAlias))
                {
                    paint.SetStyle(Paint.Style.Stroke);
                    paint.StrokeWidth = Resize(StrokeWidth);
                    paint.StrokeCap = Paint.Cap.Round;

                    var segments = _arcGauge.Colors.Count;

                    // Canvas angles run clockwise from 3 o'clock, so 180 to 360 is the top half.
                    // With 3 colors each sweep is 60, and because colors are drawn in reverse, the
                    // last color covers 300–360 (right) and the first covers 180–240 (left). An
                    // empty Colors list draws no arcs.
                    var startingAngle = 360f;
                    var sweepAngle = 180f / segments;

                    foreach (var color in _arcGauge.Colors.Reverse())
                    {
                        paint.Color = color.ToAndroid();
                        startingAngle -= sweepAngle;
                        // The bounding oval is twice the area's height, so only its top half falls
                        // inside the area.
                        canvas.DrawArc(new RectF(x, y, x + Width, y + 2 * Height), startingAngle, sweepAngle, false, paint);
                    }
                }

                using (var paint = new Paint(PaintFlags.AntiAlias))
                {
                    paint.SetStyle(Paint.Style.Fill);
                    paint.Color = Xamarin.Forms.Color.FromHex(MarkerColor).ToAndroid();

                    // Equal bounds would divide by zero below, so the marker is not drawn at all.
                    if (_arcGauge.Maximum == _arcGauge.Minimum)
                    {
                        return;
                    }

                    // Clamped to 0..1; for example, Value 75 in 0..100 gives 0.75, and any Value
                    // past Maximum gives 1.
                    var amount = Math.Max(0, Math.Min(1, (_arcGauge.Value - _arcGauge.Minimum) / (_arcGauge.Maximum - _arcGauge.Minimum)));

                    // Maps 0 to π (left end), 0.5 to 1.5π (the top, where sine is −1) and 1 to 2π
                    // (right end). X uses half the width and y uses the full height as radii,
                    // matching the oval.
                    var angle = Math.PI + amount * Math.PI;

                    var markerX = (float)(centerX + Width / 2f * Math.Cos(angle));
                    var markerY = (float)(centerY + radius * Math.Sin(angle));

                    canvas.DrawCircle(markerX, markerY, Resize(MarkerDiameter), paint);

                    // The same circle is stroked in white with a 1dp line to outline the filled
                    // marker.
                    paint.Color = Android.Graphics.Color.White;
                    paint.SetStyle(Paint.Style.Stroke);
                    paint.StrokeWidth = Resize(1f);

                    canvas.DrawCircle(markerX, markerY, Resize(MarkerDiameter), paint);
                }
            }

            /// <summary>
            /// Converts dp to pixels; for example, 5 at density 2.5 gives 12.5.
            /// </summary>
            float Resize(float input)
            {
                return input * _density;
            }

            float Resize(double input)
            {
                return Resize((float)input);
            }
        }
    }
}
