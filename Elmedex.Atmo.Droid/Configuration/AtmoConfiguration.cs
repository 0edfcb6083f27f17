/*
 * Holds the fixed settings each environment needs for analytics, crash reporting, surveys and push
 * notifications. Each abstract class extends a shared configuration base and carries the values
 * common to all environments. Its nested subclasses override only what differs, so an instance of
 * one nested class gives a complete set for one environment. The set of environments differs per
 * service: some have Dev, some have Test and QA, and all have Prod.
 */
using Elmedex.ConEx.Services.Analytics.Configuration;
using Elmedex.ConEx.Services.Droid.Notifications.Configuration;
using Elmedex.ConEx.Services.Qualtrics.Configuration;

namespace Elmedex.Atmo.Droid.Configuration
{
    /// <summary>
    /// Only the app id varies across the Test, QA and Prod sets.
    /// </summary>
    public abstract class AtmoHockeyAppConfig : HockeyAppConfig
    {
        public class Test : AtmoHockeyAppConfig
        {
            public override string AppId { get => "<HOCKEYAPP_APP_ID_TEST>"; }
        }

        public class QA : AtmoHockeyAppConfig
        {
            public override string AppId { get => "<HOCKEYAPP_APP_ID_QA>"; }
        }

        public class Prod : AtmoHockeyAppConfig
        {
            public override string AppId { get => "<HOCKEYAPP_APP_ID_PROD>"; }
        }
    }

    /// <summary>
    /// Account and profile are shared; the Dev and Prod subclasses differ only in their Environment
    /// value.
    /// </summary>
    public abstract class AtmoTealiumConfig : BaseTealiumConfig
    {
        public override string Account => "elmedex";

        public override string Profile => "iot";

        public class Dev : AtmoTealiumConfig
        {
            public override string Environment => "dev";
        }

        public class Prod : AtmoTealiumConfig
        {
            public override string Environment => "prod";
        }
    }

    public abstract class AtmoAppCenterConfig : AppCenterConfig
    {
        /// <summary>
        /// True in every environment, since no subclass overrides it.
        /// </summary>
        public override bool SendCrashesAutomatically => true;

        public class Dev : AtmoAppCenterConfig
        {
            public override string AppSecret => "<APPCENTER_APP_SECRET_DEV>";
        }

        public class Test : AtmoAppCenterConfig
        {
            public override string AppSecret => "<APPCENTER_APP_SECRET_TEST>";
        }

        public class QA : AtmoAppCenterConfig
        {
            public override string AppSecret => "<APPCENTER_APP_SECRET_QA>";
        }

        public class Prod : AtmoAppCenterConfig
        {
            public override string AppSecret => "<APPCENTER_APP_SECRET_PROD>";
        }
    }

    /// <summary>
    /// Brand and zone are shared. Dev and Prod carry the same project and intercept ids and differ
    /// only in the survey URL.
    /// </summary>
    public abstract class AtmoQualtricsConfig : QualtricsConfig
    {
        public override string BrandId => "<QUALTRICS_BRAND_ID>";
        public override string ZoneId => "co1";

        public class Dev : AtmoQualtricsConfig
        {
            public override string ProjectId => "<QUALTRICS_PROJECT_ID>";
            public override string InterceptId => "<QUALTRICS_INTERCEPT_ID>";
            public override string SurveyUrl => "https://surveys.example/jfe/form/<QUALTRICS_SURVEY_ID_DEV>";
        }

        public class Prod : AtmoQualtricsConfig
        {
            public override string ProjectId => "<QUALTRICS_PROJECT_ID>";
            public override string InterceptId => "<QUALTRICS_INTERCEPT_ID>";
            public override string SurveyUrl => "https://surveys.example/jfe/form/<QUALTRICS_SURVEY_ID_PROD>";
        }
    }

    public abstract class AtmoNotificationConfig : AndroidNotificationConfig
    {
        /// <summary>
        /// Read from the string resource on every access, so the Android application context must
        /// exist when this property is read.
        /// </summary>
        public override string AuthorizedEntity => Android.App.Application.Context.GetString(Resource.String.default_web_client_id);
        public override string ChannelName => "General";
        public override string ChannelDescription => "Atmosphere Notifications";
        public override int IconDrawableId => Resource.Drawable.ic_notification;

        /// <summary>
        /// Each environment has its own channel id and application name, so no two environments
        /// share a channel id.
        /// </summary>
        public class Test : AtmoNotificationConfig
        {
            public override string ApplicationName => "sky-test-droid";
            public override string ChannelId => "com.amwayglobal.atmosphere.test";
        }

        public class QA : AtmoNotificationConfig
        {
            public override string ApplicationName => "sky-qa-droid";
            public override string ChannelId => "com.amwayglobal.atmosphere.qa";
        }

        public class Prod : AtmoNotificationConfig
        {
            public override string ApplicationName => "sky-prod-droid";
            public override string ChannelId => "com.amwayglobal.atmosphere";
        }
    }
}
