/*
 * Creates ReplicatedContent and ValidAuthenticationLanguageCode, each keyed by a text Id, and adds
 * CountryCode and LanguageCode to the existing SupportedCulture table. After this step all three
 * tables carry both code columns.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(201706211006, "Content Schema")]
    public class Migration_201706211006_Content_Schema : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            connection.Execute(@"
                CREATE TABLE
                ReplicatedContent(
                    Id TEXT PRIMARY KEY,
                    AreaId TEXT,
                    ContentId TEXT,
                    CountryCode TEXT,
                    LanguageCode TEXT,
                    Content TEXT)");
            // These two columns have no declared type, so SQLite gives them no affinity and keeps
            // each value in the type it was written with. Existing rows get NULL.
            connection.Execute(@"ALTER TABLE SupportedCulture ADD COLUMN CountryCode");
            connection.Execute(@"ALTER TABLE SupportedCulture ADD COLUMN LanguageCode");
            connection.Execute(@"
                CREATE TABLE
                ValidAuthenticationLanguageCode(
                    Id TEXT PRIMARY KEY,
                    AuthenticationLanguageCode TEXT,
                    CountryCode TEXT,
                    LanguageCode TEXT)");
        }
    }
}
