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
            if (values.TryGetValue("RemoteButton", out var rbObj) && Enum.TryParse(rbObj.ToString(), out RemoteButton b))
            {
                if (IsRemoteControlTimeout)
                {
                    return;
                }

                switch (b)
                {
                    case RemoteButton.power:
                        OperatingMode = OperatingMode == OperatingMode.Pause ? OperatingMode.Manual : OperatingMode.Pause;
                        break;
                    case RemoteButton.auto:
                        OperatingMode = OperatingMode == OperatingMode.Auto ? OperatingMode.Manual : OperatingMode.Auto;
                        break;
                    case RemoteButton.manual:
                        OperatingMode = OperatingMode == OperatingMode.Manual ? OperatingMode.Auto : OperatingMode.Manual;
                        break;
                    case RemoteButton.turbo:
                        OperatingMode = OperatingMode == OperatingMode.Turbo ? OperatingMode.Manual : OperatingMode.Turbo;

                        break;
                    case RemoteButton.fanSpeed1:
                        OperatingMode = OperatingMode.Manual;
                        FanSpeed = 1;
                        break;
                    case RemoteButton.fanSpeed2:
                        OperatingMode = OperatingMode.Manual;
                        FanSpeed = 2;
                        break;
                    case RemoteButton.fanSpeed3:
                        OperatingMode = OperatingMode.Manual;
                        FanSpeed = 3;
                        break;
                    case RemoteButton.fanSpeed4:
                        OperatingMode = OperatingMode.Manual;
                        FanSpeed = 4;
                        break;
                    case RemoteButton.fanSpeed5:
                        OperatingMode = OperatingMode.Manual;
                        FanSpeed = 5;
                        break;
                    case RemoteButton.childLock:
                        ChildLockEnabled = !ChildLockEnabled;
                        break;
                }
            }
        }

        public static bool IsRemoteControlTimeout { get; set; } = false;
    }
}
