/*
 * Runs a firmware update over BLE by writing one-byte commands and Intel HEX data records to a
 * device, then waiting for the device's answer on a status characteristic. Each public method
 * first discovers the command, data and status characteristics and turns on status notifications.
 * It then erases, writes, verifies and activates the application area, the radio area or both.
 * WriteCommandAsync and WriteDataAsync share one pattern: attach a status handler, write, then
 * wait for a terminal status code, retrying on timeout or failure. TryParseDataRecord carries the
 * extended address offset from one HEX line to the next through a ref parameter.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Enums;
using Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Models;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Networking.BLE.Events;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Networking.BLE;

namespace Elmedex.Atmo.Services.Networking.BLE
{
    /// <summary>
    /// Holds no per-update state apart from _stopwatch, so each public call builds its own
    /// characteristics, counters and address offset.
    /// </summary>
    public class BleFirmwareUpdateService : IBleFirmwareUpdateService
    {
        /// <summary>
        /// The UUID of the GATT service that contains all three characteristics; the characteristic
        /// UUIDs are written inline in each update method.
        /// </summary>
        private const string ServiceId = "04311003-0000-FFFF-2621-3775EDC659AD";
        /// <summary>
        /// Retries after the first attempt, so one command or data record gets at most six
        /// attempts.
        /// </summary>
        private const int NumRetries = 5;
        /// <summary>
        /// How long one attempt waits for a terminal status notification before it counts as failed
        /// and is retried.
        /// </summary>
        private const int StatusTimeoutSeconds = 30;

        private readonly ILogger _logger;
        private readonly IBleSerializationFactory _serializationFactory;
        private readonly Stopwatch _stopwatch;

        public BleFirmwareUpdateService(ILogger logger, IBleSerializationFactory serializationFactory)
        {
            _logger = logger;
            _serializationFactory = serializationFactory;
            _stopwatch = new Stopwatch();
        }

        /// <summary>
        /// Log writes only when a subclass overrides this to return true.
        /// </summary>
        protected virtual bool IsVerbose => false;

        public async Task UpdateApplicationFirmwareAsync(IConnectedBleDevice bleDevice, string applicationImageHex, CancellationToken cancellationToken, IProgress<FirmwareUpdateProgress> progress = null)
        {
            ICharacteristic cmdChar = await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311003-0001-FFFF-2621-3775EDC659AD", cancellationToken);
            ICharacteristic dataChar = await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311003-0002-FFFF-2621-3775EDC659AD", cancellationToken);
            ICharacteristic statusChar = await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311003-0003-FFFF-2621-3775EDC659AD", cancellationToken);

            // Notifications are enabled before any write, so the status replies that the write
            // helpers wait for actually arrive.
            statusChar.StartUpdates(cancellationToken);

            // The area is erased before the write command is sent; the device is then ready to
            // accept data records for that area.
            await WriteCommandAsync(cmdChar, statusChar, FirmwareUpdateCommand.EraseNvmApplicationArea, cancellationToken, progress, NumRetries);
            await WriteCommandAsync(cmdChar, statusChar, FirmwareUpdateCommand.WriteNvmApplicationArea, cancellationToken, progress, NumRetries);

            int iApp = 0;
            int appAddressOffset = 0;
            double numAppLines = applicationImageHex.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).Length;
            using (var stringReader = new StringReader(applicationImageHex))
            {
                while (iApp < numAppLines)
                {
                    string appLine = stringReader.ReadLine();
                    // Only data records are sent; address-offset records just update
                    // appAddressOffset for the records that follow. Blank or unparsable lines are
                    // skipped, but they still count toward progress.
                    if (TryParseDataRecord(appLine, ref appAddressOffset, out FirmwareUpdateData appUpdateData))
                    {
                        await WriteDataAsync(dataChar, statusChar, appUpdateData, cancellationToken, NumRetries);
                    }

                    iApp++;
                    // Math.Min caps the fraction at 1.0.
                    progress?.Report(new FirmwareUpdateProgress(FirmwareUpdateCommand.WriteNvmApplicationArea, Math.Min(1.0, iApp / numAppLines)));
                }
            }

            // Verify and update run only after every data record has been acknowledged, because
            // WriteDataAsync throws once its retries are used up.
            await WriteCommandAsync(cmdChar, statusChar, FirmwareUpdateCommand.VerifyNvmApplicationArea, cancellationToken, progress, NumRetries);
            await WriteCommandAsync(cmdChar, statusChar, FirmwareUpdateCommand.UpdateApplicationFirmware, cancellationToken, progress, NumRetries);
            statusChar.StopUpdates(cancellationToken);
        }

        public async Task UpdateRadioFirmwareAsync(IConnectedBleDevice bleDevice, string radioImageHex, CancellationToken cancellationToken, IProgress<FirmwareUpdateProgress> progress = null)
        {
            ICharacteristic cmdChar = await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311003-0001-FFFF-2621-3775EDC659AD", cancellationToken);
            ICharacteristic dataChar = await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311003-0002-FFFF-2621-3775EDC659AD", cancellationToken);
            ICharacteristic statusChar = await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311003-0003-FFFF-2621-3775EDC659AD", cancellationToken);

            statusChar.StartUpdates(cancellationToken);

            await WriteCommandAsync(cmdChar, statusChar, FirmwareUpdateCommand.EraseNvmRadioArea, cancellationToken, progress, NumRetries);
            await WriteCommandAsync(cmdChar, statusChar, FirmwareUpdateCommand.WriteNvmRadioArea, cancellationToken, progress, NumRetries);

            int iRadio = 0;
            int radioAddressOffset = 0;
            // Here the count is an int, so the division below casts it to double to avoid integer
            // division, which would report 0 until the last line.
            var numRadioLines = radioImageHex.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).Length;
            using (var stringReader = new StringReader(radioImageHex))
            {
                while (iRadio < numRadioLines)
                {
                    string radioLine = stringReader.ReadLine();
                    if (TryParseDataRecord(radioLine, ref radioAddressOffset, out FirmwareUpdateData radioUpdateData))
                    {
                        await WriteDataAsync(dataChar, statusChar, radioUpdateData, cancellationToken, NumRetries);
                    }

                    iRadio++;
                    progress?.Report(new FirmwareUpdateProgress(FirmwareUpdateCommand.WriteNvmRadioArea, Math.Min(1.0, iRadio / (double)numRadioLines)));
                }
            }

            await WriteCommandAsync(cmdChar, statusChar, FirmwareUpdateCommand.VerifyNvmRadioArea, cancellationToken, progress, NumRetries);
            await WriteCommandAsync(cmdChar, statusChar, FirmwareUpdateCommand.UpdateRadioFirmware, cancellationToken, progress, NumRetries);
            statusChar.StopUpdates(cancellationToken);
        }

        public async Task UpdateAppAndRadioFirmwareAsync(IConnectedBleDevice bleDevice, string applicationImageHex, string radioImageHex, CancellationToken cancellationToken, IProgress<FirmwareUpdateProgress> progress = null)
        {
            ICharacteristic cmdChar = await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311003-0001-FFFF-2621-3775EDC659AD", cancellationToken);
            ICharacteristic dataChar = await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311003-0002-FFFF-2621-3775EDC659AD", cancellationToken);
            ICharacteristic statusChar = await bleDevice.AwaitCharacteristicDiscovery(ServiceId, "04311003-0003-FFFF-2621-3775EDC659AD", cancellationToken);

            statusChar.StartUpdates(cancellationToken);

            // Both areas are erased before either is written, and both are verified before the
            // single combined update command.
            await WriteCommandAsync(cmdChar, statusChar, FirmwareUpdateCommand.EraseNvmApplicationArea, cancellationToken, progress, NumRetries);
            await WriteCommandAsync(cmdChar, statusChar, FirmwareUpdateCommand.EraseNvmRadioArea, cancellationToken, progress, NumRetries);
            await WriteCommandAsync(cmdChar, statusChar, FirmwareUpdateCommand.WriteNvmApplicationArea, cancellationToken, progress, NumRetries);

            int iApp = 0;
            int appAddressOffset = 0;
            double numAppLines = applicationImageHex.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).Length;
            using (var stringReader = new StringReader(applicationImageHex))
            {
                while (iApp < numAppLines)
                {
                    // The stopwatch is restarted for each line, so it times only the current
                    // line's parse, write and progress report.
                    _stopwatch.Reset();
                    _stopwatch.Start();
                    string appLine = stringReader.ReadLine();
                    if (TryParseDataRecord(appLine, ref appAddressOffset, out FirmwareUpdateData appUpdateData))
                    {
                        await WriteDataAsync(dataChar, statusChar, appUpdateData, cancellationToken, NumRetries);
                    }

                    iApp++;
                    progress?.Report(new FirmwareUpdateProgress(FirmwareUpdateCommand.WriteNvmApplicationArea, Math.Min(1.0, iApp / numAppLines)));
                    _stopwatch.Stop();
                }
            }

            // The radio write command is sent only after the whole application image has been
            // written.
            await WriteCommandAsync(cmdChar, statusChar, FirmwareUpdateCommand.WriteNvmRadioArea, cancellationToken, progress, NumRetries);

            int iRadio = 0;
            int radioAddressOffset = 0;
            double numRadioLines = radioImageHex.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).Length;
            using (var stringReader = new StringReader(radioImageHex))
            {
                while (iRadio < numRadioLines)
                {
                    string radioLine = stringReader.ReadLine();
                    if (TryParseDataRecord(radioLine, ref radioAddressOffset, out FirmwareUpdateData radioUpdateData))
                    {
                        await WriteDataAsync(dataChar, statusChar, radioUpdateData, cancellationToken, NumRetries);
                    }

                    iRadio++;
                    progress?.Report(new FirmwareUpdateProgress(FirmwareUpdateCommand.WriteNvmRadioArea, Math.Min(1.0, iRadio / numRadioLines)));
                }
            }

            await WriteCommandAsync(cmdChar, statusChar, FirmwareUpdateCommand.VerifyNvmApplicationArea, cancellationToken, progress, NumRetries);
            await WriteCommandAsync(cmdChar, statusChar, FirmwareUpdateCommand.VerifyNvmRadioArea, cancellationToken, progress, NumRetries);
            await WriteCommandAsync(cmdChar, statusChar, FirmwareUpdateCommand.UpdateAppAndRadioFirmware, cancellationToken, progress, NumRetries);
            statusChar.StopUpdates(cancellationToken);
        }

        /// <summary>
        /// Resolves when the device reports completion for this command, and throws when the last
        /// attempt fails, times out or is canceled. Progress reports 0.0 when an attempt starts and
        /// 1.0 when it succeeds.
        /// </summary>
        private async Task WriteCommandAsync(
            ICharacteristic cmdChar, ICharacteristic statusChar,
            FirmwareUpdateCommand command, CancellationToken cancellationToken,
            IProgress<FirmwareUpdateProgress> progress = null, int numRetries = NumRetries)
        {
            progress?.Report(new FirmwareUpdateProgress(command, 0.0));

            // Each attempt has its own completion source and handler, so a late notification from
            // an earlier attempt cannot complete a later one.
            var tcs = new TaskCompletionSource<bool>();
            EventHandler<CharacteristicReadEventArgs> h = null;
            // The handler decodes the current value of the status characteristic. Status codes
            // that are not listed here, Busy among them, leave the wait running.
            h = (sender, e) =>
            {
                var status = _serializationFactory.Deserialize<FirmwareUpdateStatus>((byte[])statusChar.Value);
                switch (status.StatusCode)
                {
                    case FirmwareUpdateStatusCode.CommandComplete:
                        statusChar.ValueUpdated -= h;
                        tcs.TrySetResult(true);
                        break;

                    case FirmwareUpdateStatusCode.CommandInProgress:
                        // For the three final update commands, an in-progress status counts as
                        // success, so the wait ends once the device has accepted the activation.
                        // For the other commands, in-progress is ignored and the wait goes on.
                        if (new[] { FirmwareUpdateCommand.UpdateApplicationFirmware, FirmwareUpdateCommand.UpdateRadioFirmware, FirmwareUpdateCommand.UpdateAppAndRadioFirmware }.Contains(command))
                        {
                            statusChar.ValueUpdated -= h;
                            tcs.TrySetResult(true);
                        }

                        break;

                    case FirmwareUpdateStatusCode.CommandFailed:
                    case FirmwareUpdateStatusCode.CommandRejected:
                    case FirmwareUpdateStatusCode.InvalidDataAddress:
                        // The handler detaches itself before failing the task, so later
                        // notifications do not reach it.
                        statusChar.ValueUpdated -= h;
                        tcs.TrySetException(new Exception($"Unable to send {command} command ({status.StatusCode})"));
                        break;
                }
            };

            // The handler is attached before the write, so a status notification that arrives
            // right after the write is not missed.
            statusChar.ValueUpdated += h;
            cmdChar.Write(new[] { (byte)command }, cancellationToken);

            try
            {
                // Throws TimeoutException after StatusTimeoutSeconds, OperationCanceledException
                // on cancellation, or the exception set by the handler. All of these land in the
                // catch block below.
                await tcs.Task.WaitAsync(TimeSpan.FromSeconds(StatusTimeoutSeconds), cancellationToken);
                progress?.Report(new FirmwareUpdateProgress(command, 1.0));
            }
            catch (Exception ex)
            {
                if (numRetries > 0)
                {
                    // This delay takes the same token, so once cancellation is requested it throws
                    // instead of retrying, and that exception ends the retry chain.
                    await Task.Delay(TimeSpan.FromSeconds(5), cancellationToken);
                    // The recursive call sends the command again with one fewer retry. With the
                    // default of 5, the sixth failure is rethrown.
                    await WriteCommandAsync(cmdChar, statusChar, command, cancellationToken, progress, numRetries - 1);
                }
                else
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Serializes the record once and sends the same bytes on every retry. Unlike
        /// WriteCommandAsync, it reports no progress; the caller reports per line.
        /// </summary>
        private async Task WriteDataAsync(ICharacteristic dataChar, ICharacteristic statusChar, FirmwareUpdateData data, CancellationToken cancellationToken, int numRetries = NumRetries)
        {
            var bytes = _serializationFactory.Serialize(data);
            var tcs = new TaskCompletionSource<bool>();
            EventHandler<CharacteristicReadEventArgs> h = null;
            h = (sender, e) =>
            {
                var status = _serializationFactory.Deserialize<FirmwareUpdateStatus>((byte[])statusChar.Value);
                switch (status.StatusCode)
                {
                    case FirmwareUpdateStatusCode.CommandComplete:
                        statusChar.ValueUpdated -= h;
                        tcs.TrySetResult(true);
                        break;

                    case FirmwareUpdateStatusCode.CommandInProgress:
                    // Busy and in-progress are not terminal for data writes, so the attempt keeps
                    // waiting until completion, failure or the 30-second timeout.
                    case FirmwareUpdateStatusCode.Busy:
                        break;

                    case FirmwareUpdateStatusCode.CommandFailed:
                    case FirmwareUpdateStatusCode.CommandRejected:
                    case FirmwareUpdateStatusCode.InvalidDataAddress:
                    // Invalid is treated as a failure here, whereas WriteCommandAsync ignores it.
                    case FirmwareUpdateStatusCode.Invalid:
                        statusChar.ValueUpdated -= h;
                        // The error message shows the record address as eight hex digits, for
                        // example 0x00010400.
                        tcs.TrySetException(new Exception($"Unable to write data at address 0x{data.Address.ToString("X8")} ({status.StatusCode})"));
                        break;
                }
            };

            statusChar.ValueUpdated += h;
            dataChar.Write(bytes, cancellationToken);

            try
            {
                await tcs.Task.WaitAsync(TimeSpan.FromSeconds(StatusTimeoutSeconds), cancellationToken);
            }
            catch (Exception ex)
            {
                if (numRetries > 0)
                {
                    await Task.Delay(TimeSpan.FromSeconds(5), cancellationToken);
                    await WriteDataAsync(dataChar, statusChar, data, cancellationToken, numRetries - 1);
                }
                else
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Returns true only for a data record, which is then paired with the current offset.
        /// Extended address records change the offset for later records and return false. Any other
        /// record type, or a line that fails to parse, returns false and leaves the offset as it
        /// was.
        /// </summary>
        private bool TryParseDataRecord(string record, ref int addressOffset, out FirmwareUpdateData updateData)
        {
            updateData = null;
            if (!IntelHexRecord.TryParse(record, out var parsedRecord))
            {
                return false;
            }

            if (parsedRecord.Type == IntelHexRecordType.Data)
            {
                updateData = new FirmwareUpdateData(parsedRecord, addressOffset);
                return true;
            }

            switch (parsedRecord.Type)
            {
                case IntelHexRecordType.ExtendedSegmentAddress:
                    // In an extended segment address record, the 16-bit segment is multiplied by
                    // 16. For example, bytes 0x12, 0x34 give 0x12000 | 0x340 = 0x12340.
                    addressOffset = (parsedRecord.Data[0] << 12) | (parsedRecord.Data[1] << 4);
                    break;

                case IntelHexRecordType.ExtendedLinearAddress:
                    // In an extended linear address record, the two bytes are the upper 16 bits of
                    // the address. For example, bytes 0x00, 0x01 give 0x00010000.
                    addressOffset = (parsedRecord.Data[0] << 24) | (parsedRecord.Data[1] << 16);
                    break;
            }

            return false;
        }

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are removed when the DEBUG
        /// symbol is not defined.
        /// </summary>
        [Conditional("DEBUG")]
        protected void Log(string message)
        {
            if (IsVerbose)
            {
                _logger.Debug($"[{GetType().Name}] {message}");
            }
        }

        [Conditional("DEBUG")]
        protected void Log(string message, byte[] data)
        {
        }
    }
}
