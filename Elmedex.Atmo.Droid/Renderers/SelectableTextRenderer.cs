/*
 * Makes an Entry of type SelectableText hold on to its text on Android. The renderer remembers the
 * element's text when an element is attached. After each Text property change it writes that
 * remembered text back into the native control, so edits are undone.
 */
using Elmedex.Atmo.Views;
using Android.Content;
using Android.Views.InputMethods;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using PropertyChangingEventArgs = Xamarin.Forms.PropertyChangingEventArgs;

[assembly: ExportRenderer(typeof(SelectableText), typeof(Elmedex.Atmo.Droid.Renderers.SelectableTextRenderer))]
namespace Elmedex.Atmo.Droid.Renderers
{
    public class SelectableTextRenderer : EntryRenderer
    {
        private string _originalText;

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                _originalText = e.NewElement.Text;
            }
        }

        private void PreventTextEditing()
        {
            // When nothing was remembered (null or empty), the control's current text becomes the
            // value to keep instead of being overwritten.
            if (string.IsNullOrEmpty(_originalText))
            {
                _originalText = Control.Text;
                return;
            }
            Control.Text = _originalText;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Entry.TextProperty.PropertyName)
            {
                PreventTextEditing();
            }
        }

        private void OnPropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            if (e.PropertyName == VisualElement.IsFocusedProperty.PropertyName)
            {
                // Hides the soft keyboard when the focus property is about to change.
                var inputManager = Context.GetSystemService(Context.InputMethodService) as InputMethodManager;
                inputManager.HideSoftInputFromWindow(Control.WindowToken, HideSoftInputFlags.None);
            }
        }
    }
}
