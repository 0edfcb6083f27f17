/*
 * A XAML markup extension that looks up the Text key in a static ReplicatedContentService and can
 * pass the result through a converter. The culture given to the converter is static. It is seeded
 * from the default UI culture when the type is first used and replaced whenever a
 * CurrentCultureChanged message from ICultureService arrives. Values are resolved once, when XAML
 * calls ProvideValue, so a later culture change reaches only values provided afterwards.
 */
using System;
using System.Globalization;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Messaging;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.ConEx.Services.Internationalization
{
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension, ITranslateExtension
    {
        static CultureInfo _cultureInfo;
        /// <summary>
        /// Object used as the subscriber identity for the culture-change subscription, held in a
        /// static field.
        /// </summary>
        static object _cultureChangeListener;

        public static IReplicatedContentService ReplicatedContentService { get; set; }

        public static void SetDefaultResource()
        {
        }

        static TranslateExtension()
        {
            _cultureChangeListener = new object();
            // DefaultThreadCurrentUICulture is null if it was never set; in that case converters
            // receive a null culture until the first change message.
            _cultureInfo = CultureInfo.DefaultThreadCurrentUICulture;
            SafeMessagingCenter.Subscribe<ICultureService, CultureInfo>(_cultureChangeListener, "CurrentCultureChanged", CurrentCultureChanged, null);
        }

        public string Text { get; set; }
        public string Resource { get; set; }
        public IValueConverter Converter { get; set; }
        public string ConverterParameter { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // Returns an empty string rather than null when there is no key or no content service
            // yet, so the target shows blank text.
            if (Text == null || ReplicatedContentService == null)
            {
                return "";
            }

            var currentValue = ReplicatedContentService.GetString(Text);

            if (Converter != null)
            {
                // The cast requires the converter to return a string or null; any other type
                // throws InvalidCastException.
                currentValue = (string)ApplyConverter(currentValue, Converter, ConverterParameter);
            }

            return currentValue;
        }

        private object ApplyConverter(object value, IValueConverter converter, string converterParamter)
        {
            // targetType is the runtime type of the value, and it is null when the looked-up
            // string is null.
            return converter.Convert(value, value?.GetType(), converterParamter, _cultureInfo);
        }

        static void CurrentCultureChanged(ICultureService cultureService, CultureInfo cultureInfo)
        {
            _cultureInfo = cultureInfo;
        }
    }
}
