/*
 * Caps an entry's text at MaxLength. Once attached, every Text change that makes the text longer
 * is cut back to its first MaxLength characters, with no suffix.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class MaxLengthBehavior : Behavior<Entry>
    {
        private Entry _entry;
        public int MaxLength { get; set; }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);

            _entry = bindable;
            _entry.PropertyChanged += Entry_PropertyChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            base.OnDetachingFrom(bindable);

            _entry.PropertyChanged -= Entry_PropertyChanged;
            _entry = null;
        }

        private void Entry_PropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Entry.TextProperty.PropertyName)
            {
                // A null entry or null text makes the comparison false, so the text is left alone.
                if (_entry?.Text?.Length > MaxLength)
                {
                    // With MaxLength 3, typing "abcd" resets Text to "abc". That raises this
                    // handler again, which then stops because the length now equals MaxLength.
                    _entry.Text =
                        _entry.Text.Substring(0, MaxLength);
                }
            }
        }
    }
}
