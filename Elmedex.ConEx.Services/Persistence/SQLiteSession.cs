/*
 * Implements ISession over a SQLite file through SQLite-net. The constructor first brings the
 * schema up to date with a short-lived synchronous connection. If migrating fails, it deletes the
 * database file and migrates once more from scratch, and only then opens the async connection that
 * all other calls use. Every data method blocks on its async call, so each one runs synchronously.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Persistence;
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.ConEx.Services.Persistence
{
    public class SQLiteSession : ISession
    {
        private readonly string _connectionString;
        private readonly SQLiteAsyncConnection _connection;
        private readonly IFileService _fileService;

        public SQLiteSession(string dbName, IConnectionFactory connectionFactory, IFileService fileService, IEnumerable<Assembly> migrationAssemblies = null)
        {
            _connectionString = connectionFactory.GetConnectionString(dbName);
            _fileService = fileService;

            Exception exception;
            // Without migration assemblies no migration runs; with them, a failure triggers one
            // rebuild, and if the retry also fails, its exception is thrown.
            if (migrationAssemblies != null && !TryRunMigrations(migrationAssemblies, out exception))
            {
                try
                {
                    // DeleteDatabase always ends by throwing DatabaseDeletedException, which is
                    // expected here; _connection is still null at this point, so only the file is
                    // removed.
                    DeleteDatabase();
                }
                catch (DatabaseDeletedException)
                {
                }

                if (!TryRunMigrations(migrationAssemblies, out exception))
                {
                    throw exception;
                }
            }

            _connection = new SQLiteAsyncConnection(_connectionString, true);
        }

        public T Save<T>(T entity) where T : class, IEntity, new()
        {
            // Any Id already set is replaced with a new Guid, so Save always inserts a new row.
            entity.Id = Guid.NewGuid();
            _connection.InsertAsync(entity).Wait();
            return entity;
        }

        public T Update<T>(T entity) where T : class, IEntity, new()
        {
           // InsertOrReplace inserts the row if it does not exist yet.
           _connection.InsertOrReplaceAsync(entity).Wait();
            return entity;
        }
        public void UpdateAll<T>(IEnumerable<T> entitites) where T : class, IEntity, new()
        {
            _connection.UpdateAllAsync(entitites).Wait();
        }

        public T Get<T>(Guid id) where T : class, IEntity, new()
        {
            try
            {
               // Any failure, including no row matching the id, yields null.
               return _connection.GetAsync<T>(x => x.Id == id).Result;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        public void Delete<T>(Guid id) where T : class, IEntity, new()
        {
            var type = typeof (T).Name;
            // The table name is taken to be the class name.
            var sql = $"DELETE FROM {type} WHERE Id = ?";
            _connection.ExecuteAsync(sql, id).Wait();
        }

        public IQueryable<T> Query<T>() where T : class, IEntity, new()
        {
            // Loads the whole table into memory, so any filtering on the result happens in LINQ,
            // not in SQL.
            return _connection.Table<T>().ToListAsync().Result.AsQueryable();
        }

        public void DeleteDatabase()
        {
            if (_connection != null)
            {
                _connection.GetConnection().Close();
            }

            // The connection string is used as the database file path.
            _fileService.Delete(_connectionString);

            throw new DatabaseDeletedException("Database has been deleted");
        }

        private class DatabaseDeletedException : Exception
        {
            public DatabaseDeletedException(string message) : base(message)
            {
            }
        }

        private bool TryRunMigrations(IEnumerable<Assembly> migrationAssemblies, out Exception exception)
        {
            try
            {
                // The true flag, also passed to the main connection, stores DateTime values as
                // ticks.
                using (var connection = new SQLiteConnection(_connectionString, true))
                {
                    var migrator = new Migrator(connection);
                    foreach (var assembly in migrationAssemblies)
                    {
                        migrator.AddAssembly(assembly);
                    }

                    migrator.MigrateUp();
                }

                exception = null;
                return true;
            }
            catch (Exception e)
            {
                exception = e;
                return false;
            }
        }
    }
}
