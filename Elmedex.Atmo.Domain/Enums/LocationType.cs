namespace Elmedex.Atmo.Domain.Enums
{
    /// <summary>
    /// Used to determine location based filtering.
    /// </summary>
    public enum LocationType
    {
        /// <summary>
        /// List all atmo units near the current location.
        /// If location could not be determined, <see cref="Unit"/> will be
        /// used.
        /// </summary>
        Current,

        /// <summary>
        /// List all atmo units near a given unit.
        /// </summary>
        Unit,

        /// <summary>
        /// List all atmo units from favorite location.
        /// </summary>
        Favorite,

        /// <summary>
        /// List all atmo units from recently viewed location.
        /// </summary>
        RecentlyViewed,

        /// <summary>
        /// A location picked on the map or found by search, neither saved nor a unit's.
        /// </summary>
        Arbitrary,
    }
}
