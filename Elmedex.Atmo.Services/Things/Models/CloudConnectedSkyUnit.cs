/*
 * Models a cloud-connected Sky unit with three separately tracked filters (prefilter, HEPA and
 * carbon) plus a SkyUsageInfo, all refreshed from the device shadow through the base class's
 * Process hooks and merged into the ref flag updated. Remote-button overrides map to RemoteButton
 * values and write them through SendButtonPress and SetDesired. The Sky supports Turbo and five
 * fan speeds. Country and detail-mode commands reach the base class only when the firmware version
 * is known and is at least SkyFirmware.v1_3_7332.
 */
namespace Elmedex.Atmo.Services.Things.Models
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Elmedex.Atmo.Domain.Constants;
    using Elmedex.ConEx.Domain.Models;
    using Elmedex.ConEx.Domain.Models.Things;
    using Elmedex.Atmo.Domain.Enums;
    using Elmedex.Atmo.Domain.Enums.Sky;
    using Elmedex.Atmo.Domain.Models.Things;
    using Elmedex.Atmo.Domain.Models.Things.Filters;
    using Elmedex.ConEx.Services.Culture;
    using Elmedex.ConEx.Services.Logging;
    using Elmedex.ConEx.Services.Networking.Mqtt;
    using Newtonsoft.Json.Linq;
    using Elmedex.Atmo.Services.Helpers;

    public class CloudConnectedSkyUnit : CloudConnectedAtmoUnit, ICloudConnectedSkyUnit
    {
        public SkyUsageInfo Usage { get; } = new SkyUsageInfo();

        public Prefilter Prefilter { get; } = new Prefilter();

        public HepaFilter HepaFilter { get; } = new HepaFilter();

        public CarbonFilter CarbonFilter { get; } = new CarbonFilter();

        public CloudConnectedSkyUnit(ICloudThing cloudThing, IMqttClientService mqttClientService, ILogger logger, ICultureService cultureService, ICloudAtmoUnitsService cloudService, string currentShadow = null) :
            base(cloudThing, mqttClientService, logger, cultureService, cloudService, currentShadow)
        {
        }

        protected override void ProcessReported(JObject reported, ref bool updated)
        {
            base.ProcessReported(reported, ref updated);

            if (reported == null)
            {
                return;
            }

            // Each filter key is checked on its own. A shadow that carries only "carbon", for
            // example, updates CarbonFilter and leaves the other two filters as they were.
            if (reported.TryGetProperty<JObject>("prefilter", out var prefilter))
            {
                ProcessPrefilter(prefilter, ref updated);
            }

            if (reported.TryGetProperty<JObject>("hepa", out var hepa))
            {
                ProcessHepa(hepa, ref updated);
            }

            if (reported.TryGetProperty<JObject>("carbon", out var carbon))
            {
                ProcessCarbon(carbon, ref updated);
            }
        }

        protected override void ProcessCustom(JObject custom, ref bool updated)
        {
            base.ProcessCustom(custom, ref updated);

            if (custom == null)
            {
                return;
            }

            // Update is evaluated before the ||, so it always runs. Swapping the operands would
            // skip the usage refresh once an earlier step had set updated.
            updated = Usage.Update(custom.ToDictionary()) || updated;
        }

        protected override void ProcessDisplay(JObject display, ref bool updated)
        {
            base.ProcessDisplay(display, ref updated);

            if (display == null)
            {
                return;
            }

            // The prefilter status uses its own PrefilterStatus enum, while the HEPA and carbon
            // filters share FilterStatus.
            if (display.TryGetProperty<PrefilterStatus>("prefilter", out var ps))
            {
                // updated turns true only when the new status differs from the stored one; the
                // assignment below runs regardless.
                updated = updated || Prefilter.Status != ps;
                Prefilter.Status = ps;
            }

            if (display.TryGetProperty<FilterStatus>("hepa", out var hs))
            {
                updated = updated || HepaFilter.Status != hs;
                HepaFilter.Status = hs;
            }

            if (display.TryGetProperty<FilterStatus>("carbon", out var cs))
            {
                updated = updated || CarbonFilter.Status != cs;
                CarbonFilter.Status = cs;
            }

        }

        /// <summary>
        /// ProcessPrefilter, ProcessHepa and ProcessCarbon share one shape. Each ignores null,
        /// passes the object's entries to its filter's Update, and ORs the result into updated
        /// after the call, so the update is never short-circuited.
        /// </summary>
        private void ProcessPrefilter(JObject prefilter, ref bool updated)
        {
            if (prefilter == null)
            {
                return;
            }

            updated = Prefilter.Update(prefilter.ToDictionary()) || updated;
        }

        private void ProcessHepa(JObject hepa, ref bool updated)
        {
            if (hepa == null)
            {
                return;
            }

            updated = HepaFilter.Update(hepa.ToDictionary()) || updated;
        }

        private void ProcessCarbon(JObject carbon, ref bool updated)
        {
            if (carbon == null)
            {
                return;
            }

            updated = CarbonFilter.Update(carbon.ToDictionary()) || updated;
        }

        protected override Task SendRemoteButtonPress_Power(CancellationToken cancellationToken)
        {
            return SendButtonPress(RemoteButton.Power, cancellationToken);
        }

        protected override Task SendRemoteButtonPress_Auto(CancellationToken cancellationToken)
        {
            return SendButtonPress(RemoteButton.Auto, cancellationToken);
        }

        protected override Task SendRemoteButtonPress_Turbo(CancellationToken cancellationToken)
        {
            return SendButtonPress(RemoteButton.Turbo, cancellationToken);
        }

        protected override Task SendRemoteButtonPress_Night(CancellationToken cancellationToken)
        {
            return SendButtonPress(RemoteButton.Night, cancellationToken);
        }

        protected override async Task SendRemoteButtonPress_FanSpeed(int fanSpeed, CancellationToken cancellationToken)
        {
            var validFanSpeed = true;
            // This initial value only satisfies definite assignment; it is not sent when
            // validFanSpeed ends up false.
            var button = RemoteButton.Speed1;

            // The Sky accepts fan speeds 1 to 5. For example, fanSpeed 5 sends Speed5, while 0 or
            // 6 send nothing and the returned task simply completes.
            switch (fanSpeed)
            {
                case 1:
                    button = RemoteButton.Speed1;
                    break;
                case 2:
                    button = RemoteButton.Speed2;
                    break;
                case 3:
                    button = RemoteButton.Speed3;
                    break;
                case 4:
                    button = RemoteButton.Speed4;
                    break;
                case 5:
                    button = RemoteButton.Speed5;
                    break;
                default:
                    validFanSpeed = false;
                    break;
            }

            if (validFanSpeed)
            {
                await SendButtonPress(button, cancellationToken);
            }
        }

        protected override Task SendRemoteButtonPress_ChildLock(CancellationToken cancellationToken)
        {
            return SendButtonPress(RemoteButton.ChildLock, cancellationToken);
        }

        public Task SendButtonPress(RemoteButton button, CancellationToken cancellationToken)
        {
            // Callers get a task that finishes once the single "RemoteButton" entry has been
            // passed to SetDesired on the thread pool.
            return Task.Run(() =>
            {
                SetDesired(new Dictionary<string, object>{{ "RemoteButton", CloudButtonName(button)}});
            });
        }

        protected override void SendCurrentCountry()
        {
            // A null or empty firmware version skips the country command, since no SoftwareVersion
            // is built from it.
            if(string.IsNullOrEmpty(this._firmwareVersion))
                return;

            // Firmware older than SkyFirmware.v1_3_7332 is skipped; an equal or newer version
            // falls through to the base implementation.
            if (new SoftwareVersion(this._firmwareVersion) < SkyFirmware.v1_3_7332)
                return;

            base.SendCurrentCountry();
        }

        /// <summary>
        /// This uses the same firmware gate as SendCurrentCountry. The 300-second default applies
        /// only when the caller passes no value.
        /// </summary>
        protected override void SetDetailModeSeconds(ushort detailModeSeconds = 300)
        {
            if (string.IsNullOrEmpty(this._firmwareVersion))
                return;

            if (new SoftwareVersion(this._firmwareVersion) < SkyFirmware.v1_3_7332)
                return;

            base.SetDetailModeSeconds(detailModeSeconds);
        }
    }
}
