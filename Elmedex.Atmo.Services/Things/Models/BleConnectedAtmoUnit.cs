/*
 * Wraps a connected BLE device as a unit whose status, firmware details and security handshakes
 * travel over GATT services and authentication messages. The constructor hooks service discovery.
 * Finding the status service leads to its characteristics, which start status updates that feed a
 * subclass's SetState and, for a second characteristic, send the country code. Firmware, radio
 * firmware and hardware versions are cached in fields after a successful read. The three security
 * flows share _sharedKey: either key exchange derives and installs it, pairing encrypts with it to
 * get a certificate, and the authenticated key exchange later looks that certificate up by serial
 * number. Remote-control actions hand the actual writes to abstract methods, and disconnect or
 * Dispose detaches the handlers and cancels the shared token.
 */
using Elmedex.Atmo.Domain.Constants;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Networking.BLE;
using Elmedex.ConEx.Domain.Authentication.Enums;
using Elmedex.ConEx.Domain.Authentication.Models;
using Elmedex.ConEx.Domain.Exceptions.BLE;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Networking.BLE.Events;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Encryption;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE.Security;
using Elmedex.ConEx.Services.Networking.BLE.Security.KeyExchanges;
using Elmedex.ConEx.Services.Things.Models;
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.Atmo.Services.Things.Models
{
    /// <summary>
    /// Subclasses supply status decoding, the button-press writes and the authentication-support
    /// check; the connection lifecycle and handshakes live here.
    /// </summary>
    public abstract class BleConnectedAtmoUnit : ConnectedBluetoothThing, IBleConnectedAtmoUnit
    {
        protected readonly ILogger _logger;
        protected readonly IBleDeviceInformationService _bleDeviceInfoService;
        protected readonly IBleStateService _bleStateService;
        protected readonly IBleAuthenticationService _bleAuthenticationService;
        protected readonly IBleSecurityService _bleSecurityService;
        protected readonly IBleEncryptionService _bleEncryptionService;
        protected readonly IAuthenticationMessageEncrypter _authenticationMessageEncrypter;
        protected readonly IHashingService _digest;
        private readonly ICultureService _cultureService;
        /// <summary>
        /// Cancelled by UnsubscribeAndCancel on disconnect or Dispose and never replaced, so once
        /// cancelled, every later status read, update subscription and country-code send that uses
        /// its token sees a cancelled token for the rest of this instance's life.
        /// </summary>
        protected readonly CancellationTokenSource _connectedCancellationTokenSource;

        /// <summary>
        /// Set when the status service is discovered; kept so its handler can be detached and the
        /// service disposed.
        /// </summary>
        private IService _statusService;
        /// <summary>
        /// Set when the status characteristic is discovered; also used by DeviceState_ValueUpdated
        /// to request fresh reads.
        /// </summary>
        private ICharacteristic _statusCharacteristic;

        private OperatingMode _operatingMode;
        public OperatingMode OperatingMode
        {
            get { return _operatingMode; }
            set { SetProperty(ref _operatingMode, value); }
        }

        private int _fanSpeed;
        public int FanSpeed
        {
            get { return _fanSpeed; }
            set { SetProperty(ref _fanSpeed, value); }
        }

        private int _dustLevel;
        public int DustLevel
        {
            get { return _dustLevel; }
            set { SetProperty(ref _dustLevel, value); }
        }

        public bool _childLockEnabled;
        /// <summary>
        /// Only this class and subclasses can change it; ToggleChildLockAsync watches it for a
        /// change after a button press.
        /// </summary>
        public bool ChildLockEnabled
        {
            get { return _childLockEnabled; }
            protected set { SetProperty(ref _childLockEnabled, value); }
        }

        /// <summary>
        /// Holds the key from the last successful key exchange and stays null until one succeeds;
        /// PerformAuthenticationPairingAsync encrypts with whatever value it holds at that moment.
        /// </summary>
        private byte[] _sharedKey;
        private string _firmwareVersion;
        public string AppFirmwareVersion
        {
            get { return _firmwareVersion; }
            private set { SetProperty(ref _firmwareVersion, value); }
        }

        /// <summary>
        /// Stays at default(DateTime) until a firmware string with a parsable second field is read;
        /// that default is what makes RetrieveFirmwareCharacteristicValuesAsync read the device
        /// again.
        /// </summary>
        private DateTime _firmwareInstallDate;

        private string _wifiFirmwareVersion;
        public string WiFiFirmwareVersion
        {
            get { return _wifiFirmwareVersion; }
            set { SetProperty(ref _wifiFirmwareVersion, value); }
        }

        /// <summary>
        /// Accepts exactly 17 characters: five digits, one letter, four digits, then a
        /// five-character group captured as "hardware" (four digits plus one letter or digit), then
        /// two letters or digits. For example, "12345A67890123BCD" splits as 12345, A, 6789, 0123B,
        /// CD and yields "0123B".
        /// </summary>
        private const string HardwareVersionPattern = "^[0-9]{5}[A-Za-z]{1}[0-9]{4}(?<hardware>[0-9]{4}[A-Za-z0-9])[A-Za-z0-9]{2}$";

        /// <summary>
        /// Cache for GetHardwareVersionAsync; null or empty means it has not been read yet.
        /// </summary>
        private string _hardwareVersion;
        private bool _isAuthenticated;

        protected BleConnectedAtmoUnit(IConnectedBleDevice bleDevice
            , ILogger logger
            , IBleDeviceInformationService bleDeviceInfoService
            , IBleStateService bleStateService
            , IBleAuthenticationService bleAuthenticationService
            , IBleSecurityService bleSecurityService
            , IBleEncryptionService bleEncryptionService
            , IAuthenticationMessageEncrypter authenticationMessageEncrypter
            , IHashingService digest
            , ICultureService cultureService)
            : base(bleDevice)
        {
            _logger = logger;
            _bleDeviceInfoService = bleDeviceInfoService;

            _bleStateService = bleStateService;
            _bleAuthenticationService = bleAuthenticationService;
            _bleSecurityService = bleSecurityService;
            _bleEncryptionService = bleEncryptionService;
            _authenticationMessageEncrypter = authenticationMessageEncrypter;
            _digest = digest;
            _cultureService = cultureService;
            _connectedCancellationTokenSource = new CancellationTokenSource();
            // Subscribing here means discovery events raised after construction reach
            // BleDevice_DiscoveredService; UnsubscribeAndCancel removes this subscription.
            BleDevice.ServiceDiscovered += BleDevice_DiscoveredService;
        }

        /// <summary>
        /// If the device read returns null, the version built here comes from whatever is already
        /// cached, which may still be null.
        /// </summary>
        public async Task<SoftwareVersion> GetFirmwareVersionAsync(CancellationToken cancellationToken)
        {
            await RetrieveFirmwareCharacteristicValuesAsync(cancellationToken);

            return new SoftwareVersion(_firmwareVersion);
        }

        /// <summary>
        /// Shares the read and cache with GetFirmwareVersionAsync, so when the device string has no
        /// parsable second field this returns default(DateTime) and each call reads the device
        /// again.
        /// </summary>
        public async Task<DateTime> GetFirmwareInstallDateAsync(CancellationToken cancellationToken)
        {
            await RetrieveFirmwareCharacteristicValuesAsync(cancellationToken);

            return _firmwareInstallDate;
        }

        /// <summary>
        /// The first non-empty result is cached and returned by later calls without another device
        /// read.
        /// </summary>
        public async Task<string> GetHardwareVersionAsync(CancellationToken cancellationToken)
        {
            if (!string.IsNullOrEmpty(_hardwareVersion))
            {
                return _hardwareVersion;
            }

            string firmware = await _bleDeviceInfoService.RetrieveHardwareVersionAsync(BleDevice, cancellationToken);
            // When the device string matches HardwareVersionPattern only the captured group is
            // kept; otherwise the raw string is cached as is, so an unexpected format still yields
            // a value.
            Match match = Regex.Match(firmware, HardwareVersionPattern);
            if (!match.Success)
            {
                _hardwareVersion = firmware;
                return _hardwareVersion;
            }

            _hardwareVersion = match.Groups["hardware"].Value;

            return _hardwareVersion;
        }

        /// <summary>
        /// Always completes synchronously with a null string.
        /// </summary>
        public Task<string> GetCohortAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult<string>(default(string));
        }

        /// <summary>
        /// The version is read from the device only until a non-empty value has been cached.
        /// </summary>
        public async Task<SoftwareVersion> GetRadioFirmwareVersionAsync(CancellationToken cancellationToken)
        {
            await RetrieveRadioFirmwareCharacteristicValuesAsync(cancellationToken);

            return new SoftwareVersion(_wifiFirmwareVersion);
        }

        private async Task RetrieveFirmwareCharacteristicValuesAsync(CancellationToken cancellationToken)
        {
            // Returns early only when both the version and the install date are cached; a cached
            // version alone does not prevent a new device read.
            if (!string.IsNullOrEmpty(_firmwareVersion))
            {
                if (_firmwareInstallDate != default(DateTime))
                {
                    return;
                }
            }

            // A null string from the device leaves both cached values as they were.
            var firmware = await _bleDeviceInfoService.RetrieveFirmwareVersionAsync(BleDevice, cancellationToken);
            if (firmware == null)
            {
                return;
            }

            // The string is split on commas and each piece trimmed: for "1.5.8206, 1600000000",
            // parts[0] is "1.5.8206" and parts[1] is "1600000000".
            string[] parts = firmware.Split(',').Select(x => x.Trim()).ToArray();

            // String.Split always returns at least one element, so this runs for any non-null
            // string; an empty string sets an empty version, which does not count as cached.
            if (parts.Length >= 1)
            {
                this.AppFirmwareVersion = parts[0];
            }

            // A missing or non-integer second field leaves the install date unchanged; a parsed
            // integer is turned into a DateTime by ToEpochDateTime.
            if (parts.Length >= 2 && int.TryParse(parts[1], out var epoch))
            {
                _firmwareInstallDate = epoch.ToEpochDateTime();
            }
        }

        /// <summary>
        /// Receives the raw status characteristic value from DeviceState_ValueUpdated for every
        /// update whose length is not 20, including a null value; how it is interpreted is up to
        /// the subclass.
        /// </summary>
        protected abstract void SetState(byte[] data);

        /// <summary>
        /// Only the first comma-separated field of the software version string is kept, in
        /// WiFiFirmwareVersion; any further fields are ignored, and a null result leaves the cache
        /// empty so the next call reads again.
        /// </summary>
        private async Task RetrieveRadioFirmwareCharacteristicValuesAsync(CancellationToken cancellationToken)
        {
            if (!string.IsNullOrEmpty(_wifiFirmwareVersion))
            {
                return;
            }

            String firmware = await _bleDeviceInfoService.RetrieveSoftwareVersionAsync(BleDevice, cancellationToken);
            if (firmware == null)
            {
                return;
            }

            string[] parts = firmware.Split(',').Select(x => x.Trim()).ToArray();
            if (parts.Length >= 1)
            {
                WiFiFirmwareVersion = parts[0];
            }
        }

        protected override void OnBleDeviceDisconnected(object sender, EventArgs e)
        {
            base.OnBleDeviceDisconnected(sender, e);

            // Handlers are removed and the connection token cancelled after the base handling, so
            // status reads and country-code sends started with that token are told to stop.
            UnsubscribeAndCancel();
        }

        /// <summary>
        /// Because of the Conditional attribute, calls to Log are dropped from builds that do not
        /// define DEBUG. In DEBUG builds IsVerbose is always true, so every message is logged at
        /// debug level with the runtime type name in front, e.g. "[SomeUnit]: text".
        /// </summary>
        [Conditional("DEBUG")]
        public void Log(string message)
        {
            if (IsVerbose)
            {
                _logger.Debug($"[{this.GetType().Name}]: {message}");
            }
        }

        protected bool IsVerbose => true;

        /// <summary>
        /// Only the status service gets a characteristic handler; every other discovered service
        /// still has its characteristics discovered, but this class does not listen for them. The
        /// handler is attached before discovery is requested, so any characteristic event raised by
        /// that call has a subscriber.
        /// </summary>
        protected virtual void BleDevice_DiscoveredService(object sender, IService service)
        {
            if (service.Uuid.Equals("04311000-0000-FFFF-2621-3775EDC659AD", StringComparison.CurrentCultureIgnoreCase))
            {
                _statusService = service;
                _statusService.CharacteristicDiscovered += StatusService_CharacteristicDiscovered;
                _statusService.DiscoverCharacteristics();
            }
            else
            {
                service.DiscoverCharacteristics();
            }
        }

        protected virtual void StatusService_CharacteristicDiscovered(object sender, CharacteristicDiscoveredEventArgs e)
        {
            try
            {
                // For the status characteristic, updates are started, the value handler attached
                // and an initial read requested, all tied to the connection token so they stop on
                // disconnect.
                if (e.Characteristic.Uuid.Equals("04311000-0001-FFFF-2621-3775EDC659AD", StringComparison.CurrentCultureIgnoreCase))
                {
                    _statusCharacteristic = e.Characteristic;
                    _statusCharacteristic.StartUpdates(_connectedCancellationTokenSource.Token);
                    _statusCharacteristic.ValueUpdated += DeviceState_ValueUpdated;
                    _statusCharacteristic.Read(_connectedCancellationTokenSource.Token);
                }
                else if (e.Characteristic.Uuid.Equals("04311000-0005-FFFF-2621-3775EDC659AD", StringComparison.CurrentCultureIgnoreCase))
                {
                    // The country code is sent on a thread-pool task so this handler returns
                    // without waiting; exceptions inside that task do not reach the catch below.
                    Task.Run(async () =>
                    {
                        await PerformSendCountryCode(_connectedCancellationTokenSource.Token);
                    });
                }
            }
            catch
            {
                // Any exception thrown synchronously while setting up these characteristics starts
                // a disconnect, which is not awaited.
                Task.Run(DisconnectAsync);
            }
        }

        /// <summary>
        /// Runs the anonymous handshake. It sends this side's public data, takes the device's
        /// public data from the reply and derives a shared key. It then proves the key with an
        /// encrypted hash exchanged both ways, and finally confirms and installs the key. Each
        /// response carries a status in its first byte followed by data. IsAuthenticated is set
        /// false here and is not set true even on success.
        /// </summary>
        public async Task PerformAnonymousKeyExchangeAsync(CancellationToken cancellationToken, TimeSpan timeout = default(TimeSpan))
        {
            try
            {
                IsAuthenticated = false;
                using (IAnonymousKeyExchange keyExchange = _bleSecurityService.CreateAnonymousKeyExchange())
                {
                    // Send key exchange initiation request
                    byte[] publicData = keyExchange.GetPublicData();
                    var initiateRequest = new AuthenticationMessage(AuthenticationMessageType.RequestAnonymousKeyExchange, publicData);
                    AuthenticationMessage initiateResponse = await _bleAuthenticationService.SendAndReceiveAsync(BleDevice, initiateRequest, AuthenticationMessageType.StatusAnonymousKeyExchange, cancellationToken, timeout);
                    if ((sbyte)initiateResponse.Payload[0] != (sbyte)AuthenticationMessageStatus.Success)
                    {
                        throw new BleSecurityException("Key exchange initation failed");
                    }

                    // Drops the leading status byte: a 65-byte payload gives 64 bytes of device
                    // public data.
                    byte[] devicePublicData = new byte[initiateResponse.Payload.Length - 1];
                    Buffer.BlockCopy(initiateResponse.Payload, 1, devicePublicData, 0, devicePublicData.Length);

                    // Calculate shared key and send key A verification
                    byte[] sharedKey = keyExchange.CalculateSharedKey(devicePublicData);
                    // The device sends back its own hash of the shared key, encrypted; equality
                    // with aHash is what shows both sides derived the same key.
                    byte[] aHash = _digest.Hash(sharedKey);
                    var keyExchangeAMessage = new AuthenticationMessage(AuthenticationMessageType.RequestAnonymousKeyAVerify, aHash);
                    AuthenticationMessage encryptedKeyExchangeAMessage = _authenticationMessageEncrypter.Encrypt(sharedKey, keyExchangeAMessage);

                    AuthenticationMessage encryptedKeyExchangeAResponseMessage = await _bleAuthenticationService.SendAndReceiveAsync(BleDevice, encryptedKeyExchangeAMessage, AuthenticationMessageType.StatusAnonymousKeyAVerify, cancellationToken, timeout);
                    AuthenticationMessage keyExchangeBMessage = _authenticationMessageEncrypter.Decrypt(sharedKey, encryptedKeyExchangeAResponseMessage);
                    // The decrypted reply has the status in byte 0 and the device's hash after it.
                    var verificationStatus = (AuthenticationMessageStatus)(sbyte)keyExchangeBMessage.Payload[0];
                    if (verificationStatus != AuthenticationMessageStatus.Success)
                    {
                        throw new BleSecurityException($"Key A verification failed: {verificationStatus}");
                    }

                    byte[] bHash = new byte[keyExchangeBMessage.Payload.Length - 1];
                    Buffer.BlockCopy(keyExchangeBMessage.Payload, 1, bHash, 0, bHash.Length);

                    if (!bHash.SequenceEqual(aHash))
                    {
                        // Tells the device that verification failed before throwing; no reply is
                        // awaited for this message.
                        var failBSecret = new AuthenticationMessage(AuthenticationMessageType.RequestAnonymousKeyBVerify, (byte)252);
                        await _bleAuthenticationService.SendAsync(BleDevice, failBSecret, cancellationToken);
                        throw new BleSecurityException("Key B verification failed");
                    }

                    // Send key exchange B verification and encription key to the device
                    var successBSecret = new AuthenticationMessage(AuthenticationMessageType.RequestAnonymousKeyBVerify, (byte)0);
                    // The key is handed to the encryption service and kept in _sharedKey only
                    // after the device acknowledges the success byte, so a failed handshake leaves
                    // any earlier key in place.
                    AuthenticationMessage keyExchangeBResponseMessage = await _bleAuthenticationService.SendAndReceiveAsync(BleDevice, successBSecret, AuthenticationMessageType.StatusAnonymousKeyBVerify, cancellationToken, timeout);
                    var keyExchangeBResponseStatus = (AuthenticationMessageStatus)(sbyte)keyExchangeBResponseMessage.Payload[0];
                    if (keyExchangeBResponseStatus != AuthenticationMessageStatus.Success)
                    {
                        throw new BleSecurityException("Key B verification acknowledgement failed");
                    }

                    _bleEncryptionService.SetEncryptionKey(BleDevice, sharedKey);
                    _sharedKey = sharedKey;
                }
            }
            catch (TaskCanceledException)
            {
                // Cancellation passes through unchanged; every other failure, including the
                // BleSecurityExceptions thrown above, is wrapped in a new BleSecurityException
                // with the original as its inner exception.
                throw;
            }
            catch (Exception e)
            {
                throw new BleSecurityException("Anonymous key exchange failed", e);
            }
        }

        /// <summary>
        /// Runs the same hash-verified handshake as the anonymous exchange, after first sending the
        /// pairing certificate stored for this unit's serial number for the device to check.
        /// Returns false after only the serial-number read when no certificate is stored or no
        /// authenticated key exchange can be created.
        /// </summary>
        public async Task<bool> TryPerformAuthenticatedKeyExchangeAsync(CancellationToken cancellationToken, TimeSpan timeout = default(TimeSpan))
        {
            try
            {
                bool result = false;
                IsAuthenticated = false;
                string serialNumber = await _bleDeviceInfoService.RetrieveSerialNumberAsync(BleDevice, cancellationToken, timeout);
                byte[] certificate = _bleSecurityService.GetPairingCertificate(serialNumber);
                // certificate?.Any() != true covers both a null and an empty certificate.
                if (certificate?.Any() != true)
                {
                    return result;
                }

                if (!_bleSecurityService.TryCreateAuthenticatedKeyExchange(serialNumber, out var keyExchange))
                {
                    return result;
                }

                // The key exchange is disposed here only on the path where creating it succeeded.
                using (keyExchange)
                {
                    // Send pairing certificate and wait for validation
                    var bleCertificateMessage = new AuthenticationMessage(AuthenticationMessageType.RequestAuthKeyExchangeInit, certificate);
                    // Byte 0 of the device's reply to the certificate is its validation status;
                    // anything but Success ends the exchange before any public data is sent.
                    var certificateStatus = (AuthenticationMessageStatus)(sbyte)(await _bleAuthenticationService.SendAndReceiveAsync(BleDevice, bleCertificateMessage, AuthenticationMessageType.StatusAuthKeyExchangeInit, cancellationToken, timeout)).Payload[0];
                    if (certificateStatus != AuthenticationMessageStatus.Success)
                    {
                        throw new BleSecurityException($"Certificate validation failed: {certificateStatus}");
                    }

                    byte[] publicData = keyExchange.GetPublicData();
                    var keyAMessage = new AuthenticationMessage(AuthenticationMessageType.RequestAuthKeyExchange, publicData);
                    AuthenticationMessage keyAResponseMessage = await _bleAuthenticationService.SendAndReceiveAsync(BleDevice, keyAMessage, AuthenticationMessageType.StatusAuthKeyExchange, cancellationToken, timeout);
                    var statusKeyA = (AuthenticationMessageStatus)(sbyte)keyAResponseMessage.Payload[0];
                    if (statusKeyA != AuthenticationMessageStatus.Success)
                    {
                        throw new BleSecurityException($"Signature validation failed: {statusKeyA}");
                    }

                    // As in the anonymous exchange, the device's public data is the reply payload
                    // without its status byte.
                    byte[] devicePublicData = new byte[keyAResponseMessage.Payload.Length - 1];
                    Buffer.BlockCopy(keyAResponseMessage.Payload, 1, devicePublicData, 0, devicePublicData.Length);

                    byte[] sharedKey = keyExchange.CalculateSharedKey(devicePublicData);
                    byte[] aHash = _digest.Hash(sharedKey);

                    var keyExchangeAMessage = new AuthenticationMessage(AuthenticationMessageType.RequestAuthKeyAVerify, aHash);
                    AuthenticationMessage encryptedKeyExchangeAMessage = _authenticationMessageEncrypter.Encrypt(sharedKey, keyExchangeAMessage);

                    AuthenticationMessage encryptedKeyExchangeAResponseMessage = await _bleAuthenticationService.SendAndReceiveAsync(BleDevice, encryptedKeyExchangeAMessage, AuthenticationMessageType.StatusAuthKeyAVerify, cancellationToken, timeout);
                    AuthenticationMessage aKeyExchangeBMessage = _authenticationMessageEncrypter.Decrypt(sharedKey, encryptedKeyExchangeAResponseMessage);
                    var verificationStatus = (AuthenticationMessageStatus)(sbyte)aKeyExchangeBMessage.Payload[0];
                    if (verificationStatus != AuthenticationMessageStatus.Success)
                    {
                        throw new BleSecurityException($"Key A verification failed: {verificationStatus}");
                    }

                    byte[] bHash = new byte[aKeyExchangeBMessage.Payload.Length - 1];
                    Buffer.BlockCopy(aKeyExchangeBMessage.Payload, 1, bHash, 0, bHash.Length);

                    if (!bHash.SequenceEqual(aHash))
                    {
                        var failBSecret = new AuthenticationMessage(AuthenticationMessageType.RequestAuthKeyBVerify, (byte)252);
                        await _bleAuthenticationService.SendAsync(BleDevice, failBSecret, cancellationToken);
                        throw new BleSecurityException("Key B verification failed");
                    }

                    var successBSecret = new AuthenticationMessage(AuthenticationMessageType.RequestAuthKeyBVerify, (byte)0);
                    AuthenticationMessage aKeyExchangeBResponseMessage = await _bleAuthenticationService.SendAndReceiveAsync(BleDevice, successBSecret, AuthenticationMessageType.StatusAuthKeyBVerify, cancellationToken, timeout);
                    var keyExchangeBResponseStatus = (AuthenticationMessageStatus)(sbyte)aKeyExchangeBResponseMessage.Payload[0];
                    if (keyExchangeBResponseStatus != AuthenticationMessageStatus.Success)
                    {
                        throw new BleSecurityException($"Key B verification acknowledgement failed: {keyExchangeBResponseStatus}");
                    }

                    _bleEncryptionService.SetEncryptionKey(BleDevice, sharedKey);
                    _sharedKey = sharedKey;

                    // The only place IsAuthenticated becomes true; the assigned value is also the
                    // return value.
                    return IsAuthenticated = true;
                }
            }
            catch (TaskCanceledException)
            {
                // Cancellation is rethrown; any other failure, including the security exceptions
                // thrown above, becomes a false result, so callers cannot tell a rejected
                // certificate from a transport error.
                throw;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Gets and stores a pairing certificate for later authenticated key exchanges. It puts the
        /// unit into pairing mode and waits for the user to pass a physical challenge on the unit.
        /// It then sends a certificate request encrypted with _sharedKey and stores the certificate
        /// the device returns. A key exchange must succeed first, because the request and response
        /// are encrypted and decrypted with _sharedKey.
        /// </summary>
        public async Task PerformAuthenticationPairingAsync(CancellationToken cancellationToken,
            Action onPhysicalAccessChallengeInitiated = null, Action onPhysicalAccessChallengeCompleted = null,
            TimeSpan timeout = default(TimeSpan))
        {
            try
            {
                IsAuthenticated = false;
                string serialNumber = await _bleDeviceInfoService.RetrieveSerialNumberAsync(BleDevice, cancellationToken, timeout);

                // Send unit into auth pairing mode
                var certificateRequest = new AuthenticationMessage(AuthenticationMessageType.RequestAuthPairingMode);
                AuthenticationMessage certificateResponse = await _bleAuthenticationService.SendAndReceiveAsync(BleDevice, certificateRequest, AuthenticationMessageType.StatusAuthPairingMode, cancellationToken, timeout);
                if ((sbyte)certificateResponse.Payload[0] != (sbyte)AuthenticationMessageStatus.Success)
                {
                    throw new BleSecurityException("Unable to send unit into auth pairing mode");
                }

                // Wait for user to complete physical access challenge
                var physicalAccessChallengeRequest = new AuthenticationMessage(AuthenticationMessageType.RequestAuthChallenge);
                // Called before the challenge request is sent, so the caller can prompt the user
                // while the call below waits for the device's answer within the given timeout.
                if (onPhysicalAccessChallengeInitiated != null)
                {
                    onPhysicalAccessChallengeInitiated();
                }

                var physicalAccessResponse = (sbyte)(await _bleAuthenticationService.SendAndReceiveAsync(BleDevice, physicalAccessChallengeRequest, AuthenticationMessageType.StatusAuthChallenge, cancellationToken, timeout)).Payload[0];
                // A Timeout status gets its own exception type and is checked before the general
                // success test.
                if (physicalAccessResponse == (sbyte)AuthenticationMessageStatus.Timeout)
                {
                    throw new PhysicalAccessChallengeTimeoutException("Timed out before completing physical access challenge");
                }

                if (physicalAccessResponse != (sbyte)AuthenticationMessageStatus.Success)
                {
                    throw new BleSecurityException("Failed physical access challege");
                }

                if (onPhysicalAccessChallengeCompleted != null)
                {
                    onPhysicalAccessChallengeCompleted();
                }

                // Send certifcate generation to the unit
                byte[] certificateRequestData = _bleSecurityService.GenerateCertificateRequest(serialNumber);
                var certificateValidationRequestMessage = new AuthenticationMessage(AuthenticationMessageType.RequestAuthCertificate, certificateRequestData);
                AuthenticationMessage encryptedCertificateRequestMessage = _authenticationMessageEncrypter.Encrypt(_sharedKey, certificateValidationRequestMessage);

                AuthenticationMessage encryptedCertificateResponseMessage = await _bleAuthenticationService.SendAndReceiveAsync(BleDevice, encryptedCertificateRequestMessage, AuthenticationMessageType.StatusAuthCertificate, cancellationToken, timeout);
                AuthenticationMessage decryptedCertificateResponseMessage = _authenticationMessageEncrypter.Decrypt(_sharedKey, encryptedCertificateResponseMessage);
                if ((sbyte)decryptedCertificateResponseMessage.Payload[0] != (sbyte)AuthenticationMessageStatus.Success)
                {
                    throw new BleSecurityException("Unable to retrieve auth certificate");
                }

                // The certificate is the decrypted payload after its status byte.
                var authCertificate = new byte[decryptedCertificateResponseMessage.Payload.Length - 1];
                Buffer.BlockCopy(decryptedCertificateResponseMessage.Payload, 1, authCertificate, 0, authCertificate.Length);

                // Stored under the serial number read at the start, the same key
                // TryPerformAuthenticatedKeyExchangeAsync passes to GetPairingCertificate. This
                // happens before the acknowledgement, so the certificate stays stored even if the
                // acknowledgement step fails.
                _bleSecurityService.SetPairingCertificate(serialNumber, authCertificate);

                // Send success on certificate processing
                var bleCertificateProcessingStatusMessage = new AuthenticationMessage(AuthenticationMessageType.RequestAuthCertificateAck, (byte)0);
                AuthenticationMessage bleCertificateProcessingStatusResponseMessage = await _bleAuthenticationService.SendAndReceiveAsync(BleDevice, bleCertificateProcessingStatusMessage, AuthenticationMessageType.StatusAuthCertificateAck, cancellationToken, timeout);
                if ((sbyte)bleCertificateProcessingStatusResponseMessage.Payload[0] != (sbyte)AuthenticationMessageStatus.Success)
                {
                    throw new BleSecurityException("Failed to acknowledge receipt of certificate");
                }
            }
            catch (TaskCanceledException)
            {
                // Cancellation and security exceptions pass through unchanged; anything else is
                // wrapped in a BleSecurityException.
                throw;
            }
            catch (BleSecurityException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new BleSecurityException("Authentication pairing failed", e);
            }
        }

        /// <summary>
        /// Each toggle pairs a target mode with the subclass button-press method for it and leaves
        /// the rest to ToggleOperatingMode.
        /// </summary>
        public Task<OperatingMode> ToggleStandbyModeAsync(CancellationToken cancellationToken)
        {
            return this.ToggleOperatingMode(OperatingMode.Standby, SendRemoteButtonPress_Power, cancellationToken);
        }

        public Task<OperatingMode> ToggleAutoModeAsync(CancellationToken cancellationToken)
        {
            return this.ToggleOperatingMode(OperatingMode.Auto, SendRemoteButtonPress_Auto, cancellationToken);
        }

        public Task<OperatingMode> ToggleTurboModeAsync(CancellationToken cancellationToken)
        {
            return this.ToggleOperatingMode(OperatingMode.Turbo, SendRemoteButtonPress_Turbo, cancellationToken);
        }

        public Task<OperatingMode> ToggleNightModeAsync(CancellationToken cancellationToken)
        {
            return this.ToggleOperatingMode(OperatingMode.Night, SendRemoteButtonPress_Night, cancellationToken);
        }

        public async Task<int> SetFanSpeedAsync(int fanSpeed, CancellationToken cancellationToken)
        {
            // The predicate becomes true once FanSpeed equals the requested value; the result is
            // FanSpeed as it stands when SendRemoteButtonPress returns, which may differ from the
            // request.
            await this.SendRemoteButtonPress((token) => SendRemoteButtonPress_FanSpeed(fanSpeed, cancellationToken), () => FanSpeed == fanSpeed, cancellationToken);

            return FanSpeed;
        }

        public async Task<bool> ToggleChildLockAsync(CancellationToken cancellationToken)
        {
            // The value before the press is kept so the predicate is true on any change, whichever
            // way the lock moves.
            bool prevChildLockEnabled = ChildLockEnabled;

            await this.SendRemoteButtonPress(SendRemoteButtonPress_ChildLock, () => ChildLockEnabled != prevChildLockEnabled, cancellationToken);

            return ChildLockEnabled;
        }

        protected virtual void DeviceState_ValueUpdated(object sender, CharacteristicReadEventArgs e)
        {
            // A 20-byte value never reaches SetState; a new read of the status characteristic is
            // requested instead. Any other length goes straight to SetState, and so does a null
            // value, because the null-conditional comparison is then false.
            if (e.Characteristic.Value?.Length == 20)
            {
                _statusCharacteristic.Read(_connectedCancellationTokenSource.Token);
                return;
            }

            SetState(e.Characteristic.Value);
        }

        /// <summary>
        /// Implemented by subclasses; nothing in this class calls it.
        /// </summary>
        public abstract Task<bool> IsAuthenticationSupported(CancellationToken cancellationToken);

        /// <summary>
        /// Subclass-supplied writes for each remote-control button; this class only passes them to
        /// ToggleOperatingMode or SendRemoteButtonPress.
        /// </summary>
        abstract protected Task SendRemoteButtonPress_Power(CancellationToken cancellationToken);
        abstract protected Task SendRemoteButtonPress_Auto(CancellationToken cancellationToken);
        abstract protected Task SendRemoteButtonPress_Turbo(CancellationToken cancellationToken);
        abstract protected Task SendRemoteButtonPress_Night(CancellationToken cancellationToken);
        abstract protected Task SendRemoteButtonPress_FanSpeed(int fanSpeed, CancellationToken cancellationToken);
        abstract protected Task SendRemoteButtonPress_ChildLock(CancellationToken cancellationToken);

        /// <summary>
        /// Reads the firmware version first, using the cache when it is filled, and returns without
        /// sending for older units; otherwise the country preference from the culture service is
        /// sent to the device.
        /// </summary>
        public async Task PerformSendCountryCode(CancellationToken cancellationToken)
        {
            // Countr code was introduced at v1.5.8206
            if (await GetFirmwareVersionAsync(cancellationToken) < SkyFirmware.v1_5_8206)
            {
                return;
            }

            string isoLanguage = _cultureService.GetCountryPreference();
            await _bleStateService.SendIsoCountryCodeAsync(BleDevice, isoLanguage, cancellationToken);
        }

        /// <summary>
        /// Each step checks for null, so this can run from both the disconnect handler and Dispose.
        /// Removing a handler that is not attached, or cancelling an already cancelled source, has
        /// no effect.
        /// </summary>
        private void UnsubscribeAndCancel()
        {
            if (BleDevice != null)
            {
                BleDevice.ServiceDiscovered -= BleDevice_DiscoveredService;
            }

            if (_statusService != null)
            {
                _statusService.CharacteristicDiscovered -= StatusService_CharacteristicDiscovered;
            }

            if (_statusCharacteristic != null)
            {
                _statusCharacteristic.ValueUpdated -= DeviceState_ValueUpdated;
            }

            _connectedCancellationTokenSource?.Cancel();
        }

        /// <summary>
        /// Handlers are detached and the token cancelled before the status service and
        /// characteristic are disposed; base.Dispose runs last.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeAndCancel();
            _statusService?.Dispose();
            _statusCharacteristic?.Dispose();

            base.Dispose();
        }

        /// <summary>
        /// Set false at the start of every authentication method and set true only by a successful
        /// authenticated key exchange.
        /// </summary>
        public bool IsAuthenticated
        {
            get => this._isAuthenticated;
            set => SetProperty(ref _isAuthenticated, value);
        }
    }
}
