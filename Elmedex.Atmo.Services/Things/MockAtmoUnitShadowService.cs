/*
 * Extends the shadow service for test setups by recording every mock Sky or Mini unit it connects
 * in static lists shared by all instances. Static setters then push an operating mode, filter
 * statuses or a raw shadow string into every recorded unit, and each list is guarded by locking on
 * the list itself. A shadow string stored with SetMockShadowState is also applied to units that
 * connect afterwards, so setup and connection may happen in either order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Things.Models;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Services.Networking.Mqtt;

namespace Elmedex.Atmo.Services.Things
{
    public class MockAtmoUnitShadowService : AtmoUnitShadowService
    {
        /// <summary>
        /// Static, so units connected through any instance are visible to the static setters;
        /// nothing in this class removes an entry.
        /// </summary>
        private static List<MockCloudConnectedMiniUnit> _miniUnits = new List<MockCloudConnectedMiniUnit>();
        private static List<MockCloudConnectedSkyUnit> _skyUnits = new List<MockCloudConnectedSkyUnit>();
        /// <summary>
        /// Null means nothing to replay; once set, every unit connected later receives it in
        /// ConnectAsync.
        /// </summary>
        private static string _mockShadowState;

        public MockAtmoUnitShadowService(
            IMqttClientService mqttClientService,
            Func<ICloudThing, IMqttClientService, string, ICloudConnectedSkyUnit> createCloudConnectedSkyUnit,
            Func<ICloudThing, IMqttClientService, string, ICloudConnectedMiniUnit> createCloudConnectedMiniUnit)
            : base(mqttClientService, createCloudConnectedSkyUnit, createCloudConnectedMiniUnit)
        {
        }

        public override async Task<ICloudConnectedAtmoUnit> ConnectAsync(ICloudDiscoveredAtmoUnit cloudDiscoveredAtmoUnit)
        {
            // Only units the injected factories built as mock types are recorded below; any other
            // model is returned untouched.
            var unit = await base.ConnectAsync(cloudDiscoveredAtmoUnit);

            if (unit is MockCloudConnectedMiniUnit miniUnit)
            {
                lock (_miniUnits)
                {
                    _miniUnits.Add(miniUnit);
                    // Replays a shadow string set before this unit connected, so it ends up in the
                    // same state as units that were already recorded.
                    if (_mockShadowState != null)
                    {
                        miniUnit.SetShadow(_mockShadowState);
                    }
                }
            }

            if(unit is MockCloudConnectedSkyUnit skyUnit)
            {
                lock(_skyUnits)
                {
                    _skyUnits.Add(skyUnit);
                    if (_mockShadowState != null)
                    {
                        skyUnit.SetShadow(_mockShadowState);
                    }
                }
            }

            return unit;
        }

        /// <summary>
        /// The Sky and Mini lists are locked one after the other, so no call here holds both locks
        /// at once.
        /// </summary>
        public static void SetShadowOperatingMode(OperatingMode opMode)
        {
            lock (_skyUnits)
            {
                foreach (var skyUnit in _skyUnits)
                {
                    skyUnit.OperatingMode = opMode;
                }
            }
            
            lock (_miniUnits)
            {
                foreach (var miniUnit in _miniUnits)
                {
                    miniUnit.OperatingMode = opMode;
                }
            }
        }

        /// <summary>
        /// Sets CarbonFilter, HepaFilter and PreFilter Status. PreFilter applies to sky (and not mini)
        /// </summary>
        public static void SetSkyShadowFilterStatus(PrefilterStatus preFilterStatus, FilterStatus hepaFilterStatus, FilterStatus carbonFilterStatus)
        {
            // Overwrites all three statuses on each recorded Sky unit; Mini units are left as they
            // are.
            lock (_skyUnits)
            {
                foreach (var skyUnit in _skyUnits)
                {
                    skyUnit.Prefilter.Status = preFilterStatus;
                    skyUnit.HepaFilter.Status = hepaFilterStatus;
                    skyUnit.CarbonFilter.Status = carbonFilterStatus;
                }
            }
        }

        /// <summary>
        /// Mini units expose a single filter, so only its status changes.
        /// </summary>
        public static void SetMiniShadowFilterStatus(FilterStatus filterStatus)
        {
            lock (_miniUnits)
            {
                foreach (var miniUnit in _miniUnits)
                {
                    miniUnit.Filter.Status = filterStatus;
                }
            }
        }

        public static void SetSkyAggregateInfo(SkyUsageInfo info)
        {

        }

        public static void SetMiniAggregateInfo(MiniUsageInfo info)
        {

        }

        public static void SetMockShadowState(string mockShadowState)
        {
            // Storing the value first lets units connected later pick it up in ConnectAsync;
            // passing null stops that replay but still hands null to units already recorded.
            _mockShadowState = mockShadowState;

            lock (_skyUnits)
            {
                foreach (var skyUnit in _skyUnits)
                {
                    skyUnit.SetShadow(mockShadowState);
                }
            }

            lock (_miniUnits)
            {
                foreach (var miniUnit in _miniUnits)
                {
                    miniUnit.SetShadow(mockShadowState);
                }
            }
        }

        /// <summary>
        /// Same effect on Sky units as SetSkyShadowFilterStatus, with null entries skipped.
        /// </summary>
        public static void SetFilterStateForAllConnectedUnits(PrefilterStatus preFilterStatus, FilterStatus hepaFilterStatus, FilterStatus carbonFilterStatus)
        {
            lock (_skyUnits)
            {
                foreach (var skyUnit in _skyUnits)
                {
                    if (skyUnit != null)
                    {
                        skyUnit.Prefilter.Status = preFilterStatus;
                        skyUnit.CarbonFilter.Status = carbonFilterStatus;
                        skyUnit.HepaFilter.Status = hepaFilterStatus;
                    }
                }
            }
        }

        /// <summary>
        /// This one-status overload applies only to Mini units, with the same effect as
        /// SetMiniShadowFilterStatus apart from skipping null entries.
        /// </summary>
        public static void SetFilterStateForAllConnectedUnits(FilterStatus filterStatus)
        {
            lock (_miniUnits)
            {
                foreach (var miniUnit in _miniUnits)
                {
                    if (miniUnit != null)
                    {
                        miniUnit.Filter.Status = filterStatus;
                    }
                }
            }
        }
    }
}
