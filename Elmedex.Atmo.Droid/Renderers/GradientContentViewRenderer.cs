/*
 * Paints an Android linear gradient behind a GradientContentView's content, optionally clipped to
 * rounded corners, and can animate the gradient's color stops from StartLocations toward
 * EndLocations. UpdateGradientShader builds the shader from the element's points and colors for a
 * given animation progress, then invalidates the view so OnDraw paints with it. A ValueAnimator
 * drives the progress from 0 to 1 and restarts after each run while IsAnimating stays true.
 * UpdateAnimation starts or stops the animator from IsVisible and IsAnimating, and changes to the
 * gradient definition stop any running animation and reset the progress to 0.
 */
using Elmedex.Atmo.Droid.Renderers;
using Elmedex.Atmo.Views;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Views.Animations;
using System;
using System.Linq;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(GradientContentView), typeof(GradientContentViewRenderer))]
namespace Elmedex.Atmo.Droid.Renderers
{
    public class GradientContentViewRenderer : ViewRenderer
    {
        /// <summary>
        /// The running animator, or null; EndAnimation detaches its handlers before dropping it.
        /// </summary>
        private ValueAnimator _animator;
        /// <summary>
        /// Last built shader; OnDraw builds it when it is still null, because the view's size is
        /// known by then.
        /// </summary>
        private LinearGradient _gradientShader;

        public GradientContentViewRenderer(Context context) : base(context)
        {
            // Needed because android doesn't want to draw stuff by itself
            SetWillNotDraw(false);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<View> e)
        {
            base.OnElementChanged(e);

            // When the renderer had a previous element, no animation setup happens here.
            if (e.OldElement != null)
            {
                return;
            }


            UpdateAnimation();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == GradientContentView.ColorsProperty.PropertyName
                || e.PropertyName == GradientContentView.StartPointProperty.PropertyName
                || e.PropertyName == GradientContentView.EndPointProperty.PropertyName
                || e.PropertyName == GradientContentView.StartLocationsProperty.PropertyName
                || e.PropertyName == GradientContentView.EndLocationsProperty.PropertyName)
            {
                // A changed gradient definition stops the animation and redraws at progress 0.
                EndAnimation();
                UpdateGradientShader(0f);
            }
            else if (e.PropertyName == GradientContentView.IsVisibleProperty.PropertyName
                  || e.PropertyName == GradientContentView.IsAnimatingProperty.PropertyName)
            {
                UpdateAnimation();
            }
        }

        protected override void OnDraw(Android.Graphics.Canvas canvas)
        {
            // Perform clipping in this OnDraw instead of the Layout method. Layout executes BEFORE OnPropertyChanged. So
            // OnPropertyChange would not be called before the clipping.

            if (Element is GradientContentView self)
            {
                canvas.Save();

                // A positive radius clips drawing to a rounded rectangle, with the radius
                // converted from dp to pixels; otherwise the element is set to clip to its bounds.
                if (self.CornerRadius > 0)
                {
                    var unitRadius = Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, self.CornerRadius, Context.Resources.DisplayMetrics);
                    var roundRect = new Android.Graphics.RectF(0f, 0f, Width, Height);
                    var roundPath = new Android.Graphics.Path();
                    roundPath.Reset();
                    roundPath.AddRoundRect(roundRect, unitRadius, unitRadius, Android.Graphics.Path.Direction.Cw);
                    roundPath.Close();
                    canvas.ClipPath(roundPath);
                }
                else
                {
                    self.IsClippedToBounds = true;
                }

                // Covers the first draw, and any draw after the shader was never built.
                if (_gradientShader == null)
                {
                    UpdateGradientShader(0f);
                }

                var paint = new Paint()
                {
                    Dither = true
                };
                paint.SetShader(_gradientShader);

                // DrawPaint fills the whole clip area with the gradient; the canvas is restored
                // before the base drawing so the clip does not apply to it.
                canvas.DrawPaint(paint);
                canvas.Restore();
                base.OnDraw(canvas);
            }
        }

        private void UpdateGradientShader(float percentage)
        {
            if (Element is GradientContentView self)
            {
                // Start and end points are fractions of the view size; for example, StartPoint (0,
                // 0.5) on a 400x200 view gives (0, 100).
                var startX = (float)self.StartPoint.X * Width;
                var startY = (float)self.StartPoint.Y * Height;
                var endX = (float)self.EndPoint.X * Width;
                var endY = (float)self.EndPoint.Y * Height;
                var colors = self.Colors.Select(x => x.ToAndroid().ToArgb()).ToArray();

                var startLocations = self.StartLocations;
                var endLocations = self.EndLocations;
                float[] locations;

                // Each stop moves linearly between its start and end values, so start 0.2 and end
                // 0.6 at progress 0.5 give 0.4; when the arrays differ in length, the start
                // locations are used without animation.
                if (startLocations.Length == endLocations.Length)
                {
                    locations = new float[startLocations.Length];

                    for (int i = 0; i < startLocations.Length; i++)
                    {
                        var start = startLocations[i];
                        var end = endLocations[i];
                        var newLocation = start + percentage * (end - start);
                        locations[i] = newLocation;
                    }
                }
                else
                {
                    locations = startLocations;
                }

                // Clamp extends the edge colors beyond the start and end points.
                _gradientShader = new LinearGradient(startX, startY, endX, endY, colors, locations, Shader.TileMode.Clamp);
                Invalidate();
            }
        }

        private void UpdateAnimation()
        {
            if (Element is GradientContentView self)
            {
                // Animates only while the element is both visible and flagged as animating.
                if (self.IsVisible && self.IsAnimating)
                {
                    StartAnimation();
                }
                else
                {
                    EndAnimation();
                }
            }
        }

        private void StartAnimation()
        {
            // Any previous animator is ended first, so only one runs at a time.
            EndAnimation();

            // Each run lasts 800 ms after a 500 ms delay and moves the progress linearly from 0 to
            // 1.
            _animator = ValueAnimator.OfFloat(new float[] { 0f, 1f });
            _animator.SetInterpolator(new LinearInterpolator());
            _animator.SetDuration(800);
            _animator.StartDelay = 500;
            _animator.Update += OnAnimatorUpdated;
            _animator.AnimationEnd += OnAnimationEnded;
            _animator.Start();
        }

        private void EndAnimation()
        {
            if (_animator != null)
            {
                _animator.Update -= OnAnimatorUpdated;
                _animator.AnimationEnd -= OnAnimationEnded;
                // Handlers are removed before End, so ending does not trigger a restart from
                // OnAnimationEnded.
                _animator.End();
                _animator = null;
            }
        }

        private void OnAnimatorUpdated(object sender, ValueAnimator.AnimatorUpdateEventArgs e)
        {
            UpdateGradientShader((float)e.Animation.AnimatedValue);
        }

        private void OnAnimationEnded(object sender, EventArgs e)
        {
            if (Element is GradientContentView self)
            {
                var animation = sender as Animator;

                // Restarting the same animator repeats the delay and the run for as long as
                // IsAnimating stays true.
                if (animation != null && self.IsAnimating)
                {
                    animation.Start();
                }
            }
        }
    }
}
