/*
 * Replaces the whole content of SurveyEventRules with three rows, one per EventId, each with a new
 * GUID Id. Down empties the table again.
 */
using System;
using Elmedex.ConEx.Services.Persistence.Migrations;
using Elmedex.ConEx.Domain.Models.Analytics;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201805151252, "Insert initial SurveyEventRules rows")]
    public class Migration_201805151252_Insert_SurveyEventRules : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            // Clearing first keeps a rerun from adding a second set, since the only key is Id and
            // it gets a new GUID on every insert.
            connection.Execute(@"DELETE FROM SurveyEventRules;");

            // sqlite-net maps the object's properties onto the table's columns, so the
            // SurveyEventRules model must line up with the columns created for this table.
            connection.Insert(new SurveyEventRules
            {
                Id = Guid.NewGuid(),
                EventId = "pvIndoorAir",
                Rule = 5,
                DisplayPeriod = 200
            });

            connection.Insert(new SurveyEventRules
            {
                Id = Guid.NewGuid(),
                EventId = "evProdReg",
                Rule = 1,
                DisplayPeriod = 200
            });

            connection.Insert(new SurveyEventRules
            {
                Id = Guid.NewGuid(),
                EventId = "evAppLaunches",
                Rule = 5,
                DisplayPeriod = 200
            });
        }

        /// <summary>
        /// Removes every row, including any written after Up, but keeps the table.
        /// </summary>
        public override void Down(SQLiteConnection connection)
        {
            connection.Execute(@"DELETE FROM SurveyEventRules;");
        }
    }
}
