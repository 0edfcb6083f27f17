/*
 * Creates two tables linked only by a shared EventId text column: SurveyEventInfo holds Count,
 * LastViewed and AskAgain for each PartyId and EventId, and SurveyEventRules holds a Rule and a
 * DisplayPeriod for each EventId. No foreign key joins them.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201805111200, "Create SurveyEventInfo and SurveyEventRules Tables")]
    public class Migration_201805111200_Create_SurveyEventInfo_Table : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"
CREATE TABLE
SurveyEventInfo(
    Id TEXT PRIMARY KEY NOT NULL,
    Count INTEGER,
    LastViewed TEXT,
    AskAgain TEXT,
    PartyId TEXT NOT NULL,
    EventId TEXT NOT NULL
)");
            
            connection.Execute(@"
CREATE TABLE
SurveyEventRules(
    Id TEXT PRIMARY KEY NOT NULL,
    Rule INTEGER NOT NULL,
    DisplayPeriod INTEGER NOT NULL,
    EventId TEXT NOT NULL
)");
        }

        public override void Down(SQLiteConnection connection)
        {
            // Both drops use IF EXISTS, so Down still finishes when only one of the two tables is
            // present.
            connection.Execute("DROP TABLE IF EXISTS SurveyEventInfo");
            connection.Execute("DROP TABLE IF EXISTS SurveyEventRules");
        }
    }
}
