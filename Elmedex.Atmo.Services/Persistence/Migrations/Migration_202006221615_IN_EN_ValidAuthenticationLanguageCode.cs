/*
 * Looks for the first ValidAuthenticationLanguageCode row whose AuthenticationLanguageCode is
 * "in-en" and sets its CountryCode to "in". When no such row exists, nothing is changed.
 */
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;
using Elmedex.ConEx.Domain.Models;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(202006221615, "Alter ValidAuthenticationLanguageCode table in-en row")]
    public class Migration_202006221615_IN_EN_ValidAuthenticationLanguageCode : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            var languageCode = connection.Table<ValidAuthenticationLanguageCode>().FirstOrDefault(x => x.AuthenticationLanguageCode == "in-en");
            if (languageCode != null)
            {
                languageCode.CountryCode = "in";
                // InsertOrReplace matches on the primary key, so it overwrites the row that was
                // read rather than adding another.
                connection.InsertOrReplace(languageCode);
            }
        }
    }
}
