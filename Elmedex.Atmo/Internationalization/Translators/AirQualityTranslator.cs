using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Domain.Internationalization;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;
using System;
using System.Globalization;

namespace Elmedex.Atmo.Internationalization.Translators
{
    /// <summary>
    /// Translator for the AirQuality enum
    /// </summary>
    public class AirQualityTranslator : ITranslator<AirQuality>, IValueConverter
	{
		/// <summary>
		/// The singleton instance.
		/// </summary>
		public static AirQualityTranslator Instance { get; private set; }

		/// <summary>
		/// Replicated content service used to retreive localized strings.
		/// </summary>
		public static IReplicatedContentService ReplicatedContentService { get; set; }

		/// <summary>
		/// Initializes static members of the <see cref="T:Elmedex.Atmo.Internationalization.Translators.AirQualityTranslator"/> class.
		/// </summary>
		static AirQualityTranslator()
		{
			Instance = new AirQualityTranslator();
		}

		/// <summary>
		/// Takes an air quality enum and returns its localized value.
		/// </summary>
		/// <returns>The localized air quality.</returns>
		/// <param name="airQuality">AirQuality.</param>
		public string Translate(AirQuality airQuality)
		{
			switch (airQuality)
			{
				case AirQuality.Excellent:
					return ReplicatedContentService?.GetString("Label_AirQuality_Excellent");
				case AirQuality.Fair:
					return ReplicatedContentService?.GetString("Label_AirQuality_Fair");
				case AirQuality.Moderate:
					return ReplicatedContentService?.GetString("Label_AirQuality_Moderate");
				case AirQuality.Low:
					return ReplicatedContentService?.GetString("Label_AirQuality_Low");
				case AirQuality.Poor:
					return ReplicatedContentService?.GetString("Label_AirQuality_Poor");
				default:
					return ReplicatedContentService?.GetString("Label_AirQuality_Fair");
			}
		}

		/// <summary>
		/// The implementation of IValueConverter, calls the Translate method.
		/// </summary>
		/// <returns>The translation of the AirQuality input.</returns>
		/// <param name="value">The value supplied to the converter.</param>
		/// <param name="targetType">Target type.</param>
		/// <param name="parameter">Parameter.</param>
		/// <param name="culture">Culture.</param>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!(value is AirQuality airQuality))
			{
				return value;
			}

			return Translate(airQuality);
		}

		/// <summary>
		/// Not implemented.
		/// </summary>
		/// <returns>Not implemented.</returns>
		/// <param name="value">Not implemented.</param>
		/// <param name="targetType">Not implemented.</param>
		/// <param name="parameter">Not implemented</param>
		/// <param name="culture">Not implemented.</param>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
