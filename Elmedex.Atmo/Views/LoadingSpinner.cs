/*
 * Spinning image. Making it visible starts a timer that adds a fixed angle to Rotation each frame,
 * and hiding it clears a flag so the timer stops at its next tick. It starts hidden, and therefore
 * idle.
 */
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class LoadingSpinner : Image
    {
        private const double ROTATION_FPS = 60;
        private volatile bool isAnimating;
        /// <summary>
        /// Incremented on each start. A timer keeps running only while its captured generation is
        /// current, so stopping and restarting within one frame retires the old timer instead of
        /// leaving two running.
        /// </summary>
        private int animationGeneration;

        public static readonly BindableProperty DurationProperty =
            BindableProperty.Create(
                propertyName: "Duration",
                returnType: typeof(double),
                declaringType: typeof(LoadingSpinner),
                defaultValue: 700D,
                defaultBindingMode: BindingMode.TwoWay);

        public double Duration
        {
            get { return (double)GetValue(DurationProperty); }
            set { SetValue(DurationProperty, value); }
        }

        public LoadingSpinner()
        {
            IsVisible = false;
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == IsVisibleProperty.PropertyName)
            {
                if (IsVisible)
                {
                    StartAnimation();
                }
                else
                {
                    StopAnimation();
                }
            }
        }

        void StartAnimation()
        {
            if (isAnimating)
            {
                return;
            }
            isAnimating = true;
            var generation = ++animationGeneration;

            var frameMilliseconds = 1000 / ROTATION_FPS;
            // With the default 700 ms, a frame lasts 1000/60 ≈ 16.67 ms, so each frame adds
            // 360/700 × 16.67 ≈ 8.57 degrees, one full turn per 700 ms. Duration is read only
            // here, so a change takes effect on the next start.
            var rotationPerFrame = (360 / Duration) * frameMilliseconds;

            Device.StartTimer(TimeSpan.FromMilliseconds(frameMilliseconds), () =>
            {
                Rotation += rotationPerFrame;
                return isAnimating && generation == animationGeneration;
            });
        }

        void StopAnimation()
        {
            isAnimating = false;
        }
    }
}
