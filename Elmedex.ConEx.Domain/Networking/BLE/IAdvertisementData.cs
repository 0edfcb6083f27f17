/*
 * Read-only view of a Bluetooth advertisement: local name, manufacturer bytes, service data keyed
 * by UUID string, advertised, overflow and solicited service UUIDs, transmit power and
 * connectability.
 */
using System.Collections.Generic;

namespace Elmedex.ConEx.Domain.Networking.BLE
{
    public interface IAdvertisementData
    {
        string LocalName { get; }
        byte[] ManufacturerData { get; }
        IDictionary<string, byte[]> ServiceData { get; }
        IList<string> ServiceUuids { get; }
        IList<string> OverflowServiceUuids { get; }
        double TransmitPowerLevel { get; }
        bool IsConnectable { get; }
        IList<string> SolicitedServiceUuids { get; }
    }
}
