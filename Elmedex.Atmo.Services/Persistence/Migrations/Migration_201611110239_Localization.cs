/*
 * Schema step that creates the SupportedCulture table, seeds it with four cultures where en-US is
 * the single fallback, and creates an empty UserPreference table. Up runs its statements in order
 * on the connection it is given, so the seed inserts rely on the table created just before them.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;
using System;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201612080406, "Add filter column status")]
    public class Migration_201611110239_Localization : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"
                CREATE TABLE
                SupportedCulture(
                    Id TEXT PRIMARY KEY,
                    Name TEXT NOT NULL,
                    IsFallBack INTEGER NOT NULL)");
            // Each culture row gets a new random GUID string as its Id through the ? parameter;
            // IsFallBack is stored as 1 or 0 because SQLite has no boolean type.
            connection.Execute(@"INSERT INTO SupportedCulture (Id, Name, IsFallBack) VALUES (?, 'en-US', 1)", Guid.NewGuid().ToString());
            connection.Execute(@"INSERT INTO SupportedCulture (Id, Name, IsFallBack) VALUES (?, 'es-US', 0)", Guid.NewGuid().ToString());
            connection.Execute(@"INSERT INTO SupportedCulture (Id, Name, IsFallBack) VALUES (?, 'en-CA', 0)", Guid.NewGuid().ToString());
            connection.Execute(@"INSERT INTO SupportedCulture (Id, Name, IsFallBack) VALUES (?, 'fr-CA', 0)", Guid.NewGuid().ToString());
            connection.Execute(@"
                CREATE TABLE
                UserPreference(
                    Id TEXT PRIMARY KEY,
                    UserPreferenceType NUMBER NOT NULL,
                    Value TEXT NOT NULL)");
        }
    }
}
