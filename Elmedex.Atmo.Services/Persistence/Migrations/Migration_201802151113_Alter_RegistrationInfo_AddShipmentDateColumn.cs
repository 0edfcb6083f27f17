/*
 * Adds a nullable ShipmentDate text column to RegistrationInfo, which must already exist. Rows
 * already present read NULL in it.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201802151113, "Add shipment date column to RegistrationInfo table")]
    public class Migration_201802151113_Alter_RegistrationInfo_AddShipmentDateColumn : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"ALTER TABLE RegistrationInfo ADD ShipmentDate TEXT");
        }
    }
}
