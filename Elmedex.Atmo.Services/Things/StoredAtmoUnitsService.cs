/*
 * Persists units through ISession, scoping every query and write to the current _context.PartyId.
 * SaveOrUpdate decides between insert and update by looking up the serial number, and only the
 * update path raises UnitUpdated. Reconcile brings stored units in line with a cloud list: it
 * deletes cloud-linked units the cloud no longer returns, updates or creates one unit per cloud
 * thing, then reads the store again. DeleteUnit and UpdateIfFound lock on the session object so
 * the two cannot interleave.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Elmedex.Atmo.Domain;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Services.Persistence;

namespace Elmedex.Atmo.Services.Things
{
	public class StoredAtmoUnitsService : IStoredAtmoUnitsService
	{
		private readonly ISession _session;
		private readonly BaseContext _context;

		public bool IsMockMode { get; set; }
		public bool IsWifiConnectedMock { get; set; }
		public bool IsMultiUserMock { get; set; }

		public event EventHandler<AtmoUnit> UnitUpdated=(d,e)=> { };

		public StoredAtmoUnitsService(ISession session, BaseContext context)
		{
			this._session = session;
			this._context = context;
			this.IsMockMode = false;
		}

		public List<AtmoUnit> RetrieveStoredUnits()
		{
			return _session.Query<AtmoUnit>().Where(x => x.PartyId == _context.PartyId).ToList();
		}

		public AtmoUnit GetUnit(Guid id)
		{
			return this._session.Get<AtmoUnit>(id);
		}

		AtmoUnit SaveUnit(AtmoUnit unit)
		{
			// Stamping the party before saving keeps the unit visible to the party-filtered
			// queries.
			unit.PartyId = this._context.PartyId;
			return this._session.Save<AtmoUnit>(unit);
		}

		AtmoUnit UpdateUnit(AtmoUnit unit)
		{
			unit.PartyId = this._context.PartyId;
			AtmoUnit atmoUnit = this._session.Update(unit);
			// Subscribers get the object returned by Update, which may not be the one passed in.
			this.UnitUpdated?.Invoke(this, atmoUnit);
			return atmoUnit;
		}

		public AtmoUnit SaveOrUpdate(AtmoUnit unit)
		{
			// Existence is checked by serial number within the party, not by Id, so a unit with a
			// new Id but a known serial is updated.
			if (FindUnit(unit.SerialNumber) == null)
			{
				return SaveUnit(unit);
			}

			return UpdateUnit(unit);
		}

		public void DeleteUnit(AtmoUnit unit)
		{
			// This check runs before the lock and throws for a unit from another party.
			if (unit.PartyId != _context.PartyId)
			{
				throw new InvalidOperationException("Cannot delete unit with mismatched party id");
			}

			// Taken with UpdateIfFound's, so an update found before the delete can't write the unit back after it.
			lock (_session)
			{
				// The stored record is found again by serial number, so its Id is deleted even if
				// the passed unit's Id differs.
				var local = this._session.Query<AtmoUnit>().Where(x => x.PartyId == _context.PartyId && x.SerialNumber == unit.SerialNumber).FirstOrDefault();
				if (local != null)
				{
					_session.Delete<AtmoUnit>(local.Id);
				}

				// new Guid() is Guid.Empty; the passed object's Id is cleared whether or not a
				// record was found.
				unit.Id = new Guid();
			}
		}

		public void UpdateIfFound(AtmoUnit unit)
		{
			lock (_session)
			{
				// The lookup and the update run under one lock, so a delete cannot fall between
				// them.
				if (FindUnit(unit.SerialNumber) != null)
				{
					UpdateUnit(unit);
				}
			}
		}

		public AtmoUnit FindUnit(string serialNumber)
		{
			return _session.Query<AtmoUnit>().Where(x => x.PartyId == _context.PartyId && x.SerialNumber == serialNumber).FirstOrDefault();
		}

		public List<AtmoUnit> Reconcile(IEnumerable<ICloudDiscoveredAtmoUnit> cloudUnits)
		{
			// A null result is treated as no stored units.
			var units = this.RetrieveStoredUnits() ?? new List<AtmoUnit>();

			// delete cloud managed things that are no longer returned by the cloud
			var deletes = units.Where(x => !string.IsNullOrEmpty(x.CloudId) && !cloudUnits.Any(y => x.CloudId == y.ThingId));
			// The query is lazy and runs over the in-memory list, so deleting records does not
			// disturb the loop.
			foreach (var local in deletes)
			{
				DeleteUnit(local);
			}

			//update local units with new info from cloud
			foreach (var cloudUnit in cloudUnits)
			{
				if (!string.IsNullOrEmpty(cloudUnit.ThingId))
				{
					// Matching on either field links a unit added locally: serial "X" with no
					// CloudId matches cloud thing "X", gets CloudId "X" and is updated.
					var local = units.FirstOrDefault(x => x.CloudId == cloudUnit.ThingId || x.SerialNumber == cloudUnit.ThingId);
					var isUpdate = local != null;
					if (local == null)
					{
						// Int32.MaxValue places new units after every catalogued one.
						local = new AtmoUnit { ListIndex = Int32.MaxValue }; // add uncatalogued ones at the bottom
					}
					local.CloudId = cloudUnit.ThingId;
					local.SerialNumber = cloudUnit.ThingId;
					// An empty cloud name keeps the local name.
					if (!string.IsNullOrEmpty(cloudUnit.Name))
					{
						local.Name = cloudUnit.Name;
					}
					if (cloudUnit.IsLocationSet)
					{
						local.Location = cloudUnit.Location;
					}
					if (cloudUnit.IsGeoSet)
					{
						local.Latitude = cloudUnit.Latitude;
						local.Longitude = cloudUnit.Longitude;
					}

					// New units go straight to SaveUnit and raise no UnitUpdated; matched ones go
					// through UpdateUnit, which does.
					if (isUpdate)
					{
						UpdateUnit(local);
					}
					else
					{
						SaveUnit(local);
					}
				}
			}

			// Reading again makes the result reflect the deletes and inserts done above.
			return RetrieveStoredUnits();
		}
	}
}
