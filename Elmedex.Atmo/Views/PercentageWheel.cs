/*
 * Draws a circular percentage gauge with SkiaSharp: each paint clears the canvas, draws a
 * ring-shaped track with shadow arcs and a filled body, then draws a colored arc whose length is
 * the percentage. Setting Percentage either redraws at once or, when Animate is on, starts a 50 ms
 * timer that steps CurrentAnimationPercent toward the target and redraws on each tick until it
 * arrives. The bar's color comes from comparing the target Percentage with two thresholds, so the
 * final color shows for the whole animation. Animating is the shared flag that keeps a second
 * timer from starting and tells painting which value to draw.
 */
using System;
using System.Linq;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class PercentageWheel : SKCanvasView
    {
        public static readonly BindableProperty PercentageProperty = BindableProperty.Create(nameof(Percentage), typeof(float), typeof(PercentageWheel), 0f, BindingMode.OneWay, null, PercentageChanged);

        public static readonly BindableProperty AnimateProperty = BindableProperty.Create(nameof(Animating), typeof(bool), typeof(PercentageWheel), false, BindingMode.OneWay, null, AnimateChanged);

        public static readonly BindableProperty TrackWidthProperty = BindableProperty.Create(nameof(TrackWidth), typeof(int), typeof(PercentageWheel), 8, BindingMode.OneWay);

        public static readonly BindableProperty BarWidthProperty = BindableProperty.Create(nameof(BarWidth), typeof(int), typeof(PercentageWheel), 4, BindingMode.OneWay);

        public static readonly BindableProperty TrackColorProperty = BindableProperty.Create(nameof(TrackColor), typeof(Color), typeof(PercentageWheel), Color.Transparent, BindingMode.OneWay);

        public static readonly BindableProperty TrackShadowColorProperty = BindableProperty.Create(nameof(TrackShadowColor), typeof(Color), typeof(PercentageWheel), Color.Transparent, BindingMode.OneWay);

        public static readonly BindableProperty BodyColorProperty = BindableProperty.Create(nameof(BodyColor), typeof(Color), typeof(PercentageWheel), Color.Transparent, BindingMode.OneWay);

        public static readonly BindableProperty FullColorProperty = BindableProperty.Create(nameof(FullColor), typeof(Color), typeof(PercentageWheel), Color.Green, BindingMode.OneWay);

        public static readonly BindableProperty MediumColorProperty = BindableProperty.Create(nameof(MediumColor), typeof(Color), typeof(PercentageWheel), Color.Yellow, BindingMode.OneWay);

        public static readonly BindableProperty EmptyColorProperty = BindableProperty.Create(nameof(EmptyColor), typeof(Color), typeof(PercentageWheel), Color.Red, BindingMode.OneWay);

        public static readonly BindableProperty MinimumFullPercentageProperty = BindableProperty.Create(nameof(MinimumFullPercentage), typeof(float), typeof(PercentageWheel), 0.50f, BindingMode.OneWay);

        public static readonly BindableProperty MinimumMediumPercentageProperty = BindableProperty.Create(nameof(MinimumMediumPercentage), typeof(float), typeof(PercentageWheel), 0.15f, BindingMode.OneWay);

        public static readonly BindableProperty AnimatingProperty = BindableProperty.Create(nameof(Animating), typeof(bool), typeof(PercentageWheel), false, BindingMode.OneWay);

        /// <summary>
        /// Timer period in milliseconds; with the 0.04 step, a run from 0 to 1 takes about 25
        /// ticks, roughly 1.25 seconds.
        /// </summary>
        private const int ANIMATE_RATE = 50;

        private const float WHEEL_INCREMENT_RATE = 0.04f;

        /// <summary>
        /// Value the bar shows while Animating is true; it starts at 0 each time an animation
        /// starts and is rounded to two decimals after every step.
        /// </summary>
        private float CurrentAnimationPercent;

        /// <summary>
        /// Side of the square drawing area, the smaller of the canvas width and height, recomputed
        /// on each paint.
        /// </summary>
        private int WheelSize;

        public float Percentage
        {
            get => (float)GetValue(PercentageProperty);
            // The setter clamps the value into 0 to 1 before storing it, e.g. 1.3 becomes 1 and
            // -0.2 becomes 0.
            set => SetValue(PercentageProperty, NormalizePercentage(value));
        }

        public bool Animate
        {
            get => (bool)GetValue(AnimateProperty);
            set => SetValue(AnimateProperty, value);
        }

        public int TrackWidth
        {
            get => (int)GetValue(TrackWidthProperty);
            set => SetValue(TrackWidthProperty, value);
        }

        public int BarWidth
        {
            get => (int)GetValue(BarWidthProperty);
            set => SetValue(BarWidthProperty, value);
        }

        public Color TrackColor
        {
            get => (Color)GetValue(TrackColorProperty);
            set => SetValue(TrackColorProperty, value);
        }

        public Color TrackShadowColor
        {
            get => (Color)GetValue(TrackShadowColorProperty);
            set => SetValue(TrackShadowColorProperty, value);
        }

        public Color BodyColor
        {
            get => (Color)GetValue(BodyColorProperty);
            set => SetValue(BodyColorProperty, value);
        }

        public Color FullColor
        {
            get => (Color)GetValue(FullColorProperty);
            set => SetValue(FullColorProperty, value);
        }

        public Color MediumColor
        {
            get => (Color)GetValue(MediumColorProperty);
            set => SetValue(MediumColorProperty, value);
        }

        public Color EmptyColor
        {
            get => (Color)GetValue(EmptyColorProperty);
            set => SetValue(EmptyColorProperty, value);
        }

        public float MinimumFullPercentage
        {
            get => (float)GetValue(MinimumFullPercentageProperty);
            set => SetValue(MinimumFullPercentageProperty, value);
        }

        public float MinimumMediumPercentage
        {
            get => (float)GetValue(MinimumMediumPercentageProperty);
            set => SetValue(MinimumMediumPercentageProperty, value);
        }

        public bool Animating
        {
            get => (bool)GetValue(AnimatingProperty);
            set => SetValue(AnimatingProperty, value);
        }

        private static void PercentageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var wheel = bindable as PercentageWheel;
            // If an animation is already running, the else branch only redraws, and the running
            // timer, which rereads Percentage on every tick, steers toward the new target.
            if (wheel.Animate && !wheel.Animating)
            {
                wheel.StartAnimation();
            }
            else
            {
                Device.BeginInvokeOnMainThread(wheel.InvalidateSurface);
            }
        }

        private static void AnimateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Only switching Animate on acts here; switching it off does not stop a running timer,
            // which ends by itself once the value is reached.
            if ((bool)newValue)
            {
                (bindable as PercentageWheel).StartAnimation();
            }
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            var canvas = e.Surface.Canvas;
            // Drawing uses a square anchored at the top-left corner and sized to the shorter side,
            // so a 200x120 canvas draws in a 120x120 area.
            WheelSize = Math.Min(e.Info.Width, e.Info.Height);
            var bounds = new SKRect(0, 0, WheelSize, WheelSize);

            // Clearing first keeps earlier animation frames from showing through.
            canvas.Clear(Color.Transparent.ToSKColor());

            // The track goes first so the bar is painted over it.
            DrawTrack(canvas, bounds);
            DrawBar(canvas, bounds);
        }

        private void DrawTrack(SKCanvas canvas, SKRect bounds)
        {
            var centerX = bounds.Width / 2;
            var centerY = bounds.Height / 2;
            // The thicker of track and bar sets every inset, so the bar, drawn at the same radius,
            // sits centered on the track. Example: size 100, TrackWidth 8 and BarWidth 4 give
            // maxWidth 8, track radius 42 and body radius 38.
            float maxWidth = Math.Max(TrackWidth, BarWidth);
            var trackRadius = (bounds.Height / 2) - (int)maxWidth;
            var bodyRadius = (bounds.Height / 2) - ((int)maxWidth * 1.5f);
            var thicknessOffset = 0.02f;
            // The shadow oval is inset by twice maxWidth on three sides, but its bottom is pushed
            // down by 2% of the height; with size 100 and maxWidth 8 it spans 16,16 to 84,86.
            var arcShadowOffset = (maxWidth * 2) - (thicknessOffset * bounds.Height);

            var arcShadowBounds = new SKRect(
                left: maxWidth * 2,
                top: maxWidth * 2,
                right: bounds.Width - (maxWidth * 2),
                bottom: bounds.Height - arcShadowOffset);

            // Full square moved down by 2% of the height; its upper arc, clipped below, draws a
            // shadow line just inside the top of the track.
            var bottomHalfBounds = new SKRect(
                left: 0,
                top: thicknessOffset * bounds.Height,
                right: bounds.Width,
                bottom: bounds.Height);

            var arcBounds = new SKRect(
                left: maxWidth / 2,
                top: maxWidth / 2,
                right: bounds.Width - (maxWidth / 2),
                bottom: bounds.Height - (maxWidth / 2));

            using (var tracPaint = GetColorPaint(TrackColor.ToSKColor(), maxWidth))
            {
                canvas.DrawCircle(
                    cx: centerX,
                    cy: centerY,
                    radius: trackRadius,
                    paint: tracPaint);
            }

            // A sweep from 0 to 180 degrees clockwise draws the lower half of the oval; DrawArc
            // disposes this paint afterward.
            DrawArc(
                canvas: canvas,
                bounds: arcShadowBounds,
                startAngle: 0,
                sweepAngle: 180,
                paint: GetColorPaint(TrackShadowColor.ToSKColor(), maxWidth));


            // Drawn after the lower shadow, so the body color lies over it wherever they overlap.
            using (var bodyPaint = new SKPaint())
            {
                bodyPaint.Style = SKPaintStyle.StrokeAndFill;
                bodyPaint.Color = BodyColor.ToSKColor();
                bodyPaint.IsAntialias = true;
                canvas.DrawCircle(
                    cx: centerX,
                    cy: centerY,
                    radius: bodyRadius,
                    paint: bodyPaint);
            }

            // Save and Restore confine the clip to the upper shadow; without Restore, DrawBar
            // would also be clipped to the top half.
            canvas.Save();

            using (var topHalt = new SKPath())
            {
                // A 0 to -180 arc runs through the top; used as a clip, the open path is closed by
                // its chord, giving the top half-disk of arcBounds.
                topHalt.AddArc(arcBounds, 0, -180);
                canvas.ClipPath(topHalt, SKClipOperation.Intersect, false);
            }

            DrawArc(
                canvas: canvas,
                bounds: bottomHalfBounds,
                startAngle: 0,
                sweepAngle: -180,
                paint: GetColorPaint(TrackShadowColor.ToSKColor(), maxWidth));

            canvas.Restore();
        }

        private SKPaint GetColorPaint(SKColor color, float width)
        {
            // Returns a new stroke paint that the caller must dispose; DrawArc does so for every
            // paint passed to it.
            return new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = color,
                StrokeWidth = width,
                IsAntialias = true,
            };
        }

        private SKColor[] GetPercentageColors()
        {
            // Thresholds are checked from the top down, so with the defaults 0.50 and 0.15 a value
            // of 0.6 is full, 0.3 medium and 0.1 empty. Both gradient stops share one color, so
            // the sweep gradient paints a solid color.
            if (Percentage >= MinimumFullPercentage)
            {
                return new[] { FullColor.ToSKColor(), FullColor.ToSKColor() };
            }

            if (Percentage >= MinimumMediumPercentage)
            {
                return new[] { MediumColor.ToSKColor(), MediumColor.ToSKColor() };
            }

            return new[] { EmptyColor.ToSKColor(), EmptyColor.ToSKColor() };
        }

        private float[] GetPercentages()
        {
            // Below 1% the stops become 0 and 1, which makes the sweep 360 degrees: a value of
            // 0.005 draws a complete ring in the empty color. This test reads the target even
            // while animating.
            if (Percentage < 0.01)
            {
                return new[] { 0f, 1f };
            }

            // While animating, the end stop and hence the arc length follow
            // CurrentAnimationPercent; e.g. 0.37 ends the arc at 0.37 of the circle.
            return new[] { 0f, (float)Math.Round(Animating ? CurrentAnimationPercent : Percentage, 2) };
        }

        private void DrawBar(SKCanvas canvas, SKRect bounds)
        {
            var colors = GetPercentageColors();

            var centerX = (float)Math.Round(bounds.Width / 2.0, 2);
            var centerY = (float)Math.Round(bounds.Height / 2.0, 2);
            var percentages = GetPercentages();

            // The stop positions are fractions of a full turn around the center, and they match
            // the arc because both are drawn in the same transformed space.
            var gradient = SKShader.CreateSweepGradient(new SKPoint(centerX, centerY), colors, percentages);

            var barPaint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Shader = gradient,
                StrokeWidth = BarWidth,
                IsAntialias = true,
            };

            var maxWidth = Math.Max(TrackWidth, BarWidth);
            // Inset by the full maxWidth so the bar's centerline lies on the track circle's
            // radius.
            var barBounds = new SKRect(
                left: maxWidth,
                top: maxWidth,
                right: bounds.Width - maxWidth,
                bottom: bounds.Height - maxWidth);

            var startDegrees = 0f;
            // Arc length in degrees, e.g. 0.25 gives 90.
            var sweepDegrees = (float)Math.Round(360f * percentages.Last(), 2);

            canvas.Save();
            // Rotating by -90 puts angle 0 at the top, and the vertical mirror about the center
            // makes the sweep run counterclockwise from there; the shader is transformed too, so
            // the colors stay aligned with the arc.
            canvas.RotateDegrees(-90, centerX, centerY);
            canvas.Scale(1, -1, 0, (bounds.Height / 2f));

            DrawArc(canvas, barBounds, startDegrees, sweepDegrees, barPaint);

            canvas.Restore();
            // barPaint was already disposed inside DrawArc; the shader is released here, after
            // drawing.
            gradient.Dispose();
        }

        private void DrawArc(SKCanvas canvas, SKRect bounds, float startAngle, float sweepAngle, SKPaint paint)
        {
            using (var path = new SKPath())
            {
                path.AddArc(bounds, startAngle, sweepAngle);
                // The paint is disposed after one draw, so each caller must pass a paint it will
                // not use again.
                using (paint)
                {
                    canvas.DrawPath(path, paint);
                }
            }
        }

        private void StartAnimation()
        {
            // Prevents a second timer from starting while one is running.
            if (Animating)
            {
                return;
            }

            Animating = true;
            // Each animation restarts from an empty wheel, not from the value last shown.
            CurrentAnimationPercent = 0;
            // Device.StartTimer repeats while the callback returns true, so the timer stops after
            // the tick that clears Animating.
            Device.StartTimer(TimeSpan.FromMilliseconds(ANIMATE_RATE), OnTimedEvent);
        }

        private bool OnTimedEvent()
        {
            UpdateAnimation();
            Device.BeginInvokeOnMainThread(InvalidateSurface);
            // The tick that reaches the target still redraws once with Animating false, which
            // shows the exact Percentage.
            return Animating;
        }

        private void UpdateAnimation()
        {
            // Within one step of the target, the value snaps to it and the animation ends; e.g. a
            // target of 0.10 goes 0, 0.04, 0.08, and since 0.08 is within 0.04 it becomes 0.10.
            if (Math.Abs(CurrentAnimationPercent - Percentage) < WHEEL_INCREMENT_RATE)
            {
                CurrentAnimationPercent = Percentage;
                Animating = false;
                return;
            }

            // Steps run either way, so a target lowered during an animation is approached from
            // above.
            if (CurrentAnimationPercent < Percentage)
            {
                CurrentAnimationPercent = (float)Math.Round(CurrentAnimationPercent + WHEEL_INCREMENT_RATE, 2);
            }
            else if (CurrentAnimationPercent > Percentage)
            {
                CurrentAnimationPercent = (float)Math.Round(CurrentAnimationPercent - WHEEL_INCREMENT_RATE, 2);
            }
        }

        /// <summary>
        /// Clamps to the 0 to 1 range that the color thresholds and the sweep expect.
        /// </summary>
        public static float NormalizePercentage(float percentage)
        {
            if (percentage > 1)
            {
                return 1;
            }

            if (percentage < 0)
            {
                return 0;
            }

            return percentage;
        }
    }
}
