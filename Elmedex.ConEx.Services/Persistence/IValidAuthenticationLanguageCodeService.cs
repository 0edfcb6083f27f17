/*
 * Persistence contract for ValidAuthenticationLanguageCode records that also resolves a code
 * string, with or without country and language inputs.
 */
using Elmedex.ConEx.Domain.Models;

namespace Elmedex.ConEx.Services.Persistence
{
    public interface IValidAuthenticationLanguageCodeService : IPersistenceService<ValidAuthenticationLanguageCode>
    {
        string GetValidAuthenticationLanguageCode();

        string GetValidAuthenticationLanguageCode(string countryCode, string languageCode);
    }
}
