/*
 * Settings for opening the WeChat mini program; 0 is the released mini program type.
 */
using Elmedex.ConEx.Services.Auth.Configuration;

namespace Elmedex.Atmo.Services.Auth
{
    public class AtmoWeChatConfig : WeChatConfig
    {
        public override string AppId => "<WECHAT_APP_ID>";
        public override string Username => "<WECHAT_MINI_PROGRAM_USERNAME>";
        public override string Path => "<WECHAT_MINI_PROGRAM_PATH>";
        public override int MiniProgramType => 0;
        public override string UniversalLink => "<WECHAT_UNIVERSAL_LINK>";
    }
}
