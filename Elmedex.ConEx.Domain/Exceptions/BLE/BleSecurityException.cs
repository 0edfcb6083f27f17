/*
 * Base exception for Bluetooth security failures that requires a message and optionally takes an
 * inner cause; PhysicalAccessChallengeTimeoutException derives from it.
 */
using System;

namespace Elmedex.ConEx.Domain.Exceptions.BLE
{
    public class BleSecurityException : Exception
    {
        public BleSecurityException(string message)
            : base(message)
        {
        }
        public BleSecurityException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
