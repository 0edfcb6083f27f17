/*
 * Manages locally stored Atmo units, looked up by serial number or by id, and reconciles them with
 * units discovered in the cloud into a returned list. Three settable flags select mock behaviour,
 * and an event carries an updated unit.
 */
using System;
using System.Collections.Generic;
using Elmedex.Atmo.Domain.Models.Things;

namespace Elmedex.Atmo.Services.Things
{
    public interface IStoredAtmoUnitsService
    {
        bool IsMockMode { get; set; }
        bool IsWifiConnectedMock { get; set; }
        bool IsMultiUserMock { get; set; }
        
        List<AtmoUnit> RetrieveStoredUnits();

        AtmoUnit SaveOrUpdate(AtmoUnit unit);

        void DeleteUnit(AtmoUnit unit);

        void UpdateIfFound(AtmoUnit unit);
        
        List<AtmoUnit> Reconcile(IEnumerable<ICloudDiscoveredAtmoUnit> cloudUnits);

        AtmoUnit FindUnit(string serialNumber);
        AtmoUnit GetUnit(Guid id);
        
        event EventHandler<AtmoUnit> UnitUpdated;
    }
}
