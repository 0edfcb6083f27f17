/*
 * Declares the app id, user name, path, numeric program type and universal link values that a
 * concrete subclass supplies.
 */
namespace Elmedex.ConEx.Services.Auth.Configuration
{
    public abstract class WeChatConfig
    {
        public abstract string AppId { get; }
        public abstract string Username { get; }
        public abstract string Path { get; }
        public abstract int MiniProgramType { get; }
        public abstract string UniversalLink { get; }
    }
}
