/*
 * Image that shows the combined state of the prefilter, HEPA and carbon filters, and exposes the
 * same state as an accessibility description. All four bindable properties share one change
 * callback. That callback rebuilds the picture through FiltersImageHelper.FromStatuses and
 * rebuilds the description from a localized format string. The content service is resolved in the
 * constructor, before the first build, because the description needs it.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Internationalization.Translators;
using Elmedex.ConEx.Domain.Internationalization;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Views;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class FiltersImage : Image
    {
        /// <summary>
        /// Prefilter defaults to Good, while the HEPA and carbon statuses default to Unknown.
        /// </summary>
        public static readonly BindableProperty PrefilterStatusProperty = BindableProperty.Create(
            propertyName: nameof(PrefilterStatus),
            returnType: typeof(PrefilterStatus),
            declaringType: typeof(FiltersImage),
            defaultValue: PrefilterStatus.Good,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnFilterStatusChanged);

        public PrefilterStatus PrefilterStatus
        {
            get { return (PrefilterStatus)GetValue(PrefilterStatusProperty); }
            set { SetValue(PrefilterStatusProperty, value); }
        }

        public static readonly BindableProperty HepaFilterStatusProperty = BindableProperty.Create(
            propertyName: nameof(HepaFilterStatus),
            returnType: typeof(FilterStatus),
            declaringType: typeof(FiltersImage),
            defaultValue: FilterStatus.Unknown,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnFilterStatusChanged);

        public FilterStatus HepaFilterStatus
        {
            get { return (FilterStatus)GetValue(HepaFilterStatusProperty); }
            set { SetValue(HepaFilterStatusProperty, value); }
        }

        public static readonly BindableProperty CarbonFilterStatusProperty = BindableProperty.Create(
            propertyName: nameof(CarbonFilterStatus),
            returnType: typeof(FilterStatus),
            declaringType: typeof(FiltersImage),
            defaultValue: FilterStatus.Unknown,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnFilterStatusChanged);

        public FilterStatus CarbonFilterStatus
        {
            get { return (FilterStatus)GetValue(CarbonFilterStatusProperty); }
            set { SetValue(CarbonFilterStatusProperty, value); }
        }

        /// <summary>
        /// Passed only to the image helper and never shown in the accessibility description; it
        /// defaults to 'U'.
        /// </summary>
        public static readonly BindableProperty UninstalledCharacterProperty = BindableProperty.Create(
            propertyName: nameof(UninstalledCharacter),
            returnType: typeof(char),
            declaringType: typeof(FiltersImage),
            defaultValue: 'U',
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnFilterStatusChanged);

        public char UninstalledCharacter
        {
            get { return (char)GetValue(UninstalledCharacterProperty); }
            set { SetValue(UninstalledCharacterProperty, value); }
        }

        private readonly IReplicatedContentService _contentService;

        public FiltersImage()
        {
            // Application.Current must be the App type, or this cast throws before any image is
            // built.
            _contentService = ((App)Application.Current).Resolve<IReplicatedContentService>();

            // The image and description are built once from the default values here, because
            // defaults do not raise the change callback.
            SetSource();
            SetAccessibility();
        }

        private static void OnFilterStatusChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Bindables that are not a FiltersImage are ignored.
            var source = bindable as FiltersImage;

            if (source == null)
            {
                return;
            }

            source.SetSource();
            source.SetAccessibility();
        }


        private void SetSource()
        {
            Source = FiltersImageHelper.FromStatuses(PrefilterStatus, HepaFilterStatus, CarbonFilterStatus, UninstalledCharacter);
        }

        private void SetAccessibility()
        {
            // The translated statuses are passed in prefilter, HEPA, carbon order, so the
            // localized format's placeholders {0}, {1} and {2} must follow that order.
            var description = string.Format(_contentService.GetString("Accessibility_Label_UnitCard_FilterStatus_Format"),
                                            PrefilterStatus.ToString(FilterStatusTranslator.Instance),
                                            HepaFilterStatus.ToString(FilterStatusTranslator.Instance),
                                            CarbonFilterStatus.ToString(FilterStatusTranslator.Instance));

            // The text is stored on the Accessibility.ContentDescriptionProperty attached property
            // and rebuilt on every status change.
            SetValue(Accessibility.ContentDescriptionProperty, description);
        }
    }
}
