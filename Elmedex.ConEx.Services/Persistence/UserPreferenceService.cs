/*
 * Reads and writes one stored string value per user preference type through the session.
 */
using System.Linq;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Services.Implementation.Persistence;

namespace Elmedex.ConEx.Services.Persistence
{
    public class UserPreferenceService : PersistenceService<UserPreference>, IUserPreferenceService
    {
        public UserPreferenceService(ISession session) : base(session)
        {
        }

        public UserPreference GetByUserPreferenceType(UserPreferenceType type)
        {
            // Returns the first matching record, or null when the type has never been set.
            return Session.Query<UserPreference>().Where(x => x.UserPreferenceType == type).FirstOrDefault();
        }

        /// <summary>
        /// An existing record for the type is updated in place; otherwise a new record is saved.
        /// </summary>
        public void SetUserPreference(UserPreferenceType type, string value)
        {
            UserPreference existing = GetByUserPreferenceType(type);
            if (existing != null)
            {
                existing.Value = value;
                Session.Update(existing);
            }
            else
            {
                UserPreference item = new UserPreference
                {
                    UserPreferenceType = type,
                    Value = value
                };
                Session.Save(item);
            }
        }
    }
}
