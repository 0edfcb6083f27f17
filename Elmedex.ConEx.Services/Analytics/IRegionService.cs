/*
 * Contract for turning a country code, with an optional language, into a RegionInfo.
 */
namespace Elmedex.ConEx.Services.Analytics
{
    public interface IRegionService
    {
        RegionInfo GetRegionInfo(string country, string language = null);
    }
}
