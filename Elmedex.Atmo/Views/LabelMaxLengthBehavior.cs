/*
 * Shortens a label's text on every change: once attached, text longer than MaxLength is cut to
 * MaxLength characters plus "...".
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class LabelMaxLengthBehavior : Behavior<Label>
    {
        private Label _label;
        public int MaxLength { get; set; }

        protected override void OnAttachedTo(Label bindable)
        {
            base.OnAttachedTo(bindable);

            _label = bindable;
            _label.PropertyChanged += Label_PropertyChanged;
        }

        protected override void OnDetachingFrom(Label bindable)
        {
            base.OnDetachingFrom(bindable);

            _label.PropertyChanged -= Label_PropertyChanged;
            _label = null;
        }

        private void Label_PropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Label.TextProperty.PropertyName)
            {
                // A null label or null text makes the comparison false, so nothing changes.
                if (_label?.Text?.Length > MaxLength)
                {
                    // With MaxLength 5, "Hello world" becomes "Hello...", which is eight
                    // characters. This assignment raises the handler again.
                    _label.Text =
                        _label.Text.Substring(0, MaxLength) + "...";
                }
            }
        }
    }
}
