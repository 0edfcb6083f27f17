// Stands in for Tealium.TealiumConfig and Tealium.LogLevel (Tealium analytics library): the
// account, profile and environment one tracking instance reports under.
namespace Tealium
{
    public enum LogLevel
    {
        None,
        Errors,
        Warnings,
        Verbose
    }

    public class TealiumConfig
    {
        public TealiumConfig(string instanceId, string account, string profile, string environment,
                             bool isLifecycleAutotrackingEnabled, string overrideCollectDispatchUrl,
                             string overrideTagManagementUrl, bool isRemoteCommandsEnabled)
        {
            InstanceId = instanceId;
            Account = account;
            Profile = profile;
            Environment = environment;
            IsLifecycleAutotrackingEnabled = isLifecycleAutotrackingEnabled;
            OverrideCollectDispatchUrl = overrideCollectDispatchUrl;
            OverrideTagManagementUrl = overrideTagManagementUrl;
            IsRemoteCommandsEnabled = isRemoteCommandsEnabled;
        }

        public string InstanceId { get; }
        public string Account { get; }
        public string Profile { get; }
        public string Environment { get; }
        public bool IsLifecycleAutotrackingEnabled { get; }
        public string OverrideCollectDispatchUrl { get; }
        public string OverrideTagManagementUrl { get; }
        public bool IsRemoteCommandsEnabled { get; }
        public LogLevel LogLevel { get; set; }
    }
}
