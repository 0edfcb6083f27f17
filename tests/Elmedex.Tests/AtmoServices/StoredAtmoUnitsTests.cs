using System.Linq;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Things;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.Persistence;
using Xunit;

namespace Elmedex.Tests.AtmoServices
{
    public class StoredAtmoUnitsTests
    {
        [Fact]
        public void A_unit_stored_for_one_user_is_read_back_after_reopening_the_migrated_database()
        {
            using var db = new TestDatabase();
            new StoredAtmoUnitsService(db.Open(), new BaseContext { PartyId = "party-1" })
                .SaveOrUpdate(new AtmoUnit { Name = "Bedroom unit", SerialNumber = "SN-1", Location = Location.Bedroom, Latitude = 42.5, Longitude = -85.25 });

            var reopened = db.Open();
            var unit = new StoredAtmoUnitsService(reopened, new BaseContext { PartyId = "party-1" }).FindUnit("SN-1");

            Assert.Equal(("Bedroom unit", Location.Bedroom, 42.5, -85.25), (unit.Name, unit.Location, unit.Latitude, unit.Longitude));
            Assert.Empty(new StoredAtmoUnitsService(reopened, new BaseContext { PartyId = "party-2" }).RetrieveStoredUnits());
            Assert.Contains("us", new SupportedCultureService(reopened).GetSupportedCountries());
        }

        [Fact]
        public void Saving_a_known_serial_number_updates_the_unit_instead_of_adding_one()
        {
            using var db = new TestDatabase();
            var stored = new StoredAtmoUnitsService(db.Open(), new BaseContext { PartyId = "party-1" });
            var unit = stored.SaveOrUpdate(new AtmoUnit { Name = "Old", SerialNumber = "SN-1" });

            unit.Name = "New";
            stored.SaveOrUpdate(unit);

            Assert.Equal("New", stored.RetrieveStoredUnits().Single().Name);
        }
    }
}
