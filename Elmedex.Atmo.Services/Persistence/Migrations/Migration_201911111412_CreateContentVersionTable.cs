/*
 * Creates the ContentVersion table from the model's sqlite-net mapping instead of SQL, so its
 * columns follow the ContentVersion class's mapped properties.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;
using Elmedex.ConEx.Domain.Models.ContentStack;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201911111412, "Create ContentVersion Table")]
    public class Migration_201911111412_CreateContentVersionTable : Migration
    {
        public override void Up(SQLiteConnection connection)
        {    
            connection.CreateTable<ContentVersion>();
        }
    }
}
