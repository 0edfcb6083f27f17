/*
 * Wires the name entry to the bound EditNameLocationPageModel each time the page appears: text
 * changes go to the model's TextChanged handler, and focus changes show the notification label
 * only while the entry has focus.
 */
using Xamarin.Forms;
using Elmedex.Atmo.PageModels.Unit.Details;

namespace Elmedex.Atmo.Pages.Unit.Details
{
    public partial class EditNameLocationPage : ContentPage
    {
        public EditNameLocationPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var viewModel = (EditNameLocationPageModel)BindingContext;
            // Removing each handler before adding it keeps repeated appearances from stacking
            // duplicate subscriptions; removing one that is not attached does nothing.
            _nameEntry.TextChanged -= viewModel.TextChanged;
            _nameEntry.Focused -= NameEditorFocusChanged;
            _nameEntry.Unfocused -= NameEditorFocusChanged;
            _nameEntry.TextChanged += viewModel.TextChanged;
            _nameEntry.Focused += NameEditorFocusChanged;
            _nameEntry.Unfocused += NameEditorFocusChanged;
            // make sure we have our validation set properly via a forced validation call
            viewModel.TextChanged(_nameEntry, null);
        }

        public void NameEditorFocusChanged(object sender, Xamarin.Forms.FocusEventArgs args)
        {
            _textNotification.IsVisible = args.IsFocused;
        }
    }
}
