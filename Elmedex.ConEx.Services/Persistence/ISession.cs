/*
 * Declares data access by entity type: save, update, bulk update, get and delete by Guid id, LINQ
 * queries, and deleting the whole database.
 */
namespace Elmedex.ConEx.Services.Persistence
{
    using Domain.Persistence;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public interface ISession
    {
        T Save<T>(T entity) where T : class, IEntity, new();
        T Update<T>(T entity) where T : class, IEntity, new();
        void UpdateAll<T>(IEnumerable<T> entitites) where T : class, IEntity, new();
        T Get<T>(Guid id) where T : class, IEntity, new();
        void Delete<T>(Guid id) where T : class, IEntity, new();
        IQueryable<T> Query<T>() where T : class, IEntity, new();
        void DeleteDatabase();
    }
}
