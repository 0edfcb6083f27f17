/*
 * Thrown with a fixed message when a scan finds several Bluetooth things and cannot tell which is
 * closest. The candidates are kept in Things exactly as passed, including a null.
 */
using Elmedex.ConEx.Domain.Models.Things;
using System;
using System.Collections.Generic;

namespace Elmedex.ConEx.Domain.Exceptions.Things
{
    public class MultipleThingsNearbyException : Exception
    {
        private const string ExceptionMessage = "Scan found multiple units. Unable to determine which unit is closer";


        public IEnumerable<IDiscoveredBluetoothThing> Things { get; set; }


        public MultipleThingsNearbyException(IEnumerable<IDiscoveredBluetoothThing> things)
            : base(ExceptionMessage)
        {
            Things = things;
        }
    }
}
