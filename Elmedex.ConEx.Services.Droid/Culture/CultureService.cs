/*
 * Android side of the culture service. It reads the device locale from the app's resource
 * configuration and splits it into language and country for the base class. It offers every
 * culture .NET knows as a candidate. It applies a chosen culture to the current thread and to the
 * defaults for threads created later. The constructor only passes the preference and
 * supported-culture services on to the base class.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Android.App;
using Android.OS;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.ConEx.Services.Droid.Culture
{
	/// <summary>
	/// Handles culture related functionality allowing for the replacing of the device's culture.
	/// </summary>
	public class CultureService : BaseCultureService
	{
		public CultureService(IUserPreferenceService preferenceService,
						      ISupportedCultureService supportedCultureService)
			: base(preferenceService, supportedCultureService)
		{
			
		}

		#region Override Methods
		
		public override string GetDeviceLanguage()
		{
			return GetDeviceLocale().LanguageCode;
		}

		public override string GetDeviceCountry()
		{
			return GetDeviceLocale().CountryCode;
		}
        
		public override Domain.Models.Culture.Locale GetDeviceLocale()
		{
			Java.Util.Locale currentLocale;
			
			// API level 24 replaced the single Configuration.Locale with a LocaleList, and its
			// first entry is the user's top-priority locale.
			if ((int)Build.VERSION.SdkInt >= 24)
			{
				currentLocale = Application.Context.Resources.Configuration.Locales.Get(0);
			}
			else
			{
				currentLocale = Application.Context.Resources.Configuration.Locale;
			}

            // Fix Android's country code formatting for Indonesian users
            Domain.Models.Culture.Locale locale;
            // Java's Locale reports Indonesian under the legacy language code "in", so only the
            // exact pair "in"/"ID" is mapped to "id"/"ID". Every other language and country pair
            // passes through unchanged.
            if (currentLocale.Language == "in" && currentLocale.Country == "ID")
                locale = new Domain.Models.Culture.Locale("id", "ID");
            else
                locale = new Domain.Models.Culture.Locale(currentLocale.Language, currentLocale.Country);

            return locale;
		}
		
		protected override IEnumerable<CultureInfo> GetAllValidCultures()
		{
			return CultureInfo.GetCultures(CultureTypes.AllCultures);
		}
		
		protected override void SetThreadCultureInfo(CultureInfo cultureInfo)
		{
			Thread.CurrentThread.CurrentCulture = cultureInfo;
			Thread.CurrentThread.CurrentUICulture = cultureInfo;

			// The CultureInfo statics are set as well as the thread properties, and the
			// DefaultThread values mean threads started later begin with the same culture instead
			// of the device one.
			CultureInfo.CurrentCulture = cultureInfo;
			CultureInfo.CurrentUICulture = cultureInfo;
			CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
			CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;
		}
		
		#endregion
	}
}
