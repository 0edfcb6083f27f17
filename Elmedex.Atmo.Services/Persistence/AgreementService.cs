/*
 * Persists Agreement records through the generic persistence base, adding nothing beyond the
 * session passed in.
 */
using Elmedex.Atmo.Domain;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.Services.Persistence
{
    public class AgreementService : PersistenceService<Agreement>, IAgreementService
    {
        public AgreementService(ISession session) : base(session)
        {
        }
    }
}
