/*
 * Creates FilterRegistrationInfo, whose rows are tied by AtmoUnitId to an AtmoUnit row and are
 * removed with it through ON DELETE CASCADE when foreign keys are enforced. The serial number and
 * filter type are required, and the registration fields are optional text.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201806291127, "Create filter info table")]
    public class Migration_201806291127_CreateFilterInfoTable : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"
CREATE TABLE
FilterRegistrationInfo(
    Id TEXT PRIMARY KEY NOT NULL,
    AtmoUnitId TEXT NOT NULL REFERENCES AtmoUnit(Id) ON DELETE CASCADE,
    FilterSerialNumber TEXT NOT NULL,
    FilterType TEXT NOT NULL,
    Registered TEXT,
    RegistrationDate TEXT,
    Registerable TEXT
)");
        }
    }
}
