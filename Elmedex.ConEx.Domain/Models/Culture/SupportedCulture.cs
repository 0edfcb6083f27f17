/*
 * Persistable entity describing one culture the app supports, with its name, language and country
 * codes, and an integer IsFallBack value.
 */
using System;
using Elmedex.ConEx.Domain.Persistence;
namespace Elmedex.ConEx.Domain.Models.Culture
{
	public class SupportedCulture : IEntity
	{
		public string Name { get; set; }

		public string CountryCode { get; set; }

		public string LanguageCode { get; set; }
		public Guid Id { get; set; }
		public int IsFallBack { get; set; }
	}
}
