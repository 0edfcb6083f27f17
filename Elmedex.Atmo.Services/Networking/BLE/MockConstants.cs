/*
 * Holds process-wide mock data that the BLE mock services read and write. NearbyNetworks is the
 * canned Wi-Fi scan result that the provisioning service serializes when a scan is allowed. State
 * is the single mutable device state that command-and-control handlers change after their delays.
 * Both are public, non-readonly static fields, so every device and test in the process shares
 * them, and either can be replaced wholesale.
 */
using Elmedex.Atmo.Domain.Constants;
using Elmedex.ConEx.Domain.Provisioning.Enums;
using Elmedex.ConEx.Domain.Provisioning.Models;
using Elmedex.Atmo.Domain.Enums;
using System;

namespace Elmedex.Atmo.Services.Networking.BLE
{
    public static class MockConstants
    {
        /// <summary>
        /// Nine entries; the last five are identical weak open networks, so consumers see duplicate
        /// SSIDs, and the list is in no particular RSSI order.
        /// </summary>
        public static NearbyNetworks NearbyNetworks = new NearbyNetworks
        {
            Networks = new [] {
                new Network { Ssid = "Far Away Network", SecurityType = SecurityType.Open, Rssi = -90},
                new Network { Ssid = "Netgear24", SecurityType = SecurityType.WPA, Rssi = -56},
                new Network { Ssid = "Netgear23934", SecurityType = SecurityType.Open, Rssi = -33},
                new Network { Ssid = "Asus66R", SecurityType = SecurityType.WPAEnterprise, Rssi = -85},
                new Network { Ssid = "Dummy network", SecurityType = SecurityType.Open, Rssi = -100},
                new Network { Ssid = "Dummy network", SecurityType = SecurityType.Open, Rssi = -100},
                new Network { Ssid = "Dummy network", SecurityType = SecurityType.Open, Rssi = -100},
                new Network { Ssid = "Dummy network", SecurityType = SecurityType.Open, Rssi = -100},
                new Network { Ssid = "Dummy network", SecurityType = SecurityType.Open, Rssi = -100},
            }
        };

        /// <summary>
        /// Initial values a freshly started process reports; changes made at run time persist until
        /// the process ends.
        /// </summary>
        public static MockState State = new MockState
        {
            FanSpeed = 1,
            OperatingMode = OperatingMode.Manual,
            DustLevel = 2,
            PrefilterStatus = PrefilterStatus.NeedsClean,
            HepaFilterStatus = FilterStatus.Good,
            CarbonFilterStatus = FilterStatus.Good,
            PrefilterLifeLeft = 100,
            HepaFilterLifeLeft = 100,
            CarbonFilterLifeLeft = 100,
            HepaFilterInstallDate = DateTime.UtcNow.AddMonths(-1),
            CarbonFilterInstallDate = DateTime.UtcNow.AddMonths(-3),
        };

    }
}
