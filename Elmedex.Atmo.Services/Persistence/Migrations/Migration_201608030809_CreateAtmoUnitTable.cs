/*
 * Creates the AtmoUnit table on the supplied SQLite connection, keyed by a non-null TEXT Id;
 * ListIndex is the only INTEGER column, and LastConnected, like the rest, is held as TEXT.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201608030809, "Create AtmoUnit Table")]
    public class Migration_201608030809_CreateAtmoUnitTable : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"
CREATE TABLE
AtmoUnit(
    Id TEXT PRIMARY KEY NOT NULL,
    Name TEXT,
    Location TEXT,
    SerialNumber TEXT,
    OperatingMode TEXT,
    BluetoothId TEXT,
    CloudId TEXT,
    ListIndex INTEGER,
    LastConnected TEXT
)");
        }
    }
}
