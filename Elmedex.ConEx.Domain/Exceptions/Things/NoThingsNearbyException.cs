/*
 * Exception for a scan that found no Bluetooth units; its fixed default message can be overridden.
 */
using System;

namespace Elmedex.ConEx.Domain.Exceptions.Things
{
    public class NoThingsNearbyException : Exception
    {
        private const string ExceptionMessage = "Scan did not find any ble units.";

        public NoThingsNearbyException(string message = ExceptionMessage)
            : base(message)
        {
        }
    }
}
