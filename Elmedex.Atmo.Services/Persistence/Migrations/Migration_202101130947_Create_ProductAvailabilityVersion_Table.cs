/*
 * Up creates the ProductAvailabilityVersion table from that model's sqlite-net mapping and Down
 * drops it. The columns therefore come from the class, and Down discards any stored rows.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;
using Elmedex.Atmo.Domain.Models.ContentStack;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(202101130947, "Create_ProductAvailabilityVersion_Table")]
    public class Migration_202101130947_Create_ProductAvailabilityVersion_Table : Migration
    {
        public override void Up(SQLiteConnection connection)
        {    
            connection.CreateTable<ProductAvailabilityVersion>();
        }
        public override void Down(SQLiteConnection connection)
        {
            connection.DropTable<ProductAvailabilityVersion>();
        }
    }
}
