/*
 * Settings of the sign-in service used in China.
 */
using Elmedex.ConEx.Services.Auth.Configuration;

namespace Elmedex.Atmo.Services.Auth
{
    /// <summary>
    /// Abstract root for the login center settings; its values come only from the nested
    /// subclasses.
    /// </summary>
    public abstract class AtmoLoginCenterConfig : LoginCenterConfig
    {
        /// <summary>
        /// Production settings: supplies the app id, app secret and channel id through the
        /// LoginCenterConfig overrides, with IsDebug set to false.
        /// </summary>
        public class Prod : AtmoLoginCenterConfig
        {
            public override string AppId => "<LOGINCENTER_APP_ID_PROD>";
            public override string AppSecret => "<LOGINCENTER_APP_SECRET_PROD>";
            public override string ChannelId => "<LOGINCENTER_CHANNEL_ID_PROD>";
            public override bool IsDebug => false;
        }
    }
}
