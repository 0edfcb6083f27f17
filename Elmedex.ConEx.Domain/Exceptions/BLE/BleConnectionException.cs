/*
 * Bluetooth connection exception whose third constructor builds the message with string.Format, so
 * a malformed format string throws FormatException during construction.
 */
using System;

namespace Elmedex.ConEx.Domain.Exceptions.BLE
{
    public class BleConnectionException : Exception
    {
        public BleConnectionException()
        {
        }

        public BleConnectionException(string message) : base(message)
        {
        }

        public BleConnectionException(string format, params object[] args)
            : this(string.Format(format, args))
        {
        }
    }
}
