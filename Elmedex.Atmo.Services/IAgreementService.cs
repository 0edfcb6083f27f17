/*
 * Persistence service for Agreement records; it declares no members beyond IPersistenceService.
 */
using Elmedex.Atmo.Domain;

namespace Elmedex.Atmo.Services
{
    public interface IAgreementService : IPersistenceService<Agreement>
    {
    }
}
