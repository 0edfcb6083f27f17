/*
 * Holds dataset name strings; favorite locations use "Atmo:FavoriteLocations".
 */
namespace Elmedex.Atmo.Domain.Constants
{
    public static class DatasetNames
    {
        public const string FavoriteLocations = "Atmo:FavoriteLocations";
    }
}
