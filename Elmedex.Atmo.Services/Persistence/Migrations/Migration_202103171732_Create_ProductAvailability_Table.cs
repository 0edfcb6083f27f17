/*
 * Creates the ProductAvailability table from its sqlite-net model and seeds it with 25 rows, one
 * for each pair of country and product value. Down drops the table along with its rows. A country
 * with two values has two rows that differ only in AvailableProducts, so a reader must gather
 * every row for a country code instead of expecting one.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Services.Persistence.Migrations;
using SQLite;
using Elmedex.Atmo.Domain.Models.ContentStack;

namespace Elmedex.Atmo.Services.Persistence.Migrations
{
    [Migration(202103171732, "Create ProductAvailability Table")]
    public class Migration_202103171732_Create_ProductAvailability_Table : Migration
    {
        public override void Up(SQLiteConnection connection)
        {
            // CreateTable builds the table from the ProductAvailability class's mapped properties,
            // and it has to run before the inserts below, which need the table to exist.
            connection.CreateTable<ProductAvailability>();

            // Each entry holds one AvailableProducts value, either "sky" or "sky-mini", so 18
            // countries give 25 rows. Seven of them (us, th, sg, my, hk, jp, tw) have both values,
            // in has only "sky-mini", and the other ten have only "sky". Counting by value, 17
            // rows hold "sky" and 8 hold "sky-mini".
            var list = new List<ProductAvailability> {
                new ProductAvailability() {
                     // Only CountryName, CountryCode and AvailableProducts are set, so any other
                     // mapped property keeps its default. CountryCode is the lower-case two-letter
                     // code that goes with the display name.
                     CountryName = "India",
                     CountryCode = "in",
                     AvailableProducts = "sky-mini"
                },
                new ProductAvailability() {
                     CountryName = "United States",
                     CountryCode = "us",
                     AvailableProducts = "sky"
                },
                new ProductAvailability() {
                     CountryName = "United States",
                     CountryCode = "us",
                     AvailableProducts = "sky-mini"
                },
                 new ProductAvailability() {
                     CountryName = "Indonesia",
                     CountryCode = "id",
                     AvailableProducts = "sky"
                },
                new ProductAvailability() {
                     CountryName = "Thailand",
                     CountryCode = "th",
                    AvailableProducts = "sky"
                },
                new ProductAvailability() {
                     CountryName = "Thailand",
                     CountryCode = "th",
                    AvailableProducts = "sky-mini"
                },
                new ProductAvailability() {
                     CountryName = "Singapore",
                     CountryCode = "sg",
                     AvailableProducts = "sky"
                },
                new ProductAvailability() {
                     CountryName = "Singapore",
                     CountryCode = "sg",
                     AvailableProducts = "sky-mini"
                },
                new ProductAvailability() {
                     CountryName = "Malaysia",
                     CountryCode = "my",
                     AvailableProducts = "sky"
                },
                new ProductAvailability() {
                     CountryName = "Malaysia",
                     CountryCode = "my",
                     AvailableProducts = "sky-mini"
                },
                new ProductAvailability() {
                     CountryName = "China",
                     CountryCode = "cn",
                     AvailableProducts = "sky"
                },
                new ProductAvailability() {
                     CountryName = "Hong Kong",
                     CountryCode = "hk",
                     AvailableProducts = "sky"
                },
                new ProductAvailability() {
                     CountryName = "Hong Kong",
                     CountryCode = "hk",
                     AvailableProducts = "sky-mini"
                },
                new ProductAvailability() {
                     CountryName = "Japan",
                     CountryCode = "jp",
                     AvailableProducts = "sky"
                },
                new ProductAvailability() {
                     CountryName = "Japan",
                     CountryCode = "jp",
                     AvailableProducts = "sky-mini"
                },
                new ProductAvailability() {
                     CountryName = "Taiwan",
                     CountryCode = "tw",
                     AvailableProducts = "sky"
                },
                new ProductAvailability() {
                     CountryName = "Taiwan",
                     CountryCode = "tw",
                     AvailableProducts = "sky-mini"
                },
                new ProductAvailability() {
                     CountryName = "South Korea",
                     CountryCode = "kr",
                     AvailableProducts = "sky"
                },
                new ProductAvailability() {
                     CountryName = "Poland",
                     CountryCode = "pl",
                     AvailableProducts = "sky"
                },
                new ProductAvailability() {
                     CountryName = "Portugal",
                     CountryCode = "pt",
                     AvailableProducts = "sky"
                },
                new ProductAvailability() {
                     CountryName = "Spain",
                     CountryCode = "es",
                     AvailableProducts = "sky"
                },
                new ProductAvailability() {
                     CountryName = "Canada",
                     CountryCode = "ca",
                     AvailableProducts = "sky"
                },
                new ProductAvailability() {
                     CountryName = "Austria",
                     CountryCode = "at",
                     AvailableProducts = "sky"
                },
                new ProductAvailability() {
                     CountryName = "Germany",
                     CountryCode = "de",
                     AvailableProducts = "sky"
                },
                new ProductAvailability() {
                     CountryName = "Italy",
                     CountryCode = "it",
                     AvailableProducts = "sky"
                }
            };

            // By default, sqlite-net's InsertAll writes the whole list in one transaction, so a
            // failing row leaves none of them stored. The returned row count is discarded.
            _ = connection.InsertAll(list);
        }
        /// <summary>
        /// Dropping the table removes the seeded rows and anything added later.
        /// </summary>
        public override void Down(SQLiteConnection connection)
        {
            connection.DropTable<ProductAvailability>();
        }
    }
}
