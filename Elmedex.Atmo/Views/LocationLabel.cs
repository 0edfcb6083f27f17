/*
 * Label whose screen-reader description is rebuilt from localised strings and its own text
 * whenever Text changes. The content service is resolved from the running App, so
 * Application.Current must be that App type when a label is created.
 */
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Views;
using System.Text;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class LocationLabel : Label
    {
        private readonly IReplicatedContentService _contentService;

        public LocationLabel()
        {
            _contentService = ((App)Application.Current).Resolve<IReplicatedContentService>();
            SetAccessibility();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(Text))
            {
                SetAccessibility();
            }
        }

        private void SetAccessibility()
        {
            // The description joins four parts with ", ": unit location label, image trait, the
            // text, button trait. While Text is null the third part appends nothing, leaving two
            // adjacent separators.
            var builder = new StringBuilder();
            builder.Append(_contentService.GetString("Accessibility_Label_UnitCard_UnitLocation")).Append(", ");
            builder.Append(_contentService.GetString("Accessibility_Trait_Image")).Append(", ");
            builder.Append(Text).Append(", ");
            builder.Append(_contentService.GetString("Accessibility_Trait_Button"));

            SetValue(Accessibility.ContentDescriptionProperty, builder.ToString());
        }
    }
}
