/*
 * Wraps a fan-speed slider between a small and a large fan image, keeping the slider in step with
 * a bindable DesiredValue and passing changes to DesiredValueChangedCommand. A slider change that
 * crosses a whole step runs the command and locks the slider. It then spins the large fan for an
 * increase or the small fan for a decrease, and unlocks the slider afterwards. Tapping a fan moves
 * the slider one step down or up within its bounds. Changes to DesiredValue made from outside are
 * pushed into the slider through OnPropertyChanged.
 */
using System;
using System.Windows.Input;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Elmedex.Atmo.Domain.Enums;

namespace Elmedex.Atmo.Views
{
    public partial class FanSpeedSliderContainer : ContentView
    {
        public static readonly BindableProperty UnitTypeProperty = BindableProperty.Create(
            propertyName: "UnitType",
            returnType: typeof(AtmoUnitType),
            declaringType: typeof(FanSpeedSliderContainer),
            defaultBindingMode: BindingMode.TwoWay);

        public AtmoUnitType UnitType
        {
            get { return (AtmoUnitType)GetValue(UnitTypeProperty); }
            set { SetValue(UnitTypeProperty, value); }
        }

        public ICommand DesiredValueChangedCommand
        {
            get { return (ICommand)GetValue(DesiredValueChangedCommandProperty); }
            set { SetValue(DesiredValueChangedCommandProperty, value); }
        }
        /// <summary>
        /// A null command blocks both slider changes and fan taps, since each path returns early
        /// when it is null or CanExecute is false.
        /// </summary>
        public static BindableProperty DesiredValueChangedCommandProperty = BindableProperty.Create(
            propertyName: "DesiredValueChangedCommand",
            returnType: typeof(ICommand),
            declaringType: typeof(FanSpeedSliderContainer),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: null,
            defaultValue: null);


        /// <summary>
        /// Defaults to Night when nothing is bound.
        /// </summary>
        public static readonly BindableProperty OperatingModeProperty = BindableProperty.Create(
           propertyName: "OperatingMode",
           returnType: typeof(OperatingMode),
           declaringType: typeof(FanSpeedSliderContainer),
           defaultValue: OperatingMode.Night,
           defaultBindingMode: BindingMode.TwoWay);

        public OperatingMode OperatingMode
        {
            get { return (OperatingMode)GetValue(OperatingModeProperty); }
            set { SetValue(OperatingModeProperty, value); }
        }

        public static readonly BindableProperty SmallFanSpeedImageProperty = BindableProperty.Create(
            propertyName: "SmallFanSpeedImage",
            returnType: typeof(string),
            declaringType: typeof(FanSpeedSliderContainer),
            defaultBindingMode: BindingMode.TwoWay);

        public string SmallFanSpeedImage
        {
            get
            {
                return (string)GetValue(SmallFanSpeedImageProperty);
            }

            set
            {
                SetValue(SmallFanSpeedImageProperty, value);
            }
        }

        public static readonly BindableProperty LargeFanSpeedImageProperty = BindableProperty.Create(
            propertyName: "LargeFanSpeedImage",
            returnType: typeof(string),
            declaringType: typeof(FanSpeedSliderContainer),
            defaultBindingMode: BindingMode.TwoWay);

        public string LargeFanSpeedImage
        {
            get
            {
                return (string)GetValue(LargeFanSpeedImageProperty);
            }

            set
            {
                SetValue(LargeFanSpeedImageProperty, value);
            }
        }

        public static BindableProperty DesiredValueProperty = BindableProperty.Create(
            propertyName: "DesiredValue",
            returnType: typeof(int),
            declaringType: typeof(FanSpeedSliderContainer),
            defaultValue: 0,
            defaultBindingMode: BindingMode.TwoWay);

        public int DesiredValue
        {
            get { return (int)GetValue(DesiredValueProperty); }
            set { SetValue(DesiredValueProperty, value); }
        }

        /// <summary>
        /// Upper bound checked by the large-fan tap, defaulting to 5; the slider's own Maximum is
        /// not consulted there.
        /// </summary>
        public static readonly BindableProperty MaxFanSpeedProperty = BindableProperty.Create(
            propertyName: "MaxFanSpeed",
            returnType: typeof(int),
            declaringType: typeof(FanSpeedSliderContainer),
            defaultValue: 5,
            defaultBindingMode: BindingMode.TwoWay);

        public int MaxFanSpeed
        {
            get
            {
                return (int)GetValue(MaxFanSpeedProperty);
            }
            set
            {
                SetValue(MaxFanSpeedProperty, value);
            }
        }

        /// <summary>
        /// Spins the large fan 720 degrees clockwise, relative to its current angle, over 2500 ms;
        /// nothing happens when the fan element is null.
        /// </summary>
        public async Task AnimateBigFanStart()
        {
            if (_largeFan != null)
            {
                await _largeFan.RelRotateTo(360 * 2, 2500, Easing.CubicInOut);
            }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Only DesiredValue is mirrored into the slider, and the equality check keeps a value
            // the slider already holds from being pushed back into it.
            if (propertyName == "DesiredValue")
            {
                if (!_slider.DesiredValue.Equals(DesiredValue))
                {
                    _slider.UpdateDesiredValue(DesiredValue);
                }
            }
        }

        private async Task AnimateSmallFanStart()
        {
            if (_smallFan != null)
            {
                // Same two-turn, 2500 ms spin as the large fan, but counter-clockwise.
                await _smallFan.RelRotateTo(-360 * 2, 2500, Easing.CubicInOut);
            }
        }

        protected async virtual void HandleDesiredValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Both values are rounded with Math.Round's default to-even mode, so only whole-step
            // changes continue: old 2.2 and new 2.7 round to 2 and 3 and pass, while old 2.2 and
            // new 2.5 both round to 2 and are ignored.
            if (Math.Abs(Math.Round(e.NewValue) - Math.Round(e.OldValue)) <= 0.5)
            {
                return;
            }
            if (DesiredValueChangedCommand == null || !DesiredValueChangedCommand.CanExecute(e.NewValue))
            {
                return;
            }

            // The slider is locked until the animation ends; iOS uses InputTransparent so touches
            // are ignored without changing IsEnabled, and other platforms disable it.
            if (Device.OS == TargetPlatform.iOS)
            {
                _slider.InputTransparent = true;
            }
            else
            {
                _slider.IsEnabled = false;
            }
            // The command receives the unrounded NewValue, e.g. 2.7 rather than 3.
            DesiredValueChangedCommand?.Execute(e.NewValue);

            // The direction of the rounded step picks the animation: up spins the large fan, down
            // or equal spins the small one.
            if (Math.Round(e.NewValue) > Math.Round(e.OldValue))
            {
                await AnimateBigFanStart();
            }
            else
            {
                await AnimateSmallFanStart();
            }

            // Input is restored only after the awaited spin finishes, so the slider stays locked
            // for the full 2.5 seconds.
            if (Device.OS == TargetPlatform.iOS)
            {
                _slider.InputTransparent = false;
            }
            else
            {
                _slider.IsEnabled = true;
            }
        }

        private void Handle_SmallFanTapped(object sender, EventArgs e)
        {
            // Example: with Minimum 0, a Value of 1 may step to 0, but a Value of 0 would give -1
            // and returns.
            if (_slider.Value - 1 < _slider.Minimum)
            {
                return;
            }
            if (DesiredValueChangedCommand == null || !DesiredValueChangedCommand.CanExecute(_slider.Value - 1))
            {
                return;
            }
            // The compound assignment lowers Value first and then copies the result into
            // DesiredValue, so 3 becomes 2 in both.
            _slider.DesiredValue = _slider.Value -= 1;
        }

        private void Handle_LargeFanTapped(object sender, EventArgs e)
        {
            // Example: with MaxFanSpeed 5, a Value of 4 steps to 5, while a Value of 5 would give
            // 6 and returns.
            if (_slider.Value + 1 > MaxFanSpeed)
            {
                return;
            }
            if (DesiredValueChangedCommand == null || !DesiredValueChangedCommand.CanExecute(_slider.Value + 1))
            {
                return;
            }
            _slider.DesiredValue = _slider.Value += 1;
        }

        public FanSpeedSliderContainer()
        {
            InitializeComponent();
        }
    }
}
