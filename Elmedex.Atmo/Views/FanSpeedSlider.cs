/*
 * A slider that also holds a unit type, an operating mode and a maximum fan speed, and keeps a
 * desired value separate from Slider.Value. Setting DesiredValue through its property raises
 * DesiredValueChanged, while UpdateDesiredValue writes the same field silently. GetNumFanSpeeds
 * derives the number of speeds from UnitType alone.
 */
namespace Elmedex.Atmo.Views
{
    using System;

    using Elmedex.Atmo.Domain.Enums;

    using Xamarin.Forms;

    public class FanSpeedSlider : Slider
    {
        public static readonly BindableProperty UnitTypeProperty = BindableProperty.Create(
            propertyName: "UnitType",
            returnType: typeof(AtmoUnitType),
            declaringType: typeof(FanSpeedSlider),
            defaultValue: AtmoUnitType.Sky,
            defaultBindingMode: BindingMode.OneWay);

        public static BindableProperty OperatingModeProperty = BindableProperty.Create(
            propertyName: "OperatingMode",
            returnType: typeof(OperatingMode),
            declaringType: typeof(FanSpeedSlider),
            defaultValue: OperatingMode.Auto,
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Defaults to 5, which matches the speed count GetNumFanSpeeds gives for non-MacroAtmos
        /// units.
        /// </summary>
        public static readonly BindableProperty MaxFanSpeedProperty = BindableProperty.Create(nameof(MaxFanSpeed), typeof(int), typeof(FanSpeedSlider), 5, BindingMode.OneWay);

        private double _desiredValue;

        public AtmoUnitType UnitType
        {
            get => (AtmoUnitType)GetValue(UnitTypeProperty);
            set => SetValue(UnitTypeProperty, value);
        }        

        public OperatingMode OperatingMode
        {
            get => (OperatingMode)GetValue(OperatingModeProperty);
            set => SetValue(OperatingModeProperty, value);
        }

        public int MaxFanSpeed
        {
            get => (int)GetValue(MaxFanSpeedProperty);
            set => SetValue(MaxFanSpeedProperty, value);
        }

        public event EventHandler<ValueChangedEventArgs> DesiredValueChanged;

        public double DesiredValue
        {
            get => _desiredValue;
            set
            {
                // Copying the handler to a local keeps a handler removed on another thread between
                // the check and the call from causing a null reference.
                var changed = DesiredValueChanged;
                // The event fires before the field is updated, so a handler that reads
                // DesiredValue still sees the old value, while the args carry both values. Setting
                // an unchanged value still raises it.
                changed?.Invoke(this, new ValueChangedEventArgs(_desiredValue, value));

                _desiredValue = value;
            }
        }

        public void UpdateDesiredValue(int newDesiredValue)
        {
            // No event is raised here, and the int is stored as a double.
            _desiredValue = newDesiredValue;
        }

        public int GetNumFanSpeeds()
        {
            // MacroAtmos units have 3 speeds and every other unit type has 5; MaxFanSpeed is not
            // consulted.
            return UnitType == AtmoUnitType.Mini ? 3 : 5;
        }
    }
}
