/*
 * String constants for analytics metadata: Keys name the fields attached to an event, and Values
 * supply the strings recorded for authorization actions and categories.
 */
namespace Elmedex.ConEx.Domain.Analytics
{
    public static class ConexMetadata
    {
        public static class Keys
        {
            public const string ClickCategory = "click_category";
            public const string ClickDetail = "click_detail";
            public const string PerformanceTiming = "performance_timing";
        }

        public static class Values
        {
            /// <summary>
            /// Lowercase snake_case identifiers; renaming one changes the recorded value, so data
            /// from before and after the rename would name the same action differently.
            /// </summary>
            public static class Authorization
            {
                public const string RetrieveStsCredentials = "retrieve_sts_credentials";
                public const string LogOut = "log_out";
                public const string LogIn = "log_in";
                public const string ParseToken = "parse_token";
                public const string ValidateToken = "validate_token";
                public const string RefreshUserInfo = "refresh_user_info";
                public const string CreateAccount = "create_account";
            }

            /// <summary>
            /// Category strings kept alongside the authorization values and written in the same
            /// snake_case form.
            /// </summary>
            public static class Categories
            {
                public const string ElmedexIdCategory = "elmedex_id";
                public const string LoginCenterCategory = "login_center";
            }
        }

    }
}
