/*
 * Runs an async command behind a tap and shows its progress with animation. A press scale-down
 * comes first, then a spinning working ring while the command runs. It ends with either a success
 * fade or a pulsing error ring when the command raises a TimeoutException that the button
 * intercepts. AnimatedButton_Tapped starts the press animation and the command together and hands
 * both to ExecuteCommand, while Intercept runs the failure path instead. The _commandComplete and
 * _commandTimeout flags are shared by these paths and reset on each tap, and IsAnimating blocks
 * new taps until ResetAnimation has run.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.ConEx.Services.Commands;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public partial class AnimatedButton
    {
        /// <summary>
        /// All durations are in milliseconds, the unit that the Xamarin.Forms animation calls take.
        /// </summary>
        private const uint DepressDuration = 700;
        private const uint WorkingSpinDuration = 500;
        private const uint SuccessFadeDuration = 750;
        private const uint ErrorPulseDuration = 500;

        /// <summary>
        /// _commandComplete stops the continuing spin and keeps the post-press continuation from
        /// starting it; _commandTimeout tells ExecuteCommand that the failure path owns the reset.
        /// </summary>
        private bool _commandComplete;
        private bool _commandTimeout;

        public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command",
            typeof(IInterceptableAsyncCommand), typeof(AnimatedButton), null, BindingMode.OneWay, null,
            OnCommandChanged);

        /// <summary>
        /// OneWayToSource: the button pushes its busy state out to the binding source instead of
        /// reading it.
        /// </summary>
        public static readonly BindableProperty IsAnimatingProperty = BindableProperty.Create("IsAnimating", typeof(bool),
            typeof(AnimatedButton), false, BindingMode.OneWayToSource);

        /// <summary>
        /// When true, which is the default, the success animation shrinks the foreground circle
        /// away while the icon fades, uncovering the background layer.
        /// </summary>
        public static readonly BindableProperty IsBackgroundBecomesForegroundProperty =
            BindableProperty.Create("IsBackgroundBecomesForeground", typeof(bool), typeof(AnimatedButton), true,
                BindingMode.OneWay);

        public static readonly BindableProperty SuccessCommandProperty = BindableProperty.Create(
            "SuccessCommand",
            typeof(ICommand), typeof(AnimatedButton), null, BindingMode.OneWay);

        public static readonly BindableProperty DimensionProperty = BindableProperty.Create(
            nameof(Dimension),
            typeof(double), typeof(AnimatedButton), 50.0, BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
            {
                if (!(bindable is AnimatedButton control))
                    return;

                // Keeps the five stacked circle layers the same square size; for example, a
                // Dimension of 80 makes each one 80 by 80, and the default is 50.
                double newWidth = (double)newValue;

                //Resize all the components:
                control._background_color.HeightRequest = newWidth;
                control._background_color.WidthRequest = newWidth;

                control._foreground_color.HeightRequest = newWidth;
                control._foreground_color.WidthRequest = newWidth;

                control._working_ring.HeightRequest = newWidth;
                control._working_ring.WidthRequest = newWidth;

                control._error_ring_background.HeightRequest = newWidth;
                control._error_ring_background.WidthRequest = newWidth;

                control._error_ring.HeightRequest = newWidth;
                control._error_ring.WidthRequest = newWidth;
            });

        public static readonly BindableProperty ImageDimensionProperty = BindableProperty.Create(
            nameof(ImageDimension),
            typeof(double), typeof(AnimatedButton), 25.0, BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
            {
                if (!(bindable is AnimatedButton control))
                    return;

                // The two icons are sized apart from the circles and default to 25, half the
                // default Dimension.
                double newWidth = (double)newValue;

                //Resize all the images:
                control._background_icon.HeightRequest = newWidth;
                control._background_icon.WidthRequest = newWidth;

                control._current_icon.HeightRequest = newWidth;
                control._current_icon.WidthRequest = newWidth;
            });

        #region Public Properties

        public IInterceptableAsyncCommand Command
        {
            get => (IInterceptableAsyncCommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
        #endregion

        #region Public

        public bool IsAnimating
        {
            get => (bool)GetValue(IsAnimatingProperty);
            set => SetValue(IsAnimatingProperty, value);
        }

        public bool IsBackgroundBecomesForeground
        {
            get => (bool)GetValue(IsBackgroundBecomesForegroundProperty);
            set => SetValue(IsBackgroundBecomesForegroundProperty, value);
        }

        public ICommand SuccessCommand
        {
            get => (ICommand)GetValue(SuccessCommandProperty);
            set => SetValue(SuccessCommandProperty, value);
        }

        public double Dimension
        {
            get => (double)GetValue(DimensionProperty);
            set => SetValue(DimensionProperty, value);
        }

        public double ImageDimension
        {
            get => (double)GetValue(ImageDimensionProperty);
            set => SetValue(ImageDimensionProperty, value);
        }

        #endregion

        /// <summary>
        /// Hooks this button's Intercept into each newly bound command for TimeoutException, so a
        /// timeout switches the button to the error animation; a null command or a target of
        /// another type is ignored.
        /// </summary>
        private static void OnCommandChanged(BindableObject o, object oldValue, object newValue)
        {
            var thisObject = o as AnimatedButton;
            var objectValue = newValue as IInterceptableAsyncCommand;
            if (thisObject == null || objectValue == null)
            {
                return;
            }

            objectValue.Intercept<TimeoutException>(thisObject.Intercept);
        }

        #region Methods

        public AnimatedButton()
        {
            InitializeComponent();
        }

        public async void AnimatedButton_Tapped(object sender, EventArgs e)
        {
            // Taps during any animation, the error pulse included, are dropped until IsAnimating
            // is cleared.
            if(IsAnimating)
            {
                return;
            }

            if(Command == null || !Command.CanExecute(null))
            {
                return;
            }

            // Set before the command starts, so a second tap that arrives during the press
            // animation is rejected.
            IsAnimating = true;

            //Execute Command:
            if (Command != null)
            {
                _commandComplete = false;
                _commandTimeout = false;

                // The continuation runs on the UI context because it starts a view animation, and
                // it starts the continuing spin only if the command has not finished by the end of
                // the press and first spin. ExecuteCommand is async void, so this handler goes on
                // without waiting for it.
                ExecuteCommand(AnimateImageStart(DepressDuration).ContinueWith(x =>
                {
                    if (!_commandComplete)
                    {
                        _ = AnimateImageWorking_Continue();
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext()));
            }

            //Execute Gestures / Buttons:
            var availableGestureArray = this.GestureRecognizers.Where(x => x is TapGestureRecognizer).Cast<TapGestureRecognizer>().ToArray();
            // Tap gesture recognizers on the button also fire, with the button as the parameter,
            // right after the command is started rather than after it completes.
            foreach (var gesture in availableGestureArray)
            {
                if(gesture.Command != null && gesture.Command.CanExecute(this))
                {
                    gesture.Command.Execute(this);
                }
            }
        }

        private async void ExecuteCommand(Task animationTask)
        {
            // Waits for both the command and the press animation with its continuation, so a
            // command that finishes early still lets the press play out.
            await Task.WhenAll(animationTask, Command.ExecuteAsync(null));
            // On a timeout, AnimateImageFail handles the reset and IsAnimating, so the success
            // path is skipped.
            if (_commandTimeout)
            {
                return;
            }
            // Stops the repeating spin at once rather than at the end of its current half-turn;
            // setting _commandComplete also makes its repeat condition false.
            _working_ring.AbortAnimation("Spin-Continue");
            _commandComplete = true;
            await AnimateImageSuccess();
            SuccessCommand?.Execute(null);
            ResetAnimation();
            IsAnimating = false;
        }

        /// <summary>
        /// Restores scales, icon opacity and the ring's sweep and opacity to their resting values,
        /// ready for the next tap.
        /// </summary>
        private void ResetAnimation()
        {
            //Tap Animation:
            _foreground_color.Scale = 1;
            _current_icon.Scale = 1;
            _background_icon.Scale = 1;

            //Success Animation:
            _current_icon.Opacity = 1;

            //Working Animation:
            _working_ring.Degrees = 0;
            _working_ring.Opacity = 1;
        }

        //Scale down from 100% to 80%, then up to 100%.
        private async Task AnimateImageStart(uint lengthInMilliseconds)
        {
            //Interpolate all image components to 80% scale over the allocated duration:
            var downAnimation1 = _foreground_color.ScaleTo(0.8, lengthInMilliseconds, Easing.CubicInOut);
            var downAnimation2 = _current_icon.ScaleTo(0.8, lengthInMilliseconds, Easing.CubicInOut);
            var downAnimation3 = _background_icon.ScaleTo(0.8, lengthInMilliseconds, Easing.CubicInOut);

            await Task.WhenAll(downAnimation1, downAnimation2, downAnimation3);

            //Scale back up faster:
            var upDuration = (uint)(lengthInMilliseconds * .4); // animate up = .4 of the down duration.
            var upAnimation1 = _foreground_color.ScaleTo(1, upDuration);
            var upAnimation2 = _current_icon.ScaleTo(1, upDuration);
            var upAnimation3 = _background_icon.ScaleTo(1, upDuration);
            await Task.WhenAll(upAnimation1, upAnimation2, upAnimation3);

            // The first spin is part of the press task, so ExecuteCommand's wait always includes
            // one full working-ring sweep.
            await AnimateImageWorking_Start();
        }

        private async Task AnimateImageWorking_Start()
        {
            // The arc sweeps to +360 on iOS and to -360 on Android; any other platform gets the
            // OnPlatform default value.
            var endingOSDegrees = new OnPlatform<float>
            {
                iOS = 360,
                Android = -360
            };

            _working_ring.IsVisible = true;

            var tcs = new TaskCompletionSource<bool>(); //We'll use TCS because we need to know exactly when the animation ended. 

            // The weak reference keeps the animation callback from holding the ring view alive if
            // the view goes away mid-animation.
            var weakView = new WeakReference<ArcView>(_working_ring);
            Action<double> updateRing = f =>
            {
                if (weakView.TryGetTarget(out var view))
                {
                    view.Degrees = (float)f;
                }
            };

            //Animate Working Ring:
            new Animation(updateRing, 0, endingOSDegrees)
                .Commit(_working_ring, "Spin", 16, WorkingSpinDuration, null, (f, a) => tcs.TrySetResult(a));

            // Resumes only once the finished callback of the 500 ms spin, run at 16 ms per frame,
            // has set the result.
            await tcs.Task;
        }

        private async Task AnimateImageWorking_Continue()
        {
            // Each cycle turns the ring a further 180 degrees from its current Rotation, and the
            // repeat callback starts another cycle while the command is still running.
            var endingDegrees = 180;
            var startingDegrees = _working_ring.Rotation;
            var endingRotation = _working_ring.Rotation + endingDegrees;

            var tcs = new TaskCompletionSource<bool>(); //We'll use TCS because we need to know exactly when the animation ended. 

            var weakView = new WeakReference<VisualElement>(_working_ring);
            Action<double> updateRing = f =>
            {
                if (weakView.TryGetTarget(out var view))
                {
                    // The modulo keeps Rotation below 180 so it does not grow across cycles;
                    // starting from 0, a cycle ends at 180, which is written as 0, the same as the
                    // next cycle's start.
                    view.Rotation = (float)f % 180;
                }
            };
            
            _working_ring.IsVisible = true;
            new Animation(updateRing, startingDegrees, endingRotation)
                .Commit(_working_ring, "Spin-Continue", 16, WorkingSpinDuration, null,
                    (f, a) => tcs.TrySetResult(a), () => !_commandComplete);

            await tcs.Task;
        }

        private async Task AnimateImageSuccess()
        {
            // Hides the arc by zeroing its sweep and sets a fixed rotation before the success fade
            // begins.
            _working_ring.Rotation = -45;
            _working_ring.Degrees = 0;

            var iconFadeOutAnimation = _current_icon.FadeTo(0, SuccessFadeDuration);

            if (IsBackgroundBecomesForeground)
            {
                //Scale out the foreground widget:
                var backgroundFadeOutAnimation = _foreground_color.ScaleTo(0, SuccessFadeDuration);

                await Task.WhenAll(backgroundFadeOutAnimation, iconFadeOutAnimation);
            }
            else
            {
                await iconFadeOutAnimation;
            }
        }

        /// <summary>
        /// Stops both spins and fades the ring out over 100 ms. Then it pulses the error ring in
        /// and out three times at 500 ms per fade while its background snaps on and off instantly,
        /// about 3.1 s in all (100 + 6 × 500).
        /// </summary>
        private async Task AnimateImageFail()
        {
            _working_ring.AbortAnimation("Spin");
            _working_ring.AbortAnimation("Spin-Continue");
            await _working_ring.FadeTo(0, 100);

            // Pulse it 3 times:
            Task animation1 = _error_ring.FadeTo(1, ErrorPulseDuration);
            Task animation2 = _error_ring_background.FadeTo(1, 0);
            await Task.WhenAll(animation1, animation2);

            await _error_ring.FadeTo(0, ErrorPulseDuration);

            await _error_ring.FadeTo(1, ErrorPulseDuration);

            await _error_ring.FadeTo(0, ErrorPulseDuration);

            await _error_ring.FadeTo(1, ErrorPulseDuration);

            //Fade out
            Task animation3 = _error_ring.FadeTo(0, ErrorPulseDuration);
            Task animation4 = _error_ring_background.FadeTo(0, 0);
            await Task.WhenAll(animation3, animation4);

            // Marks the command as finished so the continuing-spin repeat condition is false, then
            // restores the resting state and lets new taps through.
            _commandComplete = true;
            ResetAnimation();
            IsAnimating = false;
        }

        /// <summary>
        /// Invoked through the command's interception of a TimeoutException; the flag is set before
        /// animating so that ExecuteCommand skips the success path if its wait completes.
        /// </summary>
        private async void Intercept(TimeoutException ex)
        {
            _commandTimeout = true;
            await AnimateImageFail();
        }

        #endregion
    }
}
