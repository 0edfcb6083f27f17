/*
 * Stands in for agreement storage without a database. Acceptance is one static flag shared by all
 * instances and it starts true, so GetUserAgreement returns an empty UserAgreement while the flag
 * is set and null once it is cleared.
 */
using System.Collections.Generic;
using Elmedex.Atmo.Domain;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.Services.Persistence
{
    public class MockUserAgreementService : IUserAgreementService
    {
        static MockUserAgreementService()
        {
            HasUserAgreedToTerms = true;
        }

        public static bool HasUserAgreedToTerms { get; set; }

        public bool IsRecordedInCloud { get; set; }

        public ISession Session { get; set; }

        public List<UserAgreement> GetAll()
        {
            return new List<UserAgreement>();
        }

        public UserAgreement GetUserAgreement(string userId, AgreementType agreementType)
        {
            return HasUserAgreedToTerms ? new UserAgreement() : null;
        }

        /// <summary>
        /// Insert and Update both hand back the same object unchanged.
        /// </summary>
        public UserAgreement Insert(UserAgreement preference)
        {
            return preference;
        }

        /// <summary>
        /// Ignores both arguments and sets the shared flag for every user and every agreement type.
        /// </summary>
        public void SetUserAgreement(string userId, AgreementType agreementType)
        {
            HasUserAgreedToTerms = true;
        }

        public UserAgreement Update(UserAgreement preference)
        {
            return preference;
        }
    }
}
