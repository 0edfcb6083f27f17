/*
 * Contract for starting crash reporting and tagging it with a user id.
 */
namespace Elmedex.ConEx.Services.Analytics
{
    public interface ICrashReportingService
    {
        void SetUserId(string userId);
        void Start(object parameter = null);
    }
}
