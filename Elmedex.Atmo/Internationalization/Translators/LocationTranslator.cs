/*
 * Turns a room Location into its localized label, either through a direct Translate call or as a
 * one-way Xamarin.Forms value converter through Convert.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Domain.Internationalization;
using Xamarin.Forms;
using Elmedex.ConEx.Services.Persistence;
using System;
using System.Globalization;
using System.Text;

namespace Elmedex.Atmo.Internationalization.Translators
{
	public class LocationTranslator : ITranslator<Location>, IValueConverter
	{
        public static LocationTranslator Instance { get; private set; }
        public static IReplicatedContentService ReplicatedContentService { get; set; }

		static LocationTranslator()
		{
            Instance = new LocationTranslator();
		}

        public string Translate(Location location)
		{
			switch (location)
			{
				// Labels come from the static ReplicatedContentService; while it is unset, every
				// case returns null.
				case Location.Bedroom:
					return ReplicatedContentService?.GetString("Label_Location_Bedroom");
				case Location.DiningRoom:
					return ReplicatedContentService?.GetString("Label_Location_DiningRoom");
				case Location.Kitchen:
					return ReplicatedContentService?.GetString("Label_Location_Kitchen");
				case Location.LivingRoom:
					return ReplicatedContentService?.GetString("Label_Location_LivingRoom");
				case Location.Office:
					return ReplicatedContentService?.GetString("Label_Location_Office");
				// Any location not listed, including values outside the enum, shows the Other
				// label.
				default:
					return ReplicatedContentService?.GetString("Label_Location_Other");
			}
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Values that are not a Location, null included, pass through unchanged so the binding
			// shows them as they are.
			if (!(value is Location))
			{
				return value;
			}

			return Translate((Location)value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
