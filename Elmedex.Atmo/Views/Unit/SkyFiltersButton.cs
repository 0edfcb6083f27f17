/*
 * Chooses the Sky unit card filter image from three statuses: prefilter, HEPA and carbon.
 * GetImageSource turns each status into a colour code and joins the three codes into one file
 * name. Disabled takes precedence over Night mode, and each branch sets the matching image size
 * through the base helpers.
 */
using Elmedex.Atmo.Domain.Enums;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Unit
{
    public class SkyFiltersButton : FiltersButton
    {
        /// <summary>
        /// All three status properties default to Good, bind one way and send changes to the
        /// OnPropertyChanged callback.
        /// </summary>
        public static readonly BindableProperty PrefilterStatusProperty = BindableProperty.Create(
            propertyName: nameof(PrefilterStatus),
            returnType: typeof(PrefilterStatus),
            declaringType: typeof(SkyFiltersButton),
            defaultValue: PrefilterStatus.Good,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: OnPropertyChanged);

        /// <summary>
        /// Also feeds the prefilter colour, not just the HEPA slot.
        /// </summary>
        public static readonly BindableProperty HepaFilterStatusProperty = BindableProperty.Create(
            propertyName: nameof(HepaFilterStatus),            
            returnType: typeof(FilterStatus),
            declaringType: typeof(SkyFiltersButton),
            defaultValue: FilterStatus.Good,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: OnPropertyChanged);

        public static readonly BindableProperty CarbonFilterStatusProperty = BindableProperty.Create(
            propertyName: nameof(CarbonFilterStatus),            
            returnType: typeof(FilterStatus),
            declaringType: typeof(SkyFiltersButton),
            defaultValue: FilterStatus.Good,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: OnPropertyChanged);


        public PrefilterStatus PrefilterStatus
        {
            get => (PrefilterStatus)GetValue(PrefilterStatusProperty);
            set => SetValue(PrefilterStatusProperty, value);
        }
        
        public FilterStatus HepaFilterStatus
        {
            get => (FilterStatus)GetValue(HepaFilterStatusProperty);
            set => SetValue(HepaFilterStatusProperty, value);
        }

        public FilterStatus CarbonFilterStatus 
        {
            get => (FilterStatus)GetValue(CarbonFilterStatusProperty);
            set => SetValue(CarbonFilterStatusProperty, value);
        }

        protected override ImageSource GetImageSource()
        {
            // The prefilter colour is computed from both the prefilter and the HEPA status.
            var prefilter = GetPrefilterColor(PrefilterStatus, HepaFilterStatus);
            var filterHEPA = GetFilterColor(HepaFilterStatus);
            var filterCarbon = GetFilterColor(CarbonFilterStatus);
            
            string resource;

            if(IsEnabled == false)
            {
                resource = $"UnitCard_Sky_Filters_Disabled.png";
                SetDisabledImageSize();
            }              
            else if (OperatingMode == OperatingMode.Night)
            {
                // The codes go in the fixed order prefilter, HEPA, carbon; colours A, B and C give
                // "UnitCard_Sky_Filters_ABC_Night.png".
                resource = $"UnitCard_Sky_Filters_{prefilter}{filterHEPA}{filterCarbon}_Night.png";
                ResetImageSize();
            }
            else
            {
                // The name matches the Night branch without the "_Night" suffix.
                resource = $"UnitCard_Sky_Filters_{prefilter}{filterHEPA}{filterCarbon}.png";
                ResetImageSize();
            }

            return resource;
        }
    }
}
