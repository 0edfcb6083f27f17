/*
 * Adds lookup and recording of a user agreement, keyed by user id and agreement type.
 */
using Elmedex.Atmo.Domain;

namespace Elmedex.Atmo.Services
{
    public interface IUserAgreementService : IPersistenceService<UserAgreement>
    {
        UserAgreement GetUserAgreement(string userId, AgreementType agreementType);

        void SetUserAgreement(string userId, AgreementType agreementType);
    }
}
