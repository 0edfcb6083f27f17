/*
 * Creates the DismissibleAlert table, whose rows each belong to one AtmoUnit row through
 * AtmoUnitId; ON DELETE CASCADE removes a unit's alerts along with it when SQLite foreign key
 * enforcement is on.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201610180947, "Create DismissibleAlert table")]
    public class Migration_201610180947_CreateDismissibleAlertTable : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"
CREATE TABLE
DismissibleAlert(
    Id TEXT PRIMARY KEY NOT NULL,
    AtmoUnitId TEXT NOT NULL REFERENCES AtmoUnit(Id) ON DELETE CASCADE,
    Type TEXT NOT NULL,
    DateShown TEXT NOT NULL
)");
        }
    }
}
