/*
 * Up creates MiniUnitNotificationTypeSubscription with the same six columns as
 * SkyUnitNotificationTypeSubscription, and Down drops it. IF EXISTS lets Down run when the table
 * is absent, and only Id is required in a row.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201910071100, "Create MiniUnitNotificationTypeSubscription table")]
    public class Migration_201910071100_Create_MiniUnitNotificationTypeSubscription_Table : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"
CREATE TABLE
MiniUnitNotificationTypeSubscription(
    Id TEXT PRIMARY KEY NOT NULL,
    PartyId TEXT,
    ThingId TEXT,
    DeviceToken TEXT,
    NotificationType TEXT,
    DateSubscribed TEXT   
)
            ");
        }

        public override void Down(SQLiteConnection connection)
        {
            connection.Execute("DROP TABLE IF EXISTS MiniUnitNotificationTypeSubscription");
        }
    }
}
