/*
 * Turns pollutant concentration units, or a value together with its unit, into display text for
 * Xamarin.Forms bindings. Convert sends a string to TranslateConcentrationUnits and a
 * ValueWithUnit to TranslateConcentration. The ppb and ppm units become their localized labels as
 * plain text. Any other unit takes the localized Label_Units text and runs it through
 * GetSymbolHtml, which wraps it in HTML with the trailing non-letter part raised as superscript.
 * The static ReplicatedContentService must be set before any translation, because these methods
 * call it without a null check.
 */
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Elmedex.Atmo.Services.Abstract;
using Elmedex.Atmo.Domain.Models.AirQuality.Outdoor;

namespace Elmedex.Atmo.Internationalization.Translators
{
	public class ConcentrationUnitsTranslator : IValueConverter
	{
		public static ConcentrationUnitsTranslator Instance { get; private set; }
		/// <summary>
		/// The whole string must match: a run of Latin letters, lowercase Greek α–ω or slashes is
		/// captured as 'symbols', and an optional following run of non-letter characters is
		/// captured as 'superscript'.
		/// </summary>
		const string SubscriptSymbolPattern = @"^((?<symbols>[a-zA-Zα-ω/]+)(?<superscript>[^a-zA-Z]+)*)+$";

		public static IReplicatedContentService ReplicatedContentService { get; set; }

		static ConcentrationUnitsTranslator()
		{
			Instance = new ConcentrationUnitsTranslator();
		}
        public string TranslateConcentrationUnits(string units)
        {
            switch (units?.ToLowerInvariant())
            {
                case "ppb":
                    return ReplicatedContentService.GetString("Label_PPB_Units");
                case "ppm":
                    return ReplicatedContentService.GetString("Label_PPM_Units");
                case "ug/m3":
                default:
                    return GetSymbolHtml(ReplicatedContentService.GetString("Label_Units"));
            }
        }

	    public string TranslateConcentration(ValueWithUnit concentration)
	    {
	        var value = concentration.Value;

	        // Units are compared case-insensitively, so PPB and ppb match alike; a null unit falls
	        // through to the default label.
	        switch (concentration.Unit?.ToLowerInvariant())
	        {
	            case "ppb":
	                // The int cast drops any fraction, so a value of 12.9 with unit ppb gives "12
	                // " followed by the ppb label.
	                return ((int)value) + " " + ReplicatedContentService.GetString("Label_PPB_Units");
	            case "ppm":
	                return ((int)value) + " " + ReplicatedContentService.GetString("Label_PPM_Units");
	            case "ug/m3":
	            default:
	                return GetSymbolHtml(ReplicatedContentService.GetString("Label_Units"), (int)value);
	        }
	    }

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
		    if (value is string)
		    {
		        return TranslateConcentrationUnits((string) value);
		    }

		    if (value is ValueWithUnit)
		    {
		        return TranslateConcentration((ValueWithUnit)value);
		    }

            // Null and any type other than string or ValueWithUnit show as a dash.
            return "-";
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		private string GetSymbolHtml(string symbol, int? value = null)
		{
			var regExp = new Regex(SubscriptSymbolPattern);
			// A null or non-matching label is returned unchanged, with null turned into an empty
			// string; in that case the number passed in is not added.
			if (symbol == null || !regExp.IsMatch(symbol))
				return symbol ?? "";

			var htmlBuilder = new StringBuilder("<html>");

		    if (value != null)
		    {
		        htmlBuilder.Append(value).Append(" ");
		    }

		    // The pattern is anchored to the whole string, so there is a single match; a label of
		    // ug/m3 with value 12 builds <html>12 ug/m<sup>3</sup></html>.
		    var matches = regExp.Matches(symbol);

			foreach (Match match in matches)
			{
				htmlBuilder.Append(match.Groups["symbols"].Value);
				var superscript = match.Groups["superscript"].Value;
				if (string.IsNullOrEmpty(superscript) == false)
				{
					htmlBuilder.Append("<sup>").Append(superscript).Append("</sup>");
				}
			}
			htmlBuilder.Append("</html>");

            // On Android the HTML goes through the platform IHTMLSubscriptService to become the
            // returned string; other platforms get the HTML text itself.
            if (Device.RuntimePlatform == Device.Android)
                return DependencyService.Get<IHTMLSubscriptService>().HTMLToString(htmlBuilder.ToString());

            return htmlBuilder.ToString();
		}
	}
}
