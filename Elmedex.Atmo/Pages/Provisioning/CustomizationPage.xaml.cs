/*
 * Customization page that waits for a binding context, then on the main thread hooks the name
 * entry to the CustomizationPageModel. It also shows a text notification only while that entry has
 * focus.
 */
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.ConEx.Services.Internationalization;
using Elmedex.ConEx.Services.Views;
using Elmedex.Atmo.Views;
using Xamarin.Forms;

using Elmedex.Atmo.PageModels.Provisioning;
using Elmedex.Atmo.Views.Behaviors;
using Lottie.Forms;

namespace Elmedex.Atmo.Pages.Provisioning
{
    public partial class CustomizationPage : ContentPage
    {
        public CustomizationPage()
        {
            InitializeComponent();

            // The handlers are attached after every binding context change, not once, because they
            // need the page model.
            BindingContextChanged += (_, __) => HackOnAppearing();
        }

        public void HackOnAppearing()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // The cast throws if the binding context is not a CustomizationPageModel.
                var pageModel = (CustomizationPageModel)BindingContext;

                _nameEntry.TextChanged += pageModel.TextChanged;
                _nameEntry.Focused += NameEditorFocusChanged;
                _nameEntry.Unfocused += NameEditorFocusChanged;

                // Calling the model's handler directly with null args lets it process the entry's
                // current text before any typing happens.
                pageModel.TextChanged(_nameEntry, null);
            });
        }
        public void NameEditorFocusChanged(object sender, FocusEventArgs args)
        {
            // The same handler serves Focused and Unfocused, so the notification shows exactly
            // while the entry is focused.
            _textNotification.IsVisible = args.IsFocused;
        }
    }
}
