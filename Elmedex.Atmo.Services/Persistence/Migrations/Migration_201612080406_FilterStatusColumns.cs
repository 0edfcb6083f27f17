/*
 * Adds three nullable INTEGER filter status columns to the existing AtmoUnit table, one ALTER
 * TABLE per column because SQLite adds a single column per statement; existing rows read NULL for
 * each.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201611110239, "Add filter column status")]
    public class Migration_201612080406_FilterStatusColumns : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"ALTER TABLE AtmoUnit ADD CarbonFilterStatus INTEGER");
            connection.Execute(@"ALTER TABLE AtmoUnit ADD HepaFilterStatus INTEGER");
            connection.Execute(@"ALTER TABLE AtmoUnit ADD PreFilterStatus INTEGER");
        }
    }
}
