/*
 * Holds a process-wide static flag, false until some code sets it.
 */
namespace Elmedex.ConEx.Services.Droid
{
    public static class DroidUtilities
    {
        public static bool IsGooglePlayServicesAvailable;
    }
}
