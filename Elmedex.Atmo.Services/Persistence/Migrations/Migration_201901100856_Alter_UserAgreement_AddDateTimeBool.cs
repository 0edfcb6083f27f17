/*
 * Up rebuilds UserAgreement to add DateTimeRecordedToCloud and AgreementAccepted, and Down
 * rebuilds it back to the four earlier columns; both directions keep the foreign key to
 * Agreement(Id). Each direction copies rows into a temporary UserAgreement_Backup that already has
 * the target shape, drops and recreates UserAgreement, then copies back with SELECT * and drops
 * the backup.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201901100856, "Alter UserAgreement Table - add datetime and bool")]
    public class Migration_201901100856_Alter_UserAgreement_AddDateTimeBool : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"
CREATE TEMPORARY TABLE
UserAgreement_Backup(Id TEXT PRIMARY KEY NOT NULL,
                    AgreementId INTEGER NOT NULL,
                    PartyId INTEGER NOT NULL,
                    Date TEXT NOT NULL,
                    DateTimeRecordedToCloud TEXT,
                    AgreementAccepted INTEGER NOT NULL)");
            // Existing rows get NULL for DateTimeRecordedToCloud and 1 for AgreementAccepted,
            // which meets its NOT NULL rule. For example, a row (id, 3, 7, date) becomes (id, 3,
            // 7, date, NULL, 1).
            connection.Execute(@"INSERT INTO UserAgreement_Backup SELECT Id,
                AgreementId, 
                PartyId,
                Date, NULL, 1
                FROM UserAgreement");
            connection.Execute(@"DROP TABLE UserAgreement");
            connection.Execute(@"
CREATE TABLE
UserAgreement(Id TEXT PRIMARY KEY NOT NULL,
                    AgreementId INTEGER NOT NULL,
                    PartyId INTEGER NOT NULL,
                    Date TEXT NOT NULL,
                    DateTimeRecordedToCloud TEXT,
                    AgreementAccepted INTEGER NOT NULL,
                    FOREIGN KEY (AgreementId) REFERENCES Agreement(Id))");
            // SELECT * works only because the backup declares the same six columns in the same
            // order as the new table.
            connection.Execute(@"INSERT INTO UserAgreement SELECT * FROM UserAgreement_Backup");
            connection.Execute(@"DROP TABLE UserAgreement_Backup");
        }
        public override void Down(SQLiteConnection connection)
        {
            connection.Execute(@"
CREATE TEMPORARY TABLE
UserAgreement_Backup(Id TEXT PRIMARY KEY NOT NULL,
                    AgreementId INTEGER NOT NULL,
                    PartyId INTEGER NOT NULL,
                    Date TEXT NOT NULL)");
            // Selecting only the first four columns discards DateTimeRecordedToCloud and
            // AgreementAccepted, so those values are lost on Down. SELECT * back into the rebuilt
            // table works because both have four matching columns.
            connection.Execute(@"INSERT INTO UserAgreement_Backup SELECT Id,
                AgreementId, 
                PartyId,
                Date
                FROM UserAgreement");
            connection.Execute(@"DROP TABLE UserAgreement");
            connection.Execute(@"
CREATE TABLE
UserAgreement(Id TEXT PRIMARY KEY NOT NULL,
                    AgreementId INTEGER NOT NULL,
                    PartyId INTEGER NOT NULL,
                    Date TEXT NOT NULL,
                    FOREIGN KEY (AgreementId) REFERENCES Agreement(Id))");
            connection.Execute(@"INSERT INTO UserAgreement SELECT * FROM UserAgreement_Backup");
            connection.Execute(@"DROP TABLE UserAgreement_Backup");
        }
    }
}
