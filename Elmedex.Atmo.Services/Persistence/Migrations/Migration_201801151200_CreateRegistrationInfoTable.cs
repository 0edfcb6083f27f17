/*
 * Creates RegistrationInfo, whose rows point at an AtmoUnit row through AtmoUnitId. ON DELETE
 * CASCADE removes them together with that AtmoUnit row, but only when SQLite foreign key
 * enforcement is on for the connection.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201801151200, "Create RegistrationInfo Table")]
    public class Migration_201801151200_CreateRegistrationInfoTable : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"
CREATE TABLE
RegistrationInfo(
    Id TEXT PRIMARY KEY NOT NULL,
    AtmoUnitId TEXT NOT NULL REFERENCES AtmoUnit(Id) ON DELETE CASCADE,
    RegistrationSubmittedDate TEXT,
    RegistrationDate TEXT,
    WarrantyEndDate TEXT,
    AssemblySerialNumber TEXT,
    RefreshDate TEXT
)");
        }
    }
}
