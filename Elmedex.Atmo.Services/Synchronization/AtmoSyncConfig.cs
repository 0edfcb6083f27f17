/*
 * Limits synchronization to one favorite-locations dataset by overriding the base class's dataset
 * list.
 */
using Elmedex.ConEx.Services.Synchronization.Configuration;


namespace Elmedex.Atmo.Services.Synchronization
{
    public class AtmoSyncConfig : SyncConfig
    {
        public override string[] DatasetNames => new string[]
        {
            "Atmo:FavoriteLocations"
        };
    }
}
