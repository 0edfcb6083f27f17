/*
 * Up creates SkyUnitNotificationTypeSubscription and Down drops it if present. Apart from the text
 * Id key, every column is nullable text, so a row can be stored with only some of PartyId,
 * ThingId, DeviceToken, NotificationType and DateSubscribed set.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201810171532, "Create SkyUnitNotificationTypeSubscription table")]
    public class Migration_201810171532_Create_SkyUnitNotificationTypeSubscription_Table : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"
CREATE TABLE
SkyUnitNotificationTypeSubscription(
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
            connection.Execute("DROP TABLE IF EXISTS SkyUnitNotificationTypeSubscription");
        }
    }
}
