/*
 * Turns a PollutantType into display text for Xamarin.Forms bindings, looking up every localized
 * string through the static ReplicatedContentService. Convert is the binding entry point: it
 * stores the converter parameter in the instance field _key and then calls Translate, which picks
 * one of the private Get methods by that key. Symbol strings are rebuilt as HTML with the
 * non-letter part after each letter run wrapped in <sub>, except for PollutantType.co, and on
 * Android that HTML is passed through IHTMLSubscriptService before being returned. Because _key
 * lives on the instance and Instance is shared, a direct Translate call reuses whatever key the
 * last Convert call on that instance set.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.ConEx.Domain.Internationalization;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.Internationalization.Translators
{
    /// <summary>
    /// Serves both as an ITranslator for code and as an IValueConverter for XAML; the public
    /// constructor lets XAML create separate instances, each with its own _key, alongside the
    /// static Instance.
    /// </summary>
    public class PollutantTypeTranslator : ITranslator<PollutantType>, IValueConverter
    {
        /// <summary>
        /// Keys accepted as the converter parameter; any other value, including null, falls through
        /// to the combined symbol-and-name output.
        /// </summary>
        internal const string Symbol = "symbol";
        internal const string Name = "name";
        internal const string Effects = "effects";
        internal const string Sources = "sources";
        internal const string SourcesHeadline = "sources-headline";
        internal const string Scale = "scale";
        internal const string ScalePPB = "scale-ppb";

        /// <summary>
        /// Written by Convert on every call and read by Translate; it is never reset, so it carries
        /// over between calls on the same instance.
        /// </summary>
        private string _key;
        /// <summary>
        /// Anchored pattern: one or more runs of ASCII letters, each optionally followed by
        /// non-letter characters. For "AB12" the letters "AB" land in symbols and "12" in
        /// subscript; a string with no letters, such as an empty one, does not match.
        /// </summary>
        private const string SubscriptSymbolPattern = @"^((?<symbols>[a-zA-Z]+)(?<subscript>[^a-zA-Z]+)*)+$";

        public static PollutantTypeTranslator Instance { get; private set; }
        /// <summary>
        /// Has to be assigned before use; GetSymbol, GetName, GetScale, GetEffects and GetSources
        /// return null while it is unset.
        /// </summary>
        public static IReplicatedContentService ReplicatedContentService { get; set; }

        static PollutantTypeTranslator()
        {
            Instance = new PollutantTypeTranslator();
        }

        public PollutantTypeTranslator()
        {
        }

        public string Translate(PollutantType pollutantType)
        {
            // Dispatches on the key left by the last Convert call rather than on an argument, so
            // set _key through Convert first.
            switch (_key)
            {
                case Symbol:
                    return GetSymbolHtml(pollutantType);
                case Name:
                    return GetName(pollutantType);
                case Effects:
                    return GetEffects(pollutantType);
                case Sources:
                    return GetSources(pollutantType);
                case SourcesHeadline:
                    return GetSourcesHeadline(pollutantType);
                case Scale:
                    return GetScale(pollutantType);
                case ScalePPB:
                    return GetScalePPB(pollutantType);
                // A null or unrecognised key, for example a binding with no ConverterParameter,
                // produces symbol plus name.
                default:
                    return GetSymbolAndNameHtml(pollutantType);
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Values that are not a PollutantType, including null, yield the localized
            // not-available label instead of going through Translate.
            if (!(value is PollutantType))
            {
                return ReplicatedContentService.GetString("Label_Data_NA");
            }

            // A parameter that is not a string becomes null here, which Translate handles as the
            // default case.
            _key = parameter as string;

            return Translate((PollutantType)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Bindings that use this converter must be one-way; writing a value back throws.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Maps each of the six listed pollutants to its symbol label; any other enum value gives
        /// an empty string, which does not match SubscriptSymbolPattern.
        /// </summary>
        private string GetSymbol(PollutantType pollutantType)
        {
            switch (pollutantType)
            {
                case PollutantType.pm25:
                    return ReplicatedContentService?.GetString("Label_Pollutant_PM25");
                case PollutantType.pm10:
                    return ReplicatedContentService?.GetString("Label_Pollutant_PM10");
                case PollutantType.o3:
                    return ReplicatedContentService?.GetString("Label_Pollutant_O3");
                case PollutantType.so2:
                    return ReplicatedContentService?.GetString("Label_Pollutant_SO2");
                case PollutantType.no2:
                    return ReplicatedContentService?.GetString("Label_Pollutant_NO2");
                case PollutantType.co:
                    return ReplicatedContentService?.GetString("Label_Pollutant_CO");
                default:
                    return string.Empty;
            }
        }

        private string GetName(PollutantType pollutantType)
        {
            switch (pollutantType)
            {
                case PollutantType.pm25:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Description_PM25");
                case PollutantType.pm10:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Description_PM10");
                case PollutantType.o3:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Description_O3");
                case PollutantType.so2:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Description_SO2");
                case PollutantType.no2:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Description_NO2");
                case PollutantType.co:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Description_CO");
                default:
                    return string.Empty;
            }
        }

        private string GetScale(PollutantType pollutantType)
        {
            switch (pollutantType)
            {
                case PollutantType.pm25:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Scale_PM25");
                case PollutantType.pm10:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Scale_PM10");
                case PollutantType.o3:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Scale_O3");
                case PollutantType.so2:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Scale_SO2");
                case PollutantType.no2:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Scale_NO2");
                case PollutantType.co:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Scale_CO");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Only PollutantType.co has its own ppb scale label; every other pollutant returns the
        /// same text as the Scale key.
        /// </summary>
        private string GetScalePPB(PollutantType pollutantType)
        {
            if (pollutantType == PollutantType.co)
            {
                return ReplicatedContentService?.GetString("Label_Pollutant_Scale_CO_ppb");
            }

            return GetScale(pollutantType);
        }

        /// <summary>
        /// Returns the symbol as it is when it is null, does not match the pattern, or belongs to
        /// PollutantType.co; otherwise it wraps the symbol in &lt;html&gt; with each subscript in
        /// &lt;sub&gt;, so "AB12" becomes "&lt;html&gt;AB&lt;sub&gt;12&lt;/sub&gt;&lt;/html&gt;".
        /// </summary>
        private string GetSymbolHtml(PollutantType pollutantType)
        {
            var symbol = GetSymbol(pollutantType);

            var regex = new Regex(SubscriptSymbolPattern);
            if (symbol == null || !regex.IsMatch(symbol) || pollutantType == PollutantType.co)
            {
                return symbol ?? "";
            }

            var sb = new StringBuilder("<html>");
            // The pattern is anchored at both ends, so this loop sees a single match spanning the
            // whole symbol, and each named group's Value holds that group's last capture.
            foreach (Match m in regex.Matches(symbol))
            {
                sb.Append(m.Groups["symbols"].Value);
                var subscript = m.Groups["subscript"].Value;
                if (!string.IsNullOrEmpty(subscript))
                {
                    sb.Append("<sub>").Append(subscript).Append("</sub>");
                }
            }
            sb.Append("</html>");

            // On Android the markup goes to the platform IHTMLSubscriptService resolved through
            // DependencyService, which has to be registered there; other platforms receive the raw
            // HTML string.
            if (Device.RuntimePlatform == Device.Android)
            {
                return DependencyService.Get<IHTMLSubscriptService>().HTMLToString(sb.ToString());
            }

            return sb.ToString();
        }

        private string GetEffects(PollutantType pollutantType)
        {
            switch (pollutantType)
            {
                case PollutantType.pm25:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Effects_PM25");
                case PollutantType.pm10:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Effects_PM10");
                case PollutantType.o3:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Effects_O3");
                case PollutantType.so2:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Effects_SO2");
                case PollutantType.no2:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Effects_NO2");
                case PollutantType.co:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Effects_CO");
                default:
                    return string.Empty;
            }
        }

        private string GetSources(PollutantType pollutantType)
        {
            switch (pollutantType)
            {
                case PollutantType.pm25:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Sources_PM25");
                case PollutantType.pm10:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Sources_PM10");
                case PollutantType.o3:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Sources_O3");
                case PollutantType.so2:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Sources_SO2");
                case PollutantType.no2:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Sources_NO2");
                case PollutantType.co:
                    return ReplicatedContentService?.GetString("Label_Pollutant_Sources_CO");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The template is upper-cased with the invariant culture, and the symbol fills its {0}
        /// placeholder.
        /// </summary>
        private string GetSourcesHeadline(PollutantType pollutantType)
        {
            var template = ReplicatedContentService?.GetString("OAQ_Modal_Label_Pollutant_Sources_Format").ToUpperInvariant();
            var symbol = GetSymbol(pollutantType);

            var regex = new Regex(SubscriptSymbolPattern);
            // For PollutantType.co or a symbol that does not match, the symbol is inserted as
            // plain text, with every '*' replaced by a space and no <html> wrapper.
            if (pollutantType == PollutantType.co || !regex.IsMatch(symbol))
            {
                return string.Format(template, symbol.Replace('*', ' '));
            }

            // Unlike GetSymbolHtml, the <html> wrapper is added after formatting, so it encloses
            // the whole headline and not just the symbol.
            var sb = new StringBuilder();
            foreach (Match m in regex.Matches(symbol))
            {
                sb.Append(m.Groups["symbols"].Value);
                var subscript = m.Groups["subscript"].Value;
                if (!string.IsNullOrEmpty(subscript))
                {
                    sb.Append("<sub>").Append(subscript).Append("</sub>");
                }
            }
            var htmlSymbol = sb.ToString();

            if (Device.RuntimePlatform == Device.Android)
            {
                return DependencyService.Get<IHTMLSubscriptService>().HTMLToString($"<html>{string.Format(template, htmlSymbol)}</html>");
            }

            return $"<html>{string.Format(template, htmlSymbol)}</html>";
        }

        /// <summary>
        /// Default output: the subscripted symbol, a space, then the pollutant name, all inside one
        /// HTML string.
        /// </summary>
        private string GetSymbolAndNameHtml(PollutantType pollutantType)
        {
            var symbol = GetSymbol(pollutantType);
            var name = GetName(pollutantType);
            var regex = new Regex(SubscriptSymbolPattern);
            // Here the last character of the symbol is dropped before the name is appended, and
            // the result is plain text; a five-character symbol contributes its first four
            // characters.
            if (!regex.IsMatch(symbol) || pollutantType == PollutantType.co)
            {
                symbol = symbol.Remove(symbol.Length - 1);
                return symbol + " " + name;
            }

            var sb = new StringBuilder("<html>");
            foreach (Match m in regex.Matches(symbol))
            {
                sb.Append(m.Groups["symbols"].Value);
                var subscript = m.Groups["subscript"].Value;
                if (!string.IsNullOrEmpty(subscript))
                {
                    sb.Append("<sub>").Append(subscript).Append("</sub>");
                }
            }
            // The name sits inside the <html> wrapper, so the Android conversion below covers both
            // parts.
            sb.Append(" ").Append(name).Append("</html>");

            if (Device.RuntimePlatform == Device.Android)
            {
                return DependencyService.Get<IHTMLSubscriptService>().HTMLToString(sb.ToString());
            }

            return sb.ToString();
        }
    }
}
