/*
 * Turns an OperatingMode into either a localized label or a scrubber image file name, chosen by
 * the converter parameter. Convert records the parameter in _key and then calls Translate, which
 * reads _key to choose between GetScrubberImage and GetString. Conversion is one-way only.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Domain.Internationalization;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Globalization;
using System.Text;
using Xamarin.Forms;

namespace Elmedex.Atmo.Internationalization.Translators
{
    public class OperatingModeTranslator : ITranslator<OperatingMode>, IValueConverter
	{
        internal const string ScrubberImage = "scrubber-image";

        /// <summary>
        /// Set only by Convert; since Instance is shared, the key left by the latest Convert call
        /// also decides what later direct Translate calls return.
        /// </summary>
        private string _key;

		public static OperatingModeTranslator Instance { get; private set; }
		public static IReplicatedContentService ReplicatedContentService { get; set; }

		static OperatingModeTranslator()
		{
			Instance = new OperatingModeTranslator();
		}

		public string Translate(OperatingMode operatingMode)
		{
		    if (_key == ScrubberImage)
		    {
		        return GetScrubberImage(operatingMode);
		    }
		    return GetString(operatingMode);
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!(value is OperatingMode))
			{
				return value;
			}

            // A parameter that is null or not a string clears the key, so the text label is used.
            _key = parameter as string;

			return Translate((OperatingMode)value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		private string GetString(OperatingMode operatingMode)
		{
			switch (operatingMode)
			{
				case OperatingMode.Standby:
				{
					return ReplicatedContentService.GetString("Label_OperatingMode_Standby");
				}
				case OperatingMode.Manual:
				{
					return ReplicatedContentService.GetString("Label_OperatingMode_Manual");
				}
				case OperatingMode.Night:
				{
					return ReplicatedContentService.GetString("Label_OperatingMode_Night");
				}
				case OperatingMode.Auto:
				{
					return ReplicatedContentService.GetString("Label_OperatingMode_Auto");
				}
				case OperatingMode.Turbo:
				{
					return ReplicatedContentService.GetString("Label_OperatingMode_Turbo");
                }
				default:
				{
					// Modes outside the five listed get the error label.
					return ReplicatedContentService.GetString("Label_OperatingMode_Error");
				}
			}
		}

		private string GetScrubberImage(OperatingMode operatingMode)
		{
			switch (operatingMode)
			{
				case OperatingMode.Auto:
				{
					return "Scrubber_Auto.png";
				}
				case OperatingMode.Night:
				{
					return "Scrubber_Night.png";
				}
				case OperatingMode.Turbo:
				{
					return "Scrubber_Turbo.png";
				}
                // Standby, Manual and any other mode have no scrubber image and yield null.
                default:
                {
                    return null;
                }
			}
		}
	}
}
