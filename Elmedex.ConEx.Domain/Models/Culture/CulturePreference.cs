/*
 * Pairs a parsed Locale with a CultureInfo, and both ToString and Name return the locale's
 * hyphenated name.
 */
using System;
using System.Globalization;
namespace Elmedex.ConEx.Domain.Models.Culture
{
	public class CulturePreference
	{
		public CulturePreference(Locale locale, CultureInfo cultureInfo)
		{
			// The constructor throws ArgumentException, not ArgumentNullException, when either
			// argument is null, so both properties are set on every constructed instance.
			Locale = locale ?? throw new System.ArgumentException("Locale cannot be null", nameof(locale));
			CultureInfo = cultureInfo ?? throw new System.ArgumentException("Culture info cannot be null", nameof(cultureInfo));
		}

		public Locale Locale { get; private set; }

		public CultureInfo CultureInfo { get; private set; }

		public string Name => Locale?.Name;

		public override string ToString()
		{
			return Name;
		}
	}
}
