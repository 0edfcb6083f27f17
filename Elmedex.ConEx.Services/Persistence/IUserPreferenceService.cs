/*
 * Extends the entity store for UserPreference with reads and writes keyed by preference type,
 * where values are strings.
 */
namespace Elmedex.ConEx.Services.Persistence
{
    using Domain.Models;
    using Domain.Models.Culture;

    public interface IUserPreferenceService : IPersistenceService<UserPreference>
    {
        UserPreference GetByUserPreferenceType(UserPreferenceType type);
        void SetUserPreference(UserPreferenceType type, string value);
    }
}
