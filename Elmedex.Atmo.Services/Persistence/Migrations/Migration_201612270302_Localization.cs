/*
 * Creates the Agreement table and gives it one seed row, then creates UserAgreement, whose
 * AgreementId has a foreign key naming Agreement(Id).
 */
using System;
using System.Globalization;
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201612270302, "Add agreement table (for terms and conditions)")]
    public class Migration_201612270302_Localization : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"
                CREATE TABLE
                Agreement(
                    Id TEXT PRIMARY KEY,
                    AgreementVersion INTEGER NOT NULL,
                    Description TEXT,
                    AgreementType INTEGER NOT NULL,
                    EffectiveDate TEXT NOT NULL)");

            // The two ? placeholders bind in order: a new GUID string becomes Id and the current
            // local time becomes EffectiveDate, while the type, version and description are
            // literals in the SQL. The invariant culture formats the time as month/day/year
            // hour:minute:second on a 24-hour clock, whatever the device locale, and adds no time
            // zone.
            connection.Execute("INSERT INTO Agreement (Id, AgreementType, AgreementVersion, Description, EffectiveDate) VALUES(?, 1, 1, 'Terms and Conditions', ?)",
                Guid.NewGuid().ToString(),
                DateTime.Now.ToString(CultureInfo.InvariantCulture));

            connection.Execute(@"
                CREATE TABLE
                UserAgreement(
                    Id TEXT PRIMARY KEY,
                    AgreementId INTEGER NOT NULL,
                    PartyId INTEGER NOT NULL,
                    Date TEXT NOT NULL,
                    FOREIGN KEY (AgreementId) REFERENCES Agreement(Id))");
        }
    }
}
