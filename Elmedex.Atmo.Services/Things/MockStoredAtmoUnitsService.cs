using System;
using System.Collections.Generic;
using System.Linq;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.ConEx.Domain.Models.Things;

namespace Elmedex.Atmo.Services.Things
{
	public class MockStoredAtmoUnitsService : IStoredAtmoUnitsService
	{
		public bool IsMockMode { get; set; }
		public bool IsWifiConnectedMock { get; set; }
		public bool IsMultiUserMock { get; set; }

		/// <summary>
		/// Starting with an empty handler lets the event be invoked without a null check.
		/// </summary>
		public event EventHandler<AtmoUnit> UnitUpdated = (d, e) => { };

		/// <summary>
		/// Ids are new GUIDs each time the type is initialized, so an Id kept from an earlier run
		/// finds no unit; the LastConnected offsets are also taken at that moment.
		/// </summary>
		static AtmoUnit[] _defaultUnits = new AtmoUnit[]
		{
		    new AtmoUnit() { Id = Guid.NewGuid(), ListIndex = 1, Name = "Prompt Test", SerialNumber = "17153A03803676AAD", Location = Location.Office, CloudId = "17153A03803676AAD"},
		    new AtmoUnit() { Id = Guid.NewGuid(), ListIndex = 1, Name = "Filter Test", SerialNumber = "17160A01663245AAD", Location = Location.Office, CloudId = "17160A01663245AAD"},
		    
			new AtmoUnit() { Id = Guid.NewGuid(), ListIndex = 1, Name = "MINI Unit", SerialNumber = "18086A00733676EAD", Location = Location.Office, CloudId = "18086A00733676EAD"},
			new AtmoUnit() { Id = Guid.NewGuid(), ListIndex = 2, Name = "Alex's Room", SerialNumber = "18085A04553245EAD", Location = Location.Bedroom, LastConnected = DateTime.Now.AddDays(-2), CloudId = "18085A04553245EAD"},
			new AtmoUnit() { Id = Guid.NewGuid(), ListIndex = 3, Name = "Grandma's House", SerialNumber = "18083A02063245EAD", Location = Location.Other, CloudId = "18083A02063245EAD"},
			new AtmoUnit() { Id = Guid.NewGuid(), ListIndex = 4, Name = "Demo Unit 1", SerialNumber = "18084A04713245EAD", Location = Location.Bedroom, LastConnected = DateTime.Now.AddMinutes(-50), BluetoothId = Guid.NewGuid()},
			new AtmoUnit() { Id = Guid.NewGuid(), ListIndex = 5, Name = "Sam's Apartment", SerialNumber = "17331A00743245CPD", Location = Location.Other, CloudId = "17331A00743245CPD", BluetoothId = Guid.NewGuid()},
			new AtmoUnit() { Id = Guid.NewGuid(), ListIndex = 0, Name = "SKY Unit", SerialNumber = "17181A05073245BAD", Location = Location.Bedroom, CloudId = "17181A05073245BAD"},
		};
		/// <summary>
		/// The list is a copy, so removals leave the sample array intact; RetrieveStoredUnits hands
		/// out this list itself, so callers who change it change the store.
		/// </summary>
		private static readonly List<AtmoUnit> _units = new List<AtmoUnit>(_defaultUnits);




		public MockStoredAtmoUnitsService()
		{
			this.IsMockMode = true;
		}



		public void DeleteUnit(AtmoUnit unit)
		{
			// Matching uses AtmoUnit's equality; if nothing matches, the list is unchanged.
			_units.Remove(unit);
		}

		public void UpdateIfFound(AtmoUnit unit)
		{
		}

		public List<AtmoUnit> Reconcile(IEnumerable<ICloudDiscoveredAtmoUnit> cloudThings)
		{
			return RetrieveStoredUnits();
		}

		public List<AtmoUnit> RetrieveStoredUnits()
		{
			return _units;
		}

		public AtmoUnit SaveOrUpdate(AtmoUnit unit)
		{
			// The unit is not added to the list, so FindUnit and GetUnit will not see it
			// afterwards.
			return unit;
		}

		public AtmoUnit FindUnit(string serialNumber)
		{
			return _units.FirstOrDefault(x => x.SerialNumber == serialNumber);
		}

		public AtmoUnit GetUnit(Guid id)
		{
			return _units.FirstOrDefault(x => x.Id == id);
		}
	}
}
