/*
 * Gives the localized label for a PollenQuality level, either through a direct Translate call or
 * as a one-way Xamarin.Forms converter, with a dash standing for anything it cannot name.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Domain.Internationalization;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;
using System;
using System.Globalization;
using System.Text;

namespace Elmedex.Atmo.Internationalization.Translators
{
	public class PollenQualityTranslator : ITranslator<PollenQuality>, IValueConverter
	{
		public static PollenQualityTranslator Instance { get; private set; }
		public static IReplicatedContentService ReplicatedContentService { get; set; }

		static PollenQualityTranslator()
		{
			Instance = new PollenQualityTranslator();
		}

		public string Translate(PollenQuality pollenQuality)
		{
			switch (pollenQuality)
			{
				// While ReplicatedContentService is unset, the named levels return null, whereas
				// an unknown value still returns the dash.
				case PollenQuality.VeryHigh:
					return ReplicatedContentService?.GetString("Label_PollenQuality_VeryHigh");
				case PollenQuality.High:
					return ReplicatedContentService?.GetString("Label_PollenQuality_High");
				case PollenQuality.Moderate:
					return ReplicatedContentService?.GetString("Label_PollenQuality_Moderate");
				case PollenQuality.Low:
					return ReplicatedContentService?.GetString("Label_PollenQuality_Low");
				case PollenQuality.VeryLow:
					return ReplicatedContentService?.GetString("Label_PollenQuality_VeryLow");
				case PollenQuality.None:
					return ReplicatedContentService?.GetString("Label_PollenQuality_None");
				default:
					return "-";
			}
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Unlike the other converters beside it, a value of another type or null becomes a
			// dash instead of passing through.
			if (!(value is PollenQuality))
			{
				return "-";
			}

			return Translate((PollenQuality)value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
