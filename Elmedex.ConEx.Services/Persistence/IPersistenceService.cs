/*
 * Declares a generic entity store over a settable ISession that lists all entities and inserts or
 * updates one.
 */
namespace Elmedex.ConEx.Services.Persistence
{
    using System.Collections.Generic;

    using Domain.Persistence;

    public interface IPersistenceService<T> where T : class, IEntity, new()
    {
        ISession Session { get; set; }

        List<T> GetAll();
        T Insert(T preference);
        T Update(T preference);
    }
}
