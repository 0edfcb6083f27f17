/*
 * Wraps an ISession with generic list, insert, update and delete calls for one entity type, and
 * derived services build their queries on top of these. The parameterless constructor leaves the
 * session null, so Session must be assigned before any method is called.
 */
using System.Collections.Generic;
using System.Linq;
using Elmedex.ConEx.Domain.Persistence;
using Elmedex.ConEx.Services.Persistence;


namespace Elmedex.Atmo.Services.Persistence
{
    public class PersistenceService<T> where T : class, IEntity, new()
    {
        private ISession _session;
        public ISession Session
        {
            get { return _session; }
            set { _session = value; }
        }

        public PersistenceService(ISession session)
        {
            _session = session;
        }

        public PersistenceService()
        {
        }

        /// <summary>
        /// Loads every row into memory, so any filtering is done on the returned list.
        /// </summary>
        public List<T> GetAll()
        {
            return _session.Query<T>().ToList<T>();
        }

        public void Delete(T item)
        {
            Session.Delete<T>(item.Id);
        }

        public T Insert(T preference)
        {
            return _session.Save(preference);
        }

        public T Update(T preference)
        {
            return  _session.Update(preference);
        }
    }
}
