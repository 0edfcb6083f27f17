/*
 * Lists three screen size classes, from Small through Large.
 */
namespace Elmedex.ConEx.Services.Helpers
{
    public enum DeviceSize
    {
        Small,
        Normal,
        Large
    }
}
