/*
 * Sign-in settings of the app: the OpenID Connect authority, the app's client id and scopes, and
 * the pages the app opens, each sending the browser back to the app's own deep-link scheme (the one
 * MainActivity's intent filter takes, with the hosts App.HandleUri handles).
 */
using Elmedex.ConEx.Services.Auth.Configuration;

namespace Elmedex.Atmo.Services.Auth
{
    public abstract class AtmoAuthConfig : AuthConfig
    {
        /// <summary>
        /// The app's deep-link scheme with its "://": the platform sets it from the scheme its
        /// entry activity takes view intents for.
        /// </summary>
        public static string AppScheme { get; set; }

        public override string ClientId => "atmo-app";
        public override string Scope => "openid profile email offline_access";
        public override string LoginRedirectUrl => AppScheme + "loginRedirect";

        public class Prod : AtmoAuthConfig
        {
            public override string Authority => "https://login.corp.example";
            public override string LogoutUrl => Authority + "/logout?post_logout_redirect_uri=" + System.Uri.EscapeDataString(AppScheme + "logoutRedirect");
            public override string CreateAccountUrl => Authority + "/register?redirect_uri=" + System.Uri.EscapeDataString(AppScheme + "createAccountRedirect");
        }
    }
}
