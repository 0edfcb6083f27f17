// Stands in for Xamarin.Essentials' DeviceInfo: the device the app runs on is this machine, so
// its model is the machine's name.
using System;

namespace Xamarin.Essentials
{
    public static class DeviceInfo
    {
        public static string Model => Environment.MachineName;
    }
}
