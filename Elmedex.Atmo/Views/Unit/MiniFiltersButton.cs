/*
 * Chooses the filter image file for the mini unit card from one filter status. The colour from
 * GetFilterColor fills all three colour slots of the Sky filter image names. Disabled takes
 * precedence over Night mode, and each branch sets the matching image size.
 */
using Elmedex.Atmo.Domain.Enums;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Unit
{
    public class MiniFiltersButton : FiltersButton
    {
        /// <summary>
        /// Defaults to Good and binds one way; changes go to the OnPropertyChanged callback.
        /// </summary>
        public static readonly BindableProperty FilterStatusProperty = BindableProperty.Create(
            propertyName: nameof(FilterStatus),
            returnType: typeof(FilterStatus),
            declaringType: typeof(MiniFiltersButton),
            defaultValue: FilterStatus.Good,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: OnPropertyChanged);

        public FilterStatus FilterStatus
        {
            get => (FilterStatus)GetValue(FilterStatusProperty);
            set => SetValue(FilterStatusProperty, value);
        }

        protected override ImageSource GetImageSource()
        {            
            var filterColor = GetFilterColor(FilterStatus);

            string resource;

            if(IsEnabled == false)
            {
                resource = $"UnitCard_Sky_Filters_Disabled.png";
                SetDisabledImageSize();
            }                
            else if (OperatingMode == OperatingMode.Night)
            {
                // The one colour is repeated three times, so colour X gives
                // "UnitCard_Sky_Filters_XXX_Night.png".
                resource = $"UnitCard_Sky_Filters_{filterColor}{filterColor}{filterColor}_Night.png";
                ResetImageSize();
            }
            else
            {
                resource = $"UnitCard_Sky_Filters_{filterColor}{filterColor}{filterColor}.png";
                ResetImageSize();
            }

            return resource;
        }
    }
}
