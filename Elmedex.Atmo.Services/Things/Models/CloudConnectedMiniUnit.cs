/*
 * Models a cloud-connected Mini unit that keeps one ThreeInOneFilter and a MiniUsageInfo in step
 * with the device shadow, and turns remote-button requests into desired-state writes. The base
 * class drives the ProcessReported, ProcessCustom and ProcessDisplay overrides. Each one lets the
 * base handle the common fields first, then folds Mini-specific data into the shared ref flag
 * updated. Every supported button override goes through SendButtonPress, which writes a single
 * "RemoteButton" entry through SetDesired.
 */
namespace Elmedex.Atmo.Services.Things.Models
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Elmedex.ConEx.Domain.Models.Things;
    using Elmedex.Atmo.Domain.Enums;
    using Elmedex.Atmo.Domain.Enums.Mini;
    using Elmedex.Atmo.Domain.Models.Things;
    using Elmedex.Atmo.Domain.Models.Things.Filters;
    using Elmedex.ConEx.Services.Culture;
    using Elmedex.ConEx.Services.Logging;
    using Elmedex.ConEx.Services.Networking.Mqtt;
    using Newtonsoft.Json.Linq;
    using Elmedex.Atmo.Services.Helpers;

    public class CloudConnectedMiniUnit : CloudConnectedAtmoUnit, ICloudConnectedMiniUnit
    {
        /// <summary>
        /// This single filter is fed from the "hepa" key in two places: the reported section passes
        /// its full data through Update, and the display section sets only its status.
        /// </summary>
        public Filter Filter { get; } = new ThreeInOneFilter();

        public MiniUsageInfo Usage { get; } = new MiniUsageInfo();

        public CloudConnectedMiniUnit(ICloudThing cloudThing, IMqttClientService mqttClientService, ILogger logger, ICultureService cultureService, ICloudAtmoUnitsService cloudService, string currentShadow = null) :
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

            if (reported.TryGetProperty<JObject>("hepa", out var filter))
            {
                ProcessFilter(filter, ref updated);
            }
        }

        protected override void ProcessCustom(JObject custom, ref bool updated)
        {
            base.ProcessCustom(custom, ref updated);

            if (custom == null)
            {
                return;
            }

            // Update is evaluated before the ||, so usage is always refreshed. Writing updated ||
            // Usage.Update(...) would skip the refresh whenever an earlier step had already set
            // the flag.
            updated = Usage.Update(custom.ToDictionary()) || updated;
        }

        protected override void ProcessDisplay(JObject display, ref bool updated)
        {
            base.ProcessDisplay(display, ref updated);

            if (display == null)
            {
                return;
            }

            if (display.TryGetProperty<FilterStatus>("hepa", out var s))
            {
                // updated only turns true when the status actually changes, and the status is
                // assigned on the next line either way.
                updated = updated || Filter.Status != s;
                Filter.Status = s;
            }
        }
        
        private void ProcessFilter(JObject filter, ref bool updated)
        {
            if (filter == null)
            {
                return;
            }

            // Same operand order as in ProcessCustom, so Filter.Update runs even when updated is
            // already true.
            updated = Filter.Update(filter.ToDictionary()) || updated;
        }

        protected override Task SendRemoteButtonPress_Power(CancellationToken cancellationToken)
        {
            return SendButtonPress(RemoteButton.Power, cancellationToken);
        }

        protected override Task SendRemoteButtonPress_Auto(CancellationToken cancellationToken)
        {
            return SendButtonPress(RemoteButton.Auto, cancellationToken);
        }

        /// <summary>
        /// The Mini has no Turbo button, so this always throws NotSupportedException and sends
        /// nothing.
        /// </summary>
        protected override Task SendRemoteButtonPress_Turbo(CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        protected override Task SendRemoteButtonPress_Night(CancellationToken cancellationToken)
        {
            return SendButtonPress(RemoteButton.Night, cancellationToken);
        }

        protected override async Task SendRemoteButtonPress_FanSpeed(int fanSpeed, CancellationToken cancellationToken)
        {
            // button needs an initial value because the default branch leaves it unassigned.
            // Speed1 is not sent from that path because validFanSpeed is false there.
            var validFanSpeed = true;
            var button = RemoteButton.Speed1;

            // The Mini accepts speeds 1 to 3. For example, fanSpeed 2 sends Speed2, while 0 or 4
            // fall to default and the task completes without sending any command.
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
            // SetDesired runs inside a thread-pool task, and any exception it throws surfaces when
            // the returned task is awaited.
            return Task.Run(() =>
            {
                SetDesired(new Dictionary<string, object>{{ "RemoteButton", CloudButtonName(button)}});
            });
        }
    }
}
