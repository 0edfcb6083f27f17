/*
 * Up adds Latitude and Longitude to AtmoUnit, and Down removes them by rebuilding the table. Down
 * copies the other thirteen columns into a temporary AtmoUnit_Backup, drops AtmoUnit, recreates it
 * without the two geo columns, copies the rows back and drops the backup.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201806051501, "Alter AtmoUnit Table - add geo")]
    public class Migration_201806051501_Alter_AtmoUnit_AddGeo : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            // DOUBLE is not a native SQLite type, but its name gives the column REAL affinity, so
            // numbers are stored as floating point. Existing rows read NULL.
            connection.Execute(@"ALTER TABLE AtmoUnit ADD Latitude DOUBLE");
            connection.Execute(@"ALTER TABLE AtmoUnit ADD Longitude DOUBLE");
        }

        public override void Down(SQLiteConnection connection)
        {
            connection.Execute(@"
CREATE TEMPORARY TABLE
AtmoUnit_Backup(Id TEXT PRIMARY KEY NOT NULL,
    Name TEXT,
    Location TEXT,
    SerialNumber TEXT,
    OperatingMode TEXT,
    BluetoothId TEXT,
    CloudId TEXT,
    ListIndex INTEGER,
    LastConnected TEXT,
    CarbonFilterStatus INTEGER,
    HepaFilterStatus INTEGER,
    PreFilterStatus INTEGER,
    PartyId TEXT)");
                // Every column that Down keeps is named in the backup's order, because INSERT ...
                // SELECT without a column list fills by position. Latitude and Longitude are
                // simply not selected, and so their values are dropped.
                connection.Execute(@"INSERT INTO AtmoUnit_Backup SELECT Id,
    Name,
    Location,
    SerialNumber,
    OperatingMode,
    BluetoothId,
    CloudId,
    ListIndex,
    LastConnected,
    CarbonFilterStatus,
    HepaFilterStatus,
    PreFilterStatus,
    PartyId FROM AtmoUnit");
                connection.Execute(@"DROP TABLE AtmoUnit");
                // The recreated table must list the same thirteen columns, in the same order, as
                // AtmoUnit_Backup, or the positional copy back fails.
                connection.Execute(@"CREATE TABLE
AtmoUnit(Id TEXT PRIMARY KEY NOT NULL,
    Name TEXT,
    Location TEXT,
    SerialNumber TEXT,
    OperatingMode TEXT,
    BluetoothId TEXT,
    CloudId TEXT,
    ListIndex INTEGER,
    LastConnected TEXT,
    CarbonFilterStatus INTEGER,
    HepaFilterStatus INTEGER,
    PreFilterStatus INTEGER,
    PartyId TEXT)");
                    connection.Execute(@"INSERT INTO AtmoUnit SELECT Id,
    Name,
    Location,
    SerialNumber,
    OperatingMode,
    BluetoothId,
    CloudId,
    ListIndex,
    LastConnected,
    CarbonFilterStatus,
    HepaFilterStatus,
    PreFilterStatus,
    PartyId FROM AtmoUnit_Backup");
                    connection.Execute("DROP TABLE AtmoUnit_Backup");
        }
    }
}
