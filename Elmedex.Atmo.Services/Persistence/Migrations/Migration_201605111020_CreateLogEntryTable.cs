/*
 * Creates the LogEntry table on the supplied SQLite connection, with a non-null TEXT primary key
 * Id and every other column, Date included, stored as TEXT.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201605111020, "Create LogEntry Table")]
    public class Migration_201605111020_CreateLogEntryTable : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"CREATE TABLE LogEntry(Id TEXT PRIMARY KEY NOT NULL, Date TEXT, LogLevel TEXT, Message TEXT, ExceptionType TEXT, ExceptionMessage TEXT, StackTrace TEXT)");
        }
    }
}
