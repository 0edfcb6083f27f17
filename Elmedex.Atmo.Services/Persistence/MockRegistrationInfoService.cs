/*
 * Holds one registration in memory for any serial number, with static switches that force a fresh
 * record instead.
 */
using Elmedex.Atmo.Domain.Models.Things;

using System;

namespace Elmedex.Atmo.Services.Persistence
{
    public class MockRegistrationInfoService : IRegistrationInfoService
    {
        private RegistrationInfo _savedRegistration;
        
        public RegistrationInfo GetUnitRegistrationInfo(string serialNumber)
        {
            // When the override flag is set or nothing has been saved, a new record carrying the
            // static submitted date is returned and any saved one is ignored.
            if (IsOverrideSavedRegistration || _savedRegistration == null)
            {
                return new RegistrationInfo()
                {
                    RegistrationSubmittedDate = RegistrationSubmittedDate
                };
            }

            return _savedRegistration;
        }

        public RegistrationInfo SaveOrUpdate(RegistrationInfo registration)
        {
            _savedRegistration = registration;
            return registration;
        }

        public static DateTime? RegistrationSubmittedDate { get; set; }

        public static bool IsOverrideSavedRegistration { get; set; }
    }
}
