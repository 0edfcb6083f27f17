/*
 * Generic store for one entity type that forwards reading, inserting and updating to an ISession.
 * Session must be set before any call when the parameterless constructor is used, and GetAll
 * returns a materialized list.
 */
using System.Collections.Generic;
using System.Linq;
using Elmedex.ConEx.Domain.Persistence;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.ConEx.Services.Implementation.Persistence
{
    public class PersistenceService<T> where T : class, IEntity, new()
    {
        public ISession Session { get; set; }

        public PersistenceService()
        { }

        public PersistenceService(ISession session)
        {
            Session = session;
        }
        
        public List<T> GetAll()
        {
            return Session.Query<T>().ToList();
        }

        public T Insert(T preference)
        {
            return Session.Save(preference);
        }

        public T Update(T preference)
        {
            return Session.Update(preference);
        }
    }
}
