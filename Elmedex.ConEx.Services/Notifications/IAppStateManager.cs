/*
 * Reports whether the app is currently in the foreground.
 */
namespace Elmedex.ConEx.Services.Notifications
{
    public interface IAppStateManager
    {
        bool IsInForeground { get; }
    }
}
