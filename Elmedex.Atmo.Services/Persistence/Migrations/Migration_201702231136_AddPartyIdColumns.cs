/*
 * Adds a nullable text PartyId column to both AtmoUnit and DismissibleAlert, and rows already
 * present read NULL there.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201702231136, "Add PartyId columns")]
    public class Migration_201702231136_AddPartyIdColumns : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"ALTER TABLE AtmoUnit ADD PartyId TEXT");
            connection.Execute(@"ALTER TABLE DismissibleAlert ADD PartyId TEXT");
        }
    }
}
