/*
 * Up adds a nullable Culture text column to CachedAppVersion, and Down takes it out again by
 * rebuilding the table. Down copies the ten other columns into a temporary backup, drops
 * CachedAppVersion, recreates it with those ten columns, copies the rows back and drops the
 * backup.
 */
using System;
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201805150931, "Alter CachedAppVersion Table")]
    public class Migration_201805150931_Alter_CachedAppVersion_Table : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"ALTER TABLE CachedAppVersion ADD Culture TEXT");
        }

        public override void Down(SQLiteConnection connection)
        {
            connection.Execute(@"
CREATE TEMPORARY TABLE
CachedAppVersion_Backup(
    Id TEXT PRIMARY KEY NOT NULL,
    ReleaseId INTEGER NOT NULL,
    Version TEXT NOT NULL,
    Urgency NUMBER NOT NULL,
    ReleaseDate TEXT NOT NULL,
    ReleaseNotes TEXT,
    PartyId TEXT,
    AppName TEXT,
    OS TEXT,
    RefreshDate TEXT NOT NULL
)");
            // Culture is left out of the column list, which is how its values are discarded. The
            // order must match the backup's definition, because INSERT without a column list fills
            // columns by position.
            connection.Execute(@"INSERT INTO CachedAppVersion_Backup SELECT Id,
    ReleaseId,
    Version,
    Urgency,
    ReleaseDate,
    ReleaseNotes,
    PartyId,
    AppName,
    OS,
    RefreshDate FROM CachedAppVersion");
            // The drop comes only after the copy, so if the copy fails the original table and its
            // rows are still there.
            connection.Execute(@"DROP TABLE CachedAppVersion");
            connection.Execute(@"
CREATE TABLE
CachedAppVersion(
    Id TEXT PRIMARY KEY NOT NULL,
    ReleaseId INTEGER NOT NULL,
    Version TEXT NOT NULL,
    Urgency NUMBER NOT NULL,
    ReleaseDate TEXT NOT NULL,
    ReleaseNotes TEXT,
    PartyId TEXT,
    AppName TEXT,
    OS TEXT,
    RefreshDate TEXT NOT NULL
)");
            connection.Execute(@"INSERT INTO CachedAppVersion SELECT Id,
    ReleaseId,
    Version,
    Urgency,
    ReleaseDate,
    ReleaseNotes,
    PartyId,
    AppName,
    OS,
    RefreshDate FROM CachedAppVersion_Backup");
            // The backup is a temporary table seen only by this connection. Dropping it here keeps
            // it from lasting until the connection closes.
            connection.Execute(@"DROP TABLE CachedAppVersion_Backup");
        }
    }
}
