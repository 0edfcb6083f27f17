/*
 * Exception with a fixed timed-out message and no inner cause.
 */
using System;

namespace Elmedex.ConEx.Domain.Exceptions.BLE
{
    public class PairingAttemptTimedOutException : Exception
    {
        public PairingAttemptTimedOutException()
            : base("Paring attempt timed out.")
        { }
    }
}
