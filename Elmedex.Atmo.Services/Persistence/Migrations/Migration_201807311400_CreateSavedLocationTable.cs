/*
 * Creates SavedLocationInfo, where every column except AtmoUnitId is NOT NULL, so each insert must
 * supply PartyId, both coordinates, IsFavorite, both names, LastViewedDate and ListIndex. The
 * coordinates and IsFavorite are declared TEXT, and AtmoUnitId has no foreign key.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201807311400, "Create filter info table")]
    public class Migration_201807311400_CreateSavedLocationTable : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"
CREATE TABLE
SavedLocationInfo(
    Id TEXT PRIMARY KEY NOT NULL,
    PartyId TEXT NOT NULL,
    Latitude TEXT NOT NULL,
    Longitude TEXT NOT NULL,
    IsFavorite TEXT NOT NULL,
    PlaceHolderName TEXT NOT NULL,
    Nickname TEXT NOT NULL,
    LastViewedDate TEXT NOT NULL,
    ListIndex INTEGER NOT NULL,
    AtmoUnitId TEXT
)");
        }
    }
}
