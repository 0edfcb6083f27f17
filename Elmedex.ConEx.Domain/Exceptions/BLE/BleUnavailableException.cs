/*
 * Parameterless exception that carries only the default Exception message.
 */
using System;

namespace Elmedex.ConEx.Domain.Exceptions.BLE
{
    public class BleUnavailableException : Exception
    {
        public BleUnavailableException()
        {
        }
    }
}
