/*
 * Runs schema migrations against a SQLite connection and records each applied one in a Migration
 * table. Migration classes are found by reflection in the registered assemblies through
 * MigrationAttribute, which supplies their version and description. MigrateUp works inside one
 * transaction. It finds the lowest known version with no record, undoes with Down every recorded
 * migration above it, then runs Up for that version and everything after, inserting a fresh record
 * for each. AddAssembly must be called before MigrateUp, since only registered assemblies are
 * scanned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SQLite;

namespace Elmedex.ConEx.Services.Persistence.Migrations
{
    public class Migration
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public long Version { get; set; }

        public string Description { get; set; }

        public DateTime DateExecuted { get; set; }

        /// <summary>
        /// Subclasses must override Up; the base throws, which aborts MigrateUp and rolls the
        /// transaction back.
        /// </summary>
        public virtual void Up(SQLiteConnection connection)
        {
            throw new Exception("Up must be overriden");
        }

        /// <summary>
        /// Down does nothing by default, so a migration that does not override it keeps its changes
        /// when MigrateUp undoes it.
        /// </summary>
        public virtual void Down(SQLiteConnection connection)
        {
        }
    }

    public class MigrationAttribute : Attribute
    {
        public long Version { get; set; }

        public string Description { get; set; }

        public MigrationAttribute(long version, string description)
        {
            Version = version;
            Description = description;
        }
    }

    public class Migrator
    {
        private readonly SQLiteConnection _connection;

        private readonly IList<Assembly> _assemblies;

        public Migrator(SQLiteConnection connection)
        {
            _assemblies = new List<Assembly>();
            _connection = connection;
            // Creates the record table if it does not exist, so the first MigrateUp finds no
            // records and runs every migration.
            _connection.CreateTable<Migration>();
        }

        public void AddAssembly(Assembly assembly)
        {
            _assemblies.Add(assembly);
        }

        public void MigrateUp()
        {
            try
            {
                _connection.BeginTransaction();
                Migration oldestToRun = null;
                IEnumerable<Migration> migrationsToExecute;
                IEnumerable<Migration> allMigrations = GetAllMigrations();
                var mostRecentMigration = _connection.Table<Migration>().OrderByDescending(x => x.Version).FirstOrDefault();
                if (mostRecentMigration == null)
                {
                    migrationsToExecute = allMigrations;
                }
                else
                {
                    // Finds the lowest-versioned migration with no stored record, which may lie
                    // below the most recent applied version.
                    foreach (Migration migration in allMigrations.OrderBy(x => x.Version))
                    {
                        if (
                            _connection.Table<Migration>().AsQueryable()
                               .FirstOrDefault(x => x.Version == migration.Version) == null)
                        {
                            oldestToRun = migration;
                            break;
                        }
                    }

                    if (oldestToRun == null)
                    {
                        // Every known migration has a record here, so only versions above the
                        // newest record run.
                        migrationsToExecute = allMigrations.Where(x => x.Version > mostRecentMigration.Version);
                    }
                    else
                    {
                        // Example: with records for 1, 2 and 4 and migrations 1 to 5, oldestToRun
                        // is 3. Migration 4 is undone with Down and its record deleted, then 3, 4
                        // and 5 run in order.
                        migrationsToExecute = allMigrations.OrderBy(x => x.Version).Where(x => x.Version >= oldestToRun.Version);
                    }
                }

                if (oldestToRun != null)
                {
                    foreach (Migration currentMigration in allMigrations.OrderByDescending(x => x.Version))
                    {
                        if (oldestToRun.Version < currentMigration.Version)
                        {
                            // Only migrations that have a record are undone, highest version
                            // first, and all their records are removed.
                            var appliedRecords = _connection.Table<Migration>().Where(x => x.Version == currentMigration.Version).ToList();
                            if (appliedRecords.Count > 0)
                            {
                                currentMigration.Down(_connection);
                                foreach (Migration record in appliedRecords)
                                {
                                    _connection.Delete(record);
                                }
                            }
                        }
                    }
                }

                foreach (Migration migration in migrationsToExecute.OrderBy(x => x.Version))
                {
                    migration.Up(_connection);
                    migration.DateExecuted = System.DateTime.UtcNow;
                    _connection.Insert(migration, typeof(Migration));
                }

                _connection.Commit();
            }
            catch (Exception e)
            {
                // Any failure rolls back the whole batch, including earlier Up calls and record
                // changes, then rethrows.
                _connection.Rollback();
                throw;
            }
        }

        private IEnumerable<Migration> GetAllMigrations()
        {
            List<Migration> migrations = new List<Migration>();
            foreach (Assembly assembly in _assemblies)
            {
                IEnumerable<TypeInfo> types = assembly.DefinedTypes.Where(x => x.GetCustomAttribute<MigrationAttribute>() != null);
                foreach (TypeInfo type in types)
                {
                    MigrationAttribute migrationAttribute = type.GetCustomAttribute<MigrationAttribute>();
                    // Each tagged type needs a public parameterless constructor, and a tagged type
                    // that is not a Migration throws.
                    Migration migration = Activator.CreateInstance(type.AsType()) as Migration;
                    if (migration == null)
                    {
                        throw new Exception(
                            $"Could not initialize {type.FullName} because it is not a sublcass of {nameof(Migration)}.");
                    }
                    migration.Version = migrationAttribute.Version;
                    migration.Description = migrationAttribute.Description;
                    migrations.Add(migration);
                }
            }

            return migrations;
        }
    }
}
