/*
 * Exposes the app's name plus its version build and version name strings.
 */
namespace Elmedex.ConEx.Services.Helpers
{
    public interface IAppInfoService
    {
        string AppName { get; }
        string VersionBuild { get; }
        string VersionName { get; }
    }
}
