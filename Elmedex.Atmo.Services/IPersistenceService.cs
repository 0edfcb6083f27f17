/*
 * Generic entity store with a settable session, a full read, and insert and update calls that each
 * return an entity.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Persistence;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.Services
{
    public interface IPersistenceService<T> where T : class, IEntity, new()
    {
        ISession Session { get; set; }

        List<T> GetAll();

        T Insert(T preference);

        T Update(T preference);
    }
}
