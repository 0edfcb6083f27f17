/*
 * Builds a formatted string from a format text with a "{0}" placeholder, giving the inserted value
 * its own style while the surrounding text stays plain. A change to any of the three bindable
 * properties (format, value, value style) rebuilds the whole span list from scratch. Because of
 * that, spans never pile up across updates.
 */
using System;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
   public class StyledFormattedString : FormattedString
    {
        /// <summary>
        /// A null or empty format produces no spans at all.
        /// </summary>
        public static readonly BindableProperty StringFormatProperty = BindableProperty.Create(
                                                                                                "StringFormat",
                                                                                                typeof(string),
                                                                                                typeof(StyledFormattedString),
                                                                                                null,
                                                                                                BindingMode.TwoWay,
                                                                                                propertyChanged: OnBindablePropertyChanged);

        public string StringFormat
        {
            get => (string)GetValue(StringFormatProperty);
            set => SetValue(StringFormatProperty, value);
        }

        /// <summary>
        /// Inserted at each "{0}". When it is null, the format is shown as literal text with the
        /// placeholder included.
        /// </summary>
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(
                                                                                        "Value",
                                                                                        typeof(object),
                                                                                        typeof(StyledFormattedString),
                                                                                        null,
                                                                                        BindingMode.TwoWay,
                                                                                        propertyChanged: OnBindablePropertyChanged);

        public object Value
        {
            get => GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        /// <summary>
        /// Applied only to spans that carry Value; text spans keep their default style.
        /// </summary>
        public static readonly BindableProperty ValueStyleProperty = BindableProperty.Create(
                                                                                                "ValueStyle",
                                                                                                typeof(Style),
                                                                                                typeof(StyledFormattedString),
                                                                                                null,
                                                                                                BindingMode.TwoWay,
                                                                                                propertyChanged: OnBindablePropertyChanged);

        public Style ValueStyle
        {
            get => (Style)GetValue(ValueStyleProperty);
            set => SetValue(ValueStyleProperty, value);
        }

        /// <summary>
        /// Fired when a bindable property is changed.
        /// </summary>
        /// <param name="bindable">Reference to calling control.</param>
        /// <param name="oldValue">Property old value.</param>
        /// <param name="newValue">Property new value.</param>
        private static void OnBindablePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The callback is static and shared by all three properties, and any change triggers a
            // full rebuild.
            if(!(bindable is StyledFormattedString stringFormat))
            { 
                return; 
            }

            // Update style spans
            stringFormat.UpdateSpans();
        }

        private void UpdateSpans()
        {
            // Cleared first so each rebuild starts from an empty list, including when it then
            // returns early.
            Spans.Clear();
            
            if (string.IsNullOrEmpty(StringFormat))
            {
                return;
            }

            // With no placeholder, or no value to insert, the whole format becomes one unstyled
            // span.
            if (!StringFormat.Contains("{0}") || Value == null)
            {
                Spans.Add(new Span
                {
                    Text = StringFormat
                });

                return;
            }

            // Splitting drops the placeholders, so StartsWith and EndsWith below must decide
            // whether a value goes before the first section or after the last. Example: "Hello
            // {0}!" splits into "Hello " and "!".
            var sections = StringFormat.Split(new string[] { "{0}" }, StringSplitOptions.RemoveEmptyEntries);

            // Happens when nothing but placeholders remains, such as a format of exactly "{0}";
            // the value is then shown once.
            if (sections.Length == 0)
            {
                Spans.Add(new Span
                {
                    Text = Value?.ToString(),
                    Style = ValueStyle
                });

                return;
            }

            // Traced for "Hello {0}!": at i=0 it adds "Hello " and then the value, since this is
            // not the last section. At i=1 it adds "!" and nothing after, since the format does
            // not end in "{0}". For "{0} items" the single section gets the value before it and
            // nothing after.
            for(int i = 0; i < sections.Length; i ++)
            {
                if (i == 0 && StringFormat.StartsWith("{0}", StringComparison.OrdinalIgnoreCase))
                {
                    Spans.Add(new Span
                    {
                        Text = Value?.ToString(),
                        Style = ValueStyle
                    });
                }

                Spans.Add(new Span
                {
                    Text = sections[i]
                });

                // A value follows every section except the last, and follows the last one only
                // when the format ends with the placeholder.
                if (i != sections.Length - 1 || StringFormat.EndsWith("{0}", StringComparison.OrdinalIgnoreCase))
                {
                    Spans.Add(new Span
                    {
                        Text = Value?.ToString(),
                        Style = ValueStyle
                    });
                }
            }
        }
    }
}
