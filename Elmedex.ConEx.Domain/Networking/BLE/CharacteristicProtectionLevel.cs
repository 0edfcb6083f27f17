/*
 * Flag set in which All (0x03) equals Open | Protected and None is zero.
 */
using System;

namespace Elmedex.ConEx.Domain.Networking.BLE
{
    [Flags]
    public enum CharacteristicProtectionLevel
    {
        None = 0x00,
        Open = 0x01,
        Protected = 0x02,
        All = 0x03
    }
}
