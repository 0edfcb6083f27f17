/*
 * Holds a language code and a country code and renders them as a hyphenated culture name. One
 * constructor splits an existing name such as "en-US". The other takes the two parts separately
 * and normalizes their case.
 */
using System;
namespace Elmedex.ConEx.Domain.Models.Culture
{
	public class Locale
	{
		public string LanguageCode { get; private set; }

		public string CountryCode { get; private set; }

		public string Name => $"{LanguageCode}-{CountryCode}";

		public Locale (string cultureName)
		{
			if (String.IsNullOrEmpty(cultureName))
				throw new System.ArgumentException("Culture name must not be null or empty", nameof(cultureName));

			// Only the first two hyphen-separated parts are kept. For example, "zh-Hans-CN" gives
			// language "zh" and country "Hans", while "en" alone leaves CountryCode null, so Name
			// is "en-".
			var codes = cultureName.Split ('-');
			if(codes.Length > 0)
			{
				LanguageCode = codes [0];
				if(codes.Length > 1)
					CountryCode = codes [1];
			}
		}

		public Locale (string languageCode, string countryCode)
		{
			if (String.IsNullOrEmpty(languageCode))
				throw new System.ArgumentException("Language code must not be null or empty", nameof(languageCode));

			if(String.IsNullOrEmpty(countryCode))
				throw new System.ArgumentException("Country code must not be null or empty", nameof(countryCode));

			// For example, ("EN", "us") yields Name "en-US". The single-string constructor keeps
			// whatever casing it is given.
			LanguageCode = languageCode.ToLowerInvariant ();
			CountryCode = countryCode.ToUpperInvariant ();
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
