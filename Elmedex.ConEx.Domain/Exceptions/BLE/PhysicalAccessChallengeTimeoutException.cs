/*
 * A BleSecurityException subtype, so catch blocks for BleSecurityException also catch it; a
 * message is required and an inner cause is optional.
 */
using System;

namespace Elmedex.ConEx.Domain.Exceptions.BLE
{
    public class PhysicalAccessChallengeTimeoutException : BleSecurityException
    {
        public PhysicalAccessChallengeTimeoutException(string message)
            : base(message)
        {
        }

        public PhysicalAccessChallengeTimeoutException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
