/*
 * Derives from the Sky unit and replaces SetDesired with local state changes, so button presses
 * alter OperatingMode, FanSpeed and ChildLockEnabled on the object itself without calling
 * base.SetDesired. SetShadow exposes ShadowUpdated to code in the same assembly for feeding raw
 * shadow text. IsRemoteControlTimeout is static, so setting it affects every instance of this
 * class at once, and it is a different flag from the Mini class's flag of the same name.
 */
using System;
using System.Collections.Generic;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Enums.Sky;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Networking.Mqtt;

namespace Elmedex.Atmo.Services.Things.Models
{
    public class MockCloudConnectedSkyUnit : CloudConnectedSkyUnit
    {
        public MockCloudConnectedSkyUnit(ICloudThing cloudThing, IMqttClientService mqttClientService, ILogger logger, ICultureService cultureService, ICloudAtmoUnitsService cloudUnitsService) : base(cloudThing, mqttClientService, logger, cultureService, cloudUnitsService)
        {
        }

        internal bool SetShadow(string shadow)
        {
            return ShadowUpdated(shadow);
        }

        protected override void SetDesired(IDictionary<string, object> values)
        {
            // "fanSpeed" in the value is rewritten to "Speed" before a case-insensitive parse, so
            // "fanSpeed4" becomes Speed4. Names that still fail to parse are ignored.
            if (values.TryGetValue("RemoteButton", out var rbObj) && Enum.TryParse(rbObj.ToString().Replace("fanSpeed", "Speed"), true, out RemoteButton b))
            {
                // The timeout check comes after parsing, so it drops only a recognised button, and
                // the method returns with no state change.
                if (IsRemoteControlTimeout)
                {
                    return;
                }

                switch (b)
                {
                    case RemoteButton.Power:
                        OperatingMode = OperatingMode == OperatingMode.Standby ? OperatingMode.Manual : OperatingMode.Standby;
                        break;
                    case RemoteButton.Auto:
                        OperatingMode = OperatingMode == OperatingMode.Auto ? OperatingMode.Manual : OperatingMode.Auto;
                        break;
                    case RemoteButton.Manual:
                        OperatingMode = OperatingMode == OperatingMode.Manual ? OperatingMode.Auto : OperatingMode.Manual;
                        break;
                    case RemoteButton.Turbo:
                        // Turbo toggles with Manual: from Turbo it goes back to Manual, and from
                        // any other mode, Standby included, it goes to Turbo.
                        OperatingMode = OperatingMode == OperatingMode.Turbo ? OperatingMode.Manual : OperatingMode.Turbo;

                        break;
                    // Speeds 1 to 5 each set Manual mode and the matching FanSpeed. Night has no
                    // case and leaves the state as it is.
                    case RemoteButton.Speed1:
                        OperatingMode = OperatingMode.Manual;
                        FanSpeed = 1;
                        break;
                    case RemoteButton.Speed2:
                        OperatingMode = OperatingMode.Manual;
                        FanSpeed = 2;
                        break;
                    case RemoteButton.Speed3:
                        OperatingMode = OperatingMode.Manual;
                        FanSpeed = 3;
                        break;
                    case RemoteButton.Speed4:
                        OperatingMode = OperatingMode.Manual;
                        FanSpeed = 4;
                        break;
                    case RemoteButton.Speed5:
                        OperatingMode = OperatingMode.Manual;
                        FanSpeed = 5;
                        break;
                    case RemoteButton.ChildLock:
                        ChildLockEnabled = !ChildLockEnabled;
                        break;
                }
            }
        }

        public static bool IsRemoteControlTimeout { get; set; } = false;
    }
}
