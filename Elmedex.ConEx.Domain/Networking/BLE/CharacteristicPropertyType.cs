/*
 * Bit flags for what a GATT characteristic supports. Values combine, so Read | Notify is 0x12;
 * test them with HasFlag or a bitwise AND.
 */
using System;

namespace Elmedex.ConEx.Domain.Networking.BLE
{
    [Flags]
    public enum CharacteristicPropertyType
    {
        Broadcast = 0x01,
        Read = 0x02,
        AppleWriteWithoutResponse = 0x04,
        WriteWithoutResponse = 0x08,
        Notify = 0x10,
        Indicate = 0x20,
        AuthenticatedSignedWrites = 0x40,
        ExtendedProperties = 0x80,
        NotifyEncryptionRequired = 0x100,
        IndicateEncryptionRequired = 0x200
    }
}
