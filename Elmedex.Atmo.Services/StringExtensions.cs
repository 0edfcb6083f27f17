/*
 * Builds a thing name from a serial number: null when it is null, empty or shorter than 8
 * characters, otherwise "sky" plus its last 8 characters.
 */
namespace Elmedex.Atmo.Services
{
    public static class StringExtensions
    {
        public static string ToThingName(this string serialNumber)
        {
            string sn = serialNumber;

            if (string.IsNullOrEmpty(sn) || sn.Length < 8)
            {
                return null;
            }

            sn = sn.Substring(sn.Length - 8, 8);

            return string.Format("sky{0}", sn);
        }
    }
}
