/*
 * Lists model part number strings for the Sky and Mini units.
 */
namespace Elmedex.Atmo.Domain.Constants
{
    public static class PartNumbers
    {
        public static readonly string[] Sky = { "3245", "3613" };
        public static string[] Mini = { "3676", "3765", "3890" };
    }
}
