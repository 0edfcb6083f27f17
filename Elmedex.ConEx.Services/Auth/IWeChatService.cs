/*
 * Contract exposing whether the WeChat app is installed.
 */
namespace Elmedex.ConEx.Services.Auth
{
    public interface IWeChatService
    {
        bool IsAppInstalled { get; }

    }
}
