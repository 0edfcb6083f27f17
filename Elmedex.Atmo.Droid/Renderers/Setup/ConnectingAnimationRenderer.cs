/*
 * Draws a looping pulse for the ConnectingAnimation element on Android: two overlapping circles,
 * centered in a native RelativeLayout, each grow from nothing to full size while fading out.
 * OnElementChanged builds the circles and a pulse sequence for each, plays both together in one
 * AnimatorSet, and gives that set to a listener that starts it again whenever it ends. The second
 * circle's pulse runs 500 ms behind the first, and both sequences last 1750 ms, so the pair stays
 * in step across restarts. Cancelling the set, on element change or disposal, ends the loop.
 */
using Android.Animation;
using Android.Content;
using Android.Views;
using System;
using Elmedex.Atmo.Droid;
using Android.Widget;
using Java.Lang;
using Object = Java.Lang.Object;
using Elmedex.Atmo.Views;
using Xamarin.Forms.Platform.Android;
using Elmedex.Atmo.Droid.Renderers.Setup;
using Math = System.Math;

[assembly: Xamarin.Forms.ExportRenderer(typeof(ConnectingAnimation), typeof(ConnectingAnimationRenderer))]

namespace Elmedex.Atmo.Droid.Renderers.Setup
{
    public class ConnectingAnimationRenderer : ViewRenderer<ConnectingAnimation, RelativeLayout>
    {
        /// <summary>
        /// Native root, created once and reused for every element this renderer is given.
        /// </summary>
        private RelativeLayout _layout;
        /// <summary>
        /// The current looping set, replaced each time a new element arrives.
        /// </summary>
        private AnimatorSet _animations;

        protected override void OnElementChanged(ElementChangedEventArgs<ConnectingAnimation> e)
        {
            base.OnElementChanged(e);

            // Control is null only on the first call; later element changes keep the same layout
            // and only rebuild its children.
            if (this.Control == null)
            {
                _layout = new RelativeLayout(this.Context);
                this.SetNativeControl(_layout);
            }

            // Stops the old loop and removes its circles first, so a new element doesn't stack
            // extra circles or leave an old set restarting itself.
            _animations?.Cancel();
            _layout?.RemoveAllViews();

            if (e.NewElement != null)
            {
                // -1 by -1 is MatchParent: each circle gets the whole layout, and SquareView then
                // trims it to a centered square on the shorter side.
                RelativeLayout.LayoutParams param = new RelativeLayout.LayoutParams(-1, -1);

                param.AddRule(LayoutRules.CenterHorizontal);
                param.AddRule(LayoutRules.CenterVertical);
            
                var circle1 = new SquareView(Context);
                circle1.SetBackgroundResource(Resource.Drawable.bluecircle);

                _layout.AddView(circle1, param);

                var circle2 = new SquareView(Context);
                circle2.SetBackgroundResource(Resource.Drawable.bluecircle);

                // Added second, so circle2 draws above circle1.
                _layout.AddView(circle2, param);

                var downAnimator = this.GetDownPulse(circle2);
                var upAnimator = this.GetUpPulse(circle1);

                // Both sequences total 1750 ms (0+1250+500 and 0+500+1250), so the set ends only
                // when both finish, and the restart lines them up again.
                _animations = new AnimatorSet();
                _animations.PlayTogether(upAnimator, downAnimator);
                _animations.AddListener(new RestartAnimatorListener(_animations));       
                _animations.Start();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _animations.Cancel();
            }

            base.Dispose(disposing);
        }

        private Animator GetUpPulse(View view)
        {
            // Each step animates from the view's current values to the given ones: step one snaps
            // to scale 0 and alpha 1, step two grows to full size while fading out, and step three
            // targets the values already reached, so it only holds the invisible circle for 500
            // ms.
            var animations = new Animator[]
            {
                ObjectAnimator.OfPropertyValuesHolder(view,
                    PropertyValuesHolder.OfFloat("scaleX", 0),
                    PropertyValuesHolder.OfFloat("scaleY", 0),
                    PropertyValuesHolder.OfFloat("alpha", 1)),
                ObjectAnimator.OfPropertyValuesHolder(view,
                    PropertyValuesHolder.OfFloat("scaleX", 1),
                    PropertyValuesHolder.OfFloat("scaleY", 1),
                    PropertyValuesHolder.OfFloat("alpha", 0)),
                ObjectAnimator.OfPropertyValuesHolder(view,
                    PropertyValuesHolder.OfFloat("scaleX", 1),
                    PropertyValuesHolder.OfFloat("scaleY", 1),
                    PropertyValuesHolder.OfFloat("alpha", 0))
            };

            animations[0].SetDuration(0);
            animations[1].SetDuration(1250);
            animations[2].SetDuration(500);

            var anim = new AnimatorSet();

            anim.PlaySequentially(animations);

            return anim;
        }

        private Animator GetDownPulse(View view)
        {
            // The mirror of the up pulse: step two targets scale 0 and alpha 1, which step one
            // already set, so it is a 500 ms wait before the 1250 ms grow-and-fade, and this
            // circle trails the other by 500 ms.
            var animations = new Animator[]
            {
                ObjectAnimator.OfPropertyValuesHolder(view,
                    PropertyValuesHolder.OfFloat("scaleX", 0),
                    PropertyValuesHolder.OfFloat("scaleY", 0),
                    PropertyValuesHolder.OfFloat("alpha", 1)),
                ObjectAnimator.OfPropertyValuesHolder(view,
                    PropertyValuesHolder.OfFloat("scaleX", 0),
                    PropertyValuesHolder.OfFloat("scaleY", 0),
                    PropertyValuesHolder.OfFloat("alpha", 1)),
                ObjectAnimator.OfPropertyValuesHolder(view,
                    PropertyValuesHolder.OfFloat("scaleX", 1),
                    PropertyValuesHolder.OfFloat("scaleY", 1),
                    PropertyValuesHolder.OfFloat("alpha", 0))
            };

            animations[0].SetDuration(0);
            animations[1].SetDuration(500);
            animations[2].SetDuration(1250);

            var anim = new AnimatorSet();

            anim.PlaySequentially(animations);

            return anim;
        }

        /// <summary>
        /// Turns the one-shot AnimatorSet into a loop by starting it again from its end callback.
        /// </summary>
        private class RestartAnimatorListener : Object, Animator.IAnimatorListener
        {
            private bool _cancelled;
            private readonly Animator _animator;

            public RestartAnimatorListener(Animator animator)
            {
                _animator = animator;
            }

            public void OnAnimationCancel(Animator animation)
            {
                // A cancel is followed by an end callback, so this flag keeps a cancelled set from
                // being started again; it is never reset, so a cancelled set stays stopped.
                _cancelled = true;
            }

            public void OnAnimationEnd(Animator animation)
            {
                if (!(_cancelled))
                {
                    _animator.Start();
                }
            }

            public void OnAnimationRepeat(Animator animation)
            {
            }

            public void OnAnimationStart(Animator animation)
            {
            }
        }

        /// <summary>
        /// Square view that will have the same width and height as the shortest dimension
        /// </summary>
        private class SquareView : View
        {
            public SquareView(Context context) 
                : base(context)
            {
            }

            /// <summary>
            /// Takes the size from the base measure and shrinks both sides to the smaller one, for
            /// example 300 by 500 becomes 300 by 300, so the background is drawn in a square.
            /// </summary>
            protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
            {
                base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

                var length = Math.Min(this.MeasuredWidth, this.MeasuredHeight);

                this.SetMeasuredDimension(length, length);
            }
        }
    }
}
