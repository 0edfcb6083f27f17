/*
 * Up creates the CachedAppVersion table and Down drops it, so the two steps undo each other and
 * any cached rows are lost on Down.
 */
using System;
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201804241257, "Create CachedAppVersion Table")]
    public class Migration_201804241257_Create_CachedAppVersion_Table : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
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
        }

        public override void Down(SQLiteConnection connection)
        {
            // IF EXISTS lets Down succeed even when the table was never created or was already
            // removed.
            connection.Execute("DROP TABLE IF EXISTS CachedAppVersion");
        }
    }
}
