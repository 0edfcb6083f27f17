/*
 * Rebuilds DismissibleAlert with the same five columns but with no REFERENCES clause, because
 * SQLite's ALTER TABLE cannot drop a constraint. The rows go to a temporary backup, the table is
 * dropped and recreated, and the rows are copied back before the backup is dropped.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201812121049, "Remove foreign key constraint from DismissibleAlert table")]
    public class Migration_201812121049_Alter_DismissibleAlertTable_RemoveForeignKeyConstraint : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"
CREATE TEMPORARY TABLE
DismissibleAlert_Backup(
    Id TEXT PRIMARY KEY NOT NULL,
    AtmoUnitId TEXT NOT NULL,
    Type TEXT NOT NULL,
    DateShown TEXT NOT NULL,
    PartyId TEXT
)");
            connection.Execute(@"
INSERT INTO DismissibleAlert_Backup
SELECT
    Id,
    AtmoUnitId,
    Type,
    DateShown,
    PartyId
FROM
    DismissibleAlert
");
            // Dropping only after the backup insert means a failed copy leaves the original table
            // and its rows as they were.
            connection.Execute(@"DROP TABLE DismissibleAlert");
            connection.Execute(@"
CREATE TABLE
DismissibleAlert(
    Id TEXT PRIMARY KEY NOT NULL,
    AtmoUnitId TEXT NOT NULL,
    Type TEXT NOT NULL,
    DateShown TEXT NOT NULL,
    PartyId TEXT
)");
            connection.Execute(@"
INSERT INTO DismissibleAlert
SELECT
    Id,
    AtmoUnitId,
    Type,
    DateShown,
    PartyId
FROM
    DismissibleAlert_Backup
");
            connection.Execute(@"DROP TABLE DismissibleAlert_Backup");
        }
    }
}
