/*
 * A persisted entity that links a country-language pair to an authentication language code,
 * identified by a Guid.
 */
using System;

namespace Elmedex.ConEx.Domain.Models
{
    public class ValidAuthenticationLanguageCode : Elmedex.ConEx.Domain.Persistence.IEntity
    {
        public string AuthenticationLanguageCode { get; set; }

        public string CountryCode { get; set; }

        public string LanguageCode { get; set; }

        public Guid Id { get; set; }
    }
}
