/*
 * Tests the stored unit service on a temporary migrated database. It checks that units are kept
 * per party, that saving a known serial number updates instead of adding, and that a delete racing
 * an update leaves the unit deleted. The race test wraps the session so that each Update first
 * runs a hook. That hook starts a delete on another thread while the update is under way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Things;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Domain.Persistence;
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

            // A second session on the same file, so the unit has to come back from the database
            // rather than from the first session object.
            var reopened = db.Open();
            var unit = new StoredAtmoUnitsService(reopened, new BaseContext { PartyId = "party-1" }).FindUnit("SN-1");

            Assert.Equal(("Bedroom unit", Location.Bedroom, 42.5, -85.25), (unit.Name, unit.Location, unit.Latitude, unit.Longitude));
            // Another party sees no units, so stored units are kept apart by PartyId.
            Assert.Empty(new StoredAtmoUnitsService(reopened, new BaseContext { PartyId = "party-2" }).RetrieveStoredUnits());
            // A freshly migrated database already lists us among the supported countries.
            Assert.Contains("us", new SupportedCultureService(reopened).GetSupportedCountries());
        }

        [Fact]
        public void Saving_a_known_serial_number_updates_the_unit_instead_of_adding_one()
        {
            using var db = new TestDatabase();
            var stored = new StoredAtmoUnitsService(db.Open(), new BaseContext { PartyId = "party-1" });
            // SaveOrUpdate returns the stored unit, which is then renamed and saved again under
            // the same serial number.
            var unit = stored.SaveOrUpdate(new AtmoUnit { Name = "Old", SerialNumber = "SN-1" });

            unit.Name = "New";
            stored.SaveOrUpdate(unit);

            Assert.Equal("New", stored.RetrieveStoredUnits().Single().Name);
        }

        [Fact]
        public void A_unit_deleted_while_a_change_to_it_is_saved_stays_deleted()
        {
            // As when restoring factory settings: the purifier's Bluetooth link drops and its card saves
            // the unit, while the restore deletes it.
            using var db = new TestDatabase();
            // Wraps the real session so the hook below can run inside the update.
            var session = new SessionPausedInUpdate(db.Open());
            var stored = new StoredAtmoUnitsService(session, new BaseContext { PartyId = "party-1" });
            var unit = stored.SaveOrUpdate(new AtmoUnit { SerialNumber = "SN-1" });
            Task delete = null;
            // The hook starts the delete on another thread and waits at most a second before
            // letting Update continue. Wait's result is ignored, so the update proceeds whether or
            // not the delete has finished.
            session.BeforeUpdate = () => (delete = Task.Run(() => stored.DeleteUnit(stored.FindUnit("SN-1")))).Wait(1000);

            stored.UpdateIfFound(unit);
            // Makes sure the delete has finished before checking what is stored.
            delete.Wait();

            Assert.Empty(stored.RetrieveStoredUnits());
        }

        // The app's session, pausing in Update on what BeforeUpdate does.
        class SessionPausedInUpdate : ISession
        {
            private readonly ISession _session;
            /// <summary>
            /// A public field, so the test can set the hook after the service has been built with
            /// this session.
            /// </summary>
            public Action BeforeUpdate = () => { };

            public SessionPausedInUpdate(ISession session) => _session = session;

            public T Update<T>(T entity) where T : class, IEntity, new()
            {
                // The hook runs on the updating thread before the wrapped Update, which is what
                // opens the window for the concurrent delete.
                BeforeUpdate();
                return _session.Update(entity);
            }

            public T Save<T>(T entity) where T : class, IEntity, new() => _session.Save(entity);
            public void UpdateAll<T>(IEnumerable<T> entitites) where T : class, IEntity, new() => _session.UpdateAll(entitites);
            public T Get<T>(Guid id) where T : class, IEntity, new() => _session.Get<T>(id);
            public void Delete<T>(Guid id) where T : class, IEntity, new() => _session.Delete<T>(id);
            public IQueryable<T> Query<T>() where T : class, IEntity, new() => _session.Query<T>();
            public void DeleteDatabase() => _session.DeleteDatabase();
        }
    }
}
