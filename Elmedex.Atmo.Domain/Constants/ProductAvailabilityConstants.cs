/*
 * Product availability identifiers: "sky" for Sky and "sky-mini" for Mini.
 */
namespace Elmedex.Atmo.Domain.Constants
{
    public static class ProductAvailabilityConstants
    {
        public const string SKY = "sky";

        public const string MINI = "sky-mini";
    }
}
