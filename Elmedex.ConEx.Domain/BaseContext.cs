/*
 * Holds a party's identity fields: party id, email, preferred username, cohort and phone number.
 * Each setter goes through Attachable.SetProperty, so a real change raises PropertyChanged with
 * the old and new values, and assigning an equal value raises nothing.
 */
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.Users;

namespace Elmedex.ConEx.Domain
{
    public class BaseContext : Attachable
    {
        #region Private fields
        private string _partyID;
        private string _email;
        private string _preferredUsername;
        private string _cohort;
        private string _phoneNumber;
        #endregion

        #region Public properties

        public virtual string PartyId
        {
            get => _partyID;
            set => SetProperty(ref _partyID, value);
        }
        
        public virtual string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }
        
        public virtual string PreferredUsername
        {
            get => _preferredUsername;
            set => SetProperty(ref _preferredUsername, value);
        }
        
        public virtual string Cohort
        {
            get => _cohort;
            set => SetProperty(ref _cohort, value);
        }
        
        public virtual string PhoneNumber
        {
            get => _phoneNumber;
            set => SetProperty(ref _phoneNumber, value);
        }
        
        /// <summary>
        /// Both credential objects are created with the context and have private setters, so
        /// callers change their contents instead of replacing them. Changing those contents raises
        /// no PropertyChanged on this context.
        /// </summary>
        public virtual StsCredentials StsCredentials { get; private set; } = new StsCredentials();
        public OpenIdCredentials OpenIdCredentials { get; private set; } = new OpenIdCredentials();
        #endregion
    }
}
