/*
 * Keeps a local mirror of one cloud-connected unit's device shadow and sends commands back as
 * desired-state updates on the "$aws/things/{id}/shadow/update" topic. Incoming shadow JSON runs
 * through ProcessShadow, then ProcessState and ProcessMetadata, then the per-section handlers.
 * Each handler sets properties and ORs any change into a shared `updated` flag that the base class
 * receives. Detail mode (per-second reporting) is requested through SetDesired and kept alive by a
 * delayed re-check that stops when the unit disconnects. Thing attributes are fetched lazily under
 * a one-permit semaphore. A static table of app-initiated disconnect times, shared by every
 * instance, overrides reported connectivity for ten minutes.
 */
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Helpers;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Networking.Mqtt;
using Elmedex.ConEx.Services.Things.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Services.Logging;
using JsonConvert = Newtonsoft.Json.JsonConvert;

namespace Elmedex.Atmo.Services.Things.Models
{
    /// <summary>
    /// Subclasses supply only the per-model remote button senders; shadow parsing, detail mode and
    /// attribute lookup are shared here.
    /// </summary>
    public abstract class CloudConnectedAtmoUnit : ConnectedCloudThing, ICloudConnectedAtmoUnit
    {
        /// <summary>
        /// Formatted with ThingId in SetDesired to build the publish topic.
        /// </summary>
        private const string ThingShadowUpdatePattern = "$aws/things/{0}/shadow/update";
        /// <summary>
        /// Default detail mode length, and also the base of the keep-alive delay in
        /// SetDetailModeSeconds.
        /// </summary>
        private const ushort DetailModeDefaultSeconds = 300;
        private const ushort DetailModeGracePeriodSeconds = 30;
        
        #region Fields
        /// <summary>
        /// Keyed by serial number and static, so a new instance for the same unit still sees a
        /// disconnect recorded by an earlier one.
        /// </summary>
        private static IDictionary<string, DateTime> AppDisconnectedTimes { get; set; } = new Dictionary<string, DateTime>();

        private OperatingMode _operatingMode;
        private int _fanSpeed;
        private int _dustLevel;
        private bool _isConnected;
        private DateTime _lastConnected;
        private string _hardwareVersion;
        private string _wifiFirmwareVersion;
        private bool _childLockEnabled;
        /// <summary>
        /// Last detailModeSeconds the device reported; zero means detail mode has ended, which is
        /// what EnsureChattyMode checks for.
        /// </summary>
        private ushort _detailModeSeconds;
        /// <summary>
        /// Replaced on every SetDetailModeSeconds call so that only the newest keep-alive timer can
        /// fire.
        /// </summary>
        private CancellationTokenSource _chattyCts;
        private readonly ILogger _logger;

        private readonly ICultureService _cultureService;
        private readonly ICloudAtmoUnitsService _cloudService;
        /// <summary>
        /// One permit, so concurrent Get*Async callers share a single cloud fetch instead of each
        /// issuing their own.
        /// </summary>
        private readonly SemaphoreSlim _retrieveAttributesSemaphore;
        /// <summary>
        /// Null means the attributes were never fetched or were invalidated by a reported
        /// recipeVersion; RetrieveAttributesAsync refetches only in that case.
        /// </summary>
        private ThingAttributes _attributes;
        protected string _firmwareVersion;
        private DateTime _firmwareInstallDate;
        private string _cohort;

        #endregion Fields

        #region Properties

        public OperatingMode OperatingMode
        {
            get => _operatingMode;
            set => SetProperty(ref _operatingMode, value);
        }
        public int FanSpeed
        {
            get => _fanSpeed;
            set => SetProperty(ref _fanSpeed, value);
        }
        public int DustLevel
        {
            get => _dustLevel;
            set => SetProperty(ref _dustLevel, value);
        }

        public bool IsConnected
        {
            get => _isConnected;
            set => SetProperty(ref _isConnected, value);
        }

        public DateTime LastConnected
        {
            get => _lastConnected;
            private set => SetProperty(ref _lastConnected, value);
        }

        public string HardwareVersion
        {
            get => _hardwareVersion;
            private set => SetProperty(ref _hardwareVersion, value);
        }

        public string SerialNumber => ThingId;

        public string WiFiFirmwareVersion
        {
            get => _wifiFirmwareVersion;
            private set => SetProperty(ref _wifiFirmwareVersion, value);
        }

        public bool ChildLockEnabled
        {
            get => _childLockEnabled;
            set => SetProperty(ref _childLockEnabled, value);
        }

        public FirmwareUpdateInfo FirmwareUpdate { get; private set; } = new FirmwareUpdateInfo();

        public NetworkInfo Network { get; } = new NetworkInfo();

        #endregion Properties

        #region Constructors

        protected CloudConnectedAtmoUnit(ICloudThing cloudThing, IMqttClientService mqttClientService, 
            ILogger logger,
            ICultureService cultureService, ICloudAtmoUnitsService cloudService, string currentShadow = null)
            : base(cloudThing, mqttClientService)
        {
            _logger = logger;
            _cultureService = cultureService;
            _cloudService = cloudService;
            _retrieveAttributesSemaphore = new SemaphoreSlim(1, 1);

            // The hardware version of the unit is included as part of its Thing Id, so it is immediately available.
            _hardwareVersion = ParseHardwareRevision(cloudThing?.ThingId);
            // May be null here, in which case the attributes are fetched on first use by a
            // Get*Async call.
            _attributes = cloudThing?.Thing;

            // Some thing properties can be retrieved from more than one place, resulting in a priority. Some places are stale or
            // otherwise not fully reliable, and those should be the last thing we look at.  The hardware_version, as determined
            // by the parse above, is considered in the category of reliable and freshest, and is thus checked first.

            ParseAttributes();

            // An explicitly passed shadow wins over the payload stored on cloudThing; if both are
            // null, ProcessShadow returns false and nothing is set.
            ProcessShadow(currentShadow ?? cloudThing?.Shadow?.Payload);

            // Send this after everything else is done.
            SendCurrentCountry();
        }

        #endregion Constructors

        #region Publish stuff

        public void EnsureChattyMode()
        {
            // Detail mode is re-requested only when the device reports it as finished and is
            // online, so the keep-alive loop stops on its own while the unit is disconnected.
            if (_detailModeSeconds == 0 && IsConnected)
            {
                SetDetailModeSeconds();
            }
        }

        #endregion Publish stuff

        #region Subscribe stuff
        // This is part of the update and get handling
        protected override bool ShadowUpdated(string shadow)
        {
            return ProcessShadow(shadow);
        }

        protected override bool ShadowRetrieved(string shadow)
        {
            return ProcessShadow(shadow);
        }

        protected virtual bool ProcessShadow(string shadowStr)
        {
            if (string.IsNullOrEmpty(shadowStr))
            {
                return false;
            }

            // Malformed JSON makes Newtonsoft throw, and nothing here catches it.
            var shadow = JsonConvert.DeserializeObject<JObject>(shadowStr);

            bool updated = false;

            // State is processed before metadata, so the metadata check below compares against the
            // detailModeSeconds value from this same shadow.
            if (shadow.TryGetProperty("state", out JObject state))
            {
                ProcessState(state, ref updated);
            }

            if (shadow.TryGetProperty("metadata", out JObject metadata))
            {
                ProcessMetadata(metadata, ref updated);
            }

            return updated;
        }

        protected virtual void ProcessState(JObject state, ref bool updated)
        {
            if (state == null)
            {
                return;
            }

            if (state.TryGetProperty("reported", out JObject reported))
            {
                ProcessReported(reported, ref updated);
            }
        }

        protected virtual void ProcessMetadata(JObject metadata, ref bool updated)
        {
            if (metadata == null)
            {
                return;
            }

            if (metadata.TryGetProperty("reported", out JObject reported))
            {
                // If more seconds have passed since the device last reported detailModeSeconds
                // than that value itself, the period has lapsed, and a value one higher is
                // requested. For example, a reported 300 with a timestamp 400 seconds old leads to
                // a request for 301. The ushort cast wraps 65535 to 0.
                if (reported.TryGetProperty("detailModeSeconds", out JObject detailModeSeconds) &&
                    detailModeSeconds.TryGetProperty("timestamp", out int timestamp))
                {
                    var metadataTime = timestamp.ToEpochDateTime();
                    if (_detailModeSeconds > 0)
                    {
                        var diff = DateTime.UtcNow - metadataTime;
                        if (diff.TotalSeconds > _detailModeSeconds)
                        {
                            SetDetailModeSeconds((ushort)(_detailModeSeconds + 1));
                        }
                    }
                }
                
                // Update LastConnected
                if (reported.TryGetProperty("system", out JObject system) && 
                    system.TryGetProperty("connected", out JObject connected) && 
                    connected.TryGetProperty("timestamp", out int connectedTimestamp))
                {
                    var connectedDateTime = connectedTimestamp.ToEpochDateTime();
                    // Marks the shadow as updated only when the connection timestamp actually
                    // moved.
                    updated |= LastConnected != connectedDateTime;
                    LastConnected = connectedDateTime;
                }
            }
        }

        protected virtual void ProcessReported(JObject reported, ref bool updated)
        {
            if (reported == null)
            {
                return;
            }

            if (reported.TryGetProperty("system", out JObject system))
            {
                ProcessSystem(system, ref updated, reported);
            }

            if (reported.TryGetProperty("network", out JObject network))
            {
                ProcessNetwork(network, ref updated);
            }

            if (reported.TryGetProperty("firmwareUpdate", out JObject firmwareUpdate))
            {
                ProcessFirmwareUpdate(firmwareUpdate, ref updated);
            }
            
            if (reported.TryGetProperty("display", out JObject display))
            {
                ProcessDisplay(display, ref updated);
            }
            // Handled after "system", so IsConnected from the same shadow is already current when
            // EnsureChattyMode checks it.
            if (reported.TryGetProperty("detailModeSeconds", out ushort detailModeSeconds))
            {
                updated = updated || detailModeSeconds != _detailModeSeconds;
                _detailModeSeconds = detailModeSeconds;
                EnsureChattyMode();
            }
        }

        protected virtual void ProcessSystem(JObject system, ref bool updated, JObject reported)
        {
            if (system == null)
            {
                return;
            }

            if (system.TryGetProperty("custom", out JObject custom))
            {
                ProcessCustom(custom, ref updated);
            }

            if (system.TryGetProperty("wifiFirmwareVersion", out string wifiFirmwareVersion))
            {
                updated = updated || WiFiFirmwareVersion != wifiFirmwareVersion;
                WiFiFirmwareVersion = wifiFirmwareVersion;
            }

            // Only the presence of recipeVersion matters; its value is ignored.
            if (system.TryGetProperty("recipeVersion", out string recipeVersion))
            {
                // We do not just set this knowing that it likely happens with the shadow
                // we get back from the AWS SDK, where _cohort has already been set.  We're counting
                // on the next GetDeviceReported to be more relevant and possibly mark us updated.
                _attributes = null;
            }

            if (system.TryGetProperty("connected", out bool connected))
            {
                // A recent app-side disconnect forces the unit to be treated as offline even if
                // the shadow says connected.
                if (IsOverrideConnected())
                {
                    connected = false;
                }
                    
                var connectedChanged = IsConnected != connected;

                updated = updated || connectedChanged;
                IsConnected = connected;
                if (!connected)
                {
                    // Raised for every shadow that reports connected as false, not only when the
                    // value changes.
                    InvokeDisconnected(this, EventArgs.Empty);
                }
                else
                {
                    // Check for a sudden change to IsConnected and reestablish detail mode if needed.
                    if (connectedChanged && reported != null &&
                        reported.TryGetProperty("detailModeSeconds", out ushort detailModeSeconds) &&
                        detailModeSeconds == 0)
                    {
                        SetDetailModeSeconds();
                    }
                
                }
                
            }

            // childLock - bool
            if (system.TryGetProperty("childLock", out bool childLock))
            {
                updated = updated || _childLockEnabled != childLock;
                ChildLockEnabled = childLock;
            }
        }
        
        protected virtual void ProcessNetwork(JObject network, ref bool updated)
        {
            if (network == null)
            {
                return;
            }

            // Update is called before `|| updated` so it always runs; reversing the operands would
            // skip it once an earlier section had already set the flag.
            updated = Network.Update(network.ToDictionary()) || updated;
        }
        
        protected virtual void ProcessFirmwareUpdate(JObject firmwareUpdate, ref bool updated)
        {
            if (firmwareUpdate == null)
            {
                return;
            }

            // Same ordering as for Network: the Update call must not be short-circuited.
            updated = FirmwareUpdate.Update(firmwareUpdate.ToDictionary()) || updated;
        }
        
        protected virtual void ProcessDisplay(JObject display, ref bool updated)
        {
            if (display == null)
            {
                return;
            }

            // The shadow's display.dust and display.speed are the source of DustLevel and
            // FanSpeed. SetFanSpeedAsync waits for FanSpeed to change here.
            if (display.TryGetProperty("dust", out int dust))
            {
                updated = updated || dust != DustLevel;
                DustLevel = dust;
            }

            if (display.TryGetProperty("speed", out int speed))
            {
                updated = updated || speed != FanSpeed;
                FanSpeed = speed;
            }
        }

        protected virtual void ProcessCustom(JObject custom, ref bool updated)
        {
            if (custom == null)
            {
                return;
            }

            // The mode value is read straight into the OperatingMode enum; a missing or unreadable
            // value leaves OperatingMode unchanged.
            if (custom.TryGetProperty("mode", out OperatingMode mode))
            {
                updated = updated || OperatingMode != mode;
                OperatingMode = mode;
            }
        }
        
        #endregion Subscribe stuff

        #region Methods

        public virtual void BeginFirmwareUpdate()
        {
            // Only publishes the request; progress comes back through the reported firmwareUpdate
            // section into FirmwareUpdate.
            SetDesired(new Dictionary<string, object>
            {
                {"firmwareUpdate", true}
            });
        }
        
        protected virtual void SendCurrentCountry()
        {
            // The preferred country is sent upper-cased; a null preference makes ToUpper throw,
            // which would also abort the constructor.
            var country = _cultureService.GetCountryPreference();

            SetDesired(new Dictionary<string, object>
            {
                {"locale", country.ToUpper()}
            });
        }

        /// <summary>
        /// Enables or disables chatty mode on the given device.
        /// </summary>
        /// <param name="detailModeSeconds">Time in seconds to receive attributes at the extremely high rate of once a second.</param>
        protected virtual void SetDetailModeSeconds(ushort detailModeSeconds = DetailModeDefaultSeconds)
        {
            // Publishes the request first, then restarts the keep-alive timer.
            SetDesired(new Dictionary<string, object>
            {
                {"detailModeSeconds", detailModeSeconds}
            });
            
            _chattyCts?.Cancel();
            _chattyCts = new CancellationTokenSource();
            // The token is captured now, so a later call's Cancel stops this timer and not the new
            // one.
            var chattyToken = _chattyCts.Token;

            // We will extend the detail mode after 300+ seconds to maintain sync.
            _ = Task.Run(async () =>
            {
                try
                {
                    // Afford a 30 second grace period for device to go to quiet mode before restarting.
                    await Task.Delay(TimeSpan.FromSeconds(DetailModeDefaultSeconds + DetailModeGracePeriodSeconds),
                        chattyToken);
                    EnsureChattyMode();
                }
                catch (Exception)
                {
                    // Ignore
                }
            });
        }
        
        /// <summary>
        /// The cloud knows a remote button by its camel-case name, the fan speeds as fanSpeed1 to fanSpeed5.
        /// </summary>
        protected static string CloudButtonName(Enum button)
        {
            // For example, Speed3 becomes "fanSpeed3" and ChildLock becomes "childLock"; only the
            // first character is lowercased.
            var name = button.ToString();
            name = name.StartsWith("Speed") ? "fan" + name : name;
            return char.ToLowerInvariant(name[0]) + name.Substring(1);
        }

        protected virtual void SetDesired(IDictionary<string, object> values)
        {
            // Produces a payload such as {"state":{"desired":{"firmwareUpdate":true}}}.
            var payload = JsonConvert.SerializeObject(new { state = new { desired = values } });
            _logger.Debug("[CloudConnectedAtmoUnit] Sending message: " + payload);
            Publish(string.Format(ThingShadowUpdatePattern, ThingId), payload);
        }
        
        #endregion Methods

        #region Helper Thing Shadow Retrieval

        /// <summary>
        /// Each getter below ensures the attributes are loaded, then reads the field
        /// ParseAttributes filled.
        /// </summary>
        public async Task<SoftwareVersion> GetFirmwareVersionAsync(CancellationToken cancellationToken)
        {
            await RetrieveAttributesAsync(cancellationToken);
            return new SoftwareVersion(_firmwareVersion);
        }

        public Task<SoftwareVersion> GetRadioFirmwareVersionAsync(CancellationToken cancellationToken)
        {
            // The radio version comes from the shadow's system.wifiFirmwareVersion, so no cloud
            // fetch is needed.
            return Task.FromResult(new SoftwareVersion(WiFiFirmwareVersion));
        }

        public async Task<string> GetHardwareVersionAsync(CancellationToken cancellationToken)
        {
            await RetrieveAttributesAsync(cancellationToken);
            return HardwareVersion;
        }

        public async Task<DateTime> GetFirmwareInstallDateAsync(CancellationToken cancellationToken)
        {
            await RetrieveAttributesAsync(cancellationToken);
            return _firmwareInstallDate;
        }

        public async Task<string> GetCohortAsync(CancellationToken cancellationToken)
        {
            await RetrieveAttributesAsync(cancellationToken);
            return _cohort;
        }

        private async Task RetrieveAttributesAsync(CancellationToken cancellationToken)
        {
            // If cancellation throws here, the try block is never entered, so Release is not
            // called for a permit that was never taken.
            await _retrieveAttributesSemaphore.WaitAsync(cancellationToken);
            try
            {
                
                if (_attributes != null)
                {
                    return;
                }

                // Runs only while holding the permit, so at most one fetch per instance is in
                // flight.
                var response = await _cloudService.GetThingAsync(ThingId, ThingType,
                    cancellationToken);

                // A null response leaves _attributes null, so ParseAttributes does nothing and the
                // next call tries again.
                _attributes = response?.Thing;
                ParseAttributes();
            }
            finally
            {
                _retrieveAttributesSemaphore.Release();
            }
        }

        private void ParseAttributes()
        {
            if (_attributes == null)
            {
                // We haven't fetched the attributes yet. Nothing to do at this point, but this function may be called more than once.
                return;
            }

            RetrieveStringAttribute("version_current", out string versionCurrent);
            // Once a firmware version is known, a later value equal to SkyFirmware.v0_0_0 does not
            // overwrite it; any other value, including the empty string returned for a missing
            // attribute, does.
            if (_firmwareVersion == null || versionCurrent != (string)(SoftwareVersion)SkyFirmware.v0_0_0)
            {
                _firmwareVersion = versionCurrent;
            }

            // The hardware version parsed from the thing id takes priority; the attribute is used
            // only when that parse gave null or empty.
            if (string.IsNullOrEmpty(_hardwareVersion))
            {
                RetrieveStringAttribute("hardware_version", out _hardwareVersion);
            }

            RetrieveDateTimeAttribute("firmware_install_date", out _firmwareInstallDate);
            // Install date and cohort are overwritten on every parse, unlike the firmware and
            // hardware versions.
            RetrieveStringAttribute("cohort", out _cohort);
        }

        private void RetrieveStringAttribute(string attributeName, out string attributeValue)
        {
            // isValuePresent is null when _attributes or its Attributes is null; LogIssues treats
            // that the same as a missing key.
            attributeValue = string.Empty;
            var isValuePresent = _attributes?.Attributes?.TryGetValue(attributeName, out attributeValue);
            
            LogIssues(isValuePresent, attributeName);
        }

        private void RetrieveDateTimeAttribute(string attributeName, out DateTime attributeValue)
        {
            attributeValue = default(DateTime);
            var attributeValueString = string.Empty;
            var isValuePresent = _attributes?.Attributes?.TryGetValue(attributeName, out attributeValueString);
            LogIssues(isValuePresent, attributeName);

            if (isValuePresent == true)
            {
                // The attribute is parsed as a whole-number epoch timestamp; a non-numeric value
                // leaves the default DateTime and logs an error.
                var isValueConverted = long.TryParse(attributeValueString, out long timestamp);

                if (isValueConverted)
                {
                    attributeValue = timestamp.ToEpochDateTime();
                }
                else
                {
                    LogIssues(isValueConverted, attributeName);
                }
            }
        }

        private void LogIssues(bool? isValuePresent, string attributeName)
        {
            // Logs for both false and null, so absent attributes and unloaded attributes are
            // reported alike.
            if (isValuePresent != true)
            {
                var error = $"An issue occurred while retrieving the '{attributeName}' attribute from Thing '{ThingId}'.";
                _logger.Error(error);
            }
        }

        private void SetAppDisconnectedTime()
        {
            // Uses UTC, matching the DateTime.UtcNow comparison in IsOverrideConnected.
            AppDisconnectedTimes[SerialNumber] = DateTime.UtcNow;
        }
        
        private DateTime? GetAppDisconnectedTime()
        {
            if (AppDisconnectedTimes.TryGetValue(SerialNumber, out var disconnectedAt))
            {
                return disconnectedAt;
            }
            else
            {
                return null;
            }
        }

        private bool IsOverrideConnected()
        {
            var appDisconnectedTime = GetAppDisconnectedTime();
            // The override applies only if the app disconnected after the last reported connection
            // and less than ten minutes ago. For example, with a disconnect at 12:00 and
            // LastConnected at 11:50, it holds at 12:05 but not at 12:11. A reconnect timestamp
            // later than the disconnect also ends it.
            if (appDisconnectedTime != null &&
                appDisconnectedTime.Value > LastConnected)
            {
                return (DateTime.UtcNow - appDisconnectedTime.Value).TotalMinutes < 10;
            }

            return false;
        }

        #endregion Helper Thing Shadow Retrieval

        #region IConnectedAtmoUnit implementation

        /// <inheritdoc />
        public Task<IConnectedAtmoUnit> ConnectAsync()
        {
            // No connection work is done here; the instance is returned as is.
            return Task.FromResult((IConnectedAtmoUnit)this);
        }

        /// <inheritdoc />
        public override async Task DisconnectAsync()
        {
            // Recording the time first means shadows arriving afterwards are forced to
            // disconnected. Cancelling stops the pending detail mode re-check.
            SetAppDisconnectedTime();
            _chattyCts?.Cancel();
            InvokeDisconnected(this, EventArgs.Empty);
        }

        /// <inheritdoc />
        public Task<OperatingMode> ToggleStandbyModeAsync(CancellationToken cancellationToken)
        {
            // Each toggle passes the target mode and the subclass's button sender to
            // ToggleOperatingMode.
            return this.ToggleOperatingMode(OperatingMode.Standby, SendRemoteButtonPress_Power, cancellationToken);
        }

        /// <inheritdoc />
        public Task<OperatingMode> ToggleAutoModeAsync(CancellationToken cancellationToken)
        {
            return this.ToggleOperatingMode(OperatingMode.Auto, SendRemoteButtonPress_Auto, cancellationToken);
        }

        /// <inheritdoc />
        public Task<OperatingMode> ToggleTurboModeAsync(CancellationToken cancellationToken)
        {
            return this.ToggleOperatingMode(OperatingMode.Turbo, SendRemoteButtonPress_Turbo, cancellationToken);
        }

        /// <inheritdoc />
        public Task<OperatingMode> ToggleNightModeAsync(CancellationToken cancellationToken)
        {
            return this.ToggleOperatingMode(OperatingMode.Night, SendRemoteButtonPress_Night, cancellationToken);
        }

        /// <inheritdoc />
        public async Task<int> SetFanSpeedAsync(int fanSpeed, CancellationToken cancellationToken)
        {
            // The lambda ignores its own token and passes the method's cancellationToken. The wait
            // ends when a shadow reports the requested speed through ProcessDisplay.
            await this.SendRemoteButtonPress(token => SendRemoteButtonPress_FanSpeed(fanSpeed, cancellationToken),
                () => FanSpeed == fanSpeed, cancellationToken);

            // Returns whatever speed the shadow last reported, which may differ from the one
            // requested.
            return FanSpeed;
        }

        /// <inheritdoc />
        public async Task<bool> ToggleChildLockAsync(CancellationToken cancellationToken)
        {
            // Set a flag so we can wait for either a successfull toggle or a timeout (no change)
            var prevChildLockEnabled = ChildLockEnabled;
            // The SendRemoteButtonPress function will check the ChildLockEnabled flag
            // to determine if successfully executed
            await this.SendRemoteButtonPress(
                SendRemoteButtonPress_ChildLock, () => ChildLockEnabled != prevChildLockEnabled,
                cancellationToken);

            return ChildLockEnabled;
        }
        
        private string ParseHardwareRevision(string thingId)
        {
            // For ids of 15 or more characters, characters 10 to 14 are taken; for example,
            // "ABCDEFGHIJKLMNOPQ" gives "KLMNO". Shorter, empty or null ids are returned
            // unchanged.
            if (!string.IsNullOrEmpty(thingId) && thingId.Length >= 15)
            {
                return thingId.Substring(10, 5);
            }
            return thingId;
        }
        #endregion IConnectedAtmoUnit implementation

        #region Implementations specific
        /// <summary>
        /// Each model implements how a remote button press is sent; callers here wait for the
        /// resulting shadow change.
        /// </summary>
        protected abstract Task SendRemoteButtonPress_Power(CancellationToken cancellationToken);
        protected abstract Task SendRemoteButtonPress_Auto(CancellationToken cancellationToken);
        protected abstract Task SendRemoteButtonPress_Turbo(CancellationToken cancellationToken);
        protected abstract Task SendRemoteButtonPress_Night(CancellationToken cancellationToken);
        protected abstract Task SendRemoteButtonPress_FanSpeed(int fanSpeed, CancellationToken cancellationToken);
        protected abstract Task SendRemoteButtonPress_ChildLock(CancellationToken cancellationToken);
        #endregion Implementations specific
    }
}
