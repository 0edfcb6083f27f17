/*
 * Gives the relative path for unregistering a serial, which is the registration path without its
 * query string.
 */
namespace Elmedex.ConEx.Services.Durables.Methods
{
    public static class UnregisterProduct
    {
        public static string BuildUrl(string serialNumber)
        {
            return $"durables/{serialNumber}/register";
        }

        public class Response { }
    }
}
