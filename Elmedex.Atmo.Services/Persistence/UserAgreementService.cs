/*
 * Records a party's acceptance of agreements in UserAgreement rows through the base persistence
 * calls, tying each record to the highest-version agreement of the requested type. Both methods
 * start with the same lookup and throw InvalidOperationException when no agreement of that type
 * exists. Acceptance of an older version does not count, so GetUserAgreement returns null until
 * SetUserAgreement records the latest one.
 */
using System;
using System.Globalization;
using System.Linq;
using Elmedex.Atmo.Domain;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.Services.Persistence
{
    public class UserAgreementService : PersistenceService<UserAgreement>, IUserAgreementService
    {
        private IAgreementService _agreementService;

        public UserAgreementService(IAgreementService agreementService, ISession session) : base(session)
        {
            _agreementService = agreementService;
        }

        /// <summary>
        /// Example: if a type has versions 1 and 2 and the party accepted only version 1, the
        /// search below finds no record with version 2's Id and returns null.
        /// </summary>
        public UserAgreement GetUserAgreement(string partyId, AgreementType agreementType)
        {
            // get the latest agreement type
            var mostRecentAgreementByType = _agreementService.GetAll()
                .Where(x => x.AgreementType == (int)agreementType)
                .OrderByDescending(x => x.AgreementVersion)
                .FirstOrDefault();

            if (mostRecentAgreementByType == null)
            {
                throw new InvalidOperationException("Agreement not found in database.");
            }

            return GetAll()
                .Where(x => x.PartyId == partyId && x.AgreementId == mostRecentAgreementByType.Id)
                .FirstOrDefault();
        }

        /// <summary>
        /// Inserts a record for the latest agreement or refreshes the dates on the existing one, so
        /// calling it again only moves those dates forward.
        /// </summary>
        public void SetUserAgreement(string partyId, AgreementType agreementType)
        {
            var mostRecentAgreementByType = _agreementService.GetAll()
                .Where(x => x.AgreementType == (int)agreementType)
                .OrderByDescending(x => x.AgreementVersion)
                .FirstOrDefault();

            if (mostRecentAgreementByType == null)
            {
                throw new InvalidOperationException("Agreement not found in database.");
            }

            var userAgreement = GetAll()
                .Where(x => x.PartyId == partyId && x.AgreementId == mostRecentAgreementByType.Id)
                .FirstOrDefault();

            if (userAgreement == null)
            {
                // Date holds the local time as an invariant-culture string, while
                // DateTimeRecordedToCloud holds UTC.
                userAgreement = new UserAgreement
                {
                    AgreementId = mostRecentAgreementByType.Id,
                    PartyId = partyId,
                    Date = DateTime.Now.ToString(CultureInfo.InvariantCulture),
                    DateTimeRecordedToCloud = DateTime.UtcNow
                };
                Insert(userAgreement);
            }
            else
            {
                userAgreement.Date = DateTime.Now.ToString(CultureInfo.InvariantCulture);
                userAgreement.DateTimeRecordedToCloud = DateTime.UtcNow;
                Update(userAgreement);
            }
        }
    }
}
