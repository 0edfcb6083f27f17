/*
 * Declares the app id, app secret, channel id and debug flag that a subclass supplies for the
 * login service.
 */
namespace Elmedex.ConEx.Services.Auth.Configuration
{
    public abstract class LoginCenterConfig
    {
        public abstract string AppId { get; }
        public abstract string AppSecret { get; }
        public abstract string ChannelId { get; }
        public abstract bool IsDebug { get; }
    }
}
