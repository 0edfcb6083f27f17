/*
 * Android notification settings: subclasses supply the entity used when requesting the push token,
 * the channel id, name and description, and the small-icon drawable id. The constructor records
 * each value under its property name in the inherited _values collection. The overrides are read
 * while this base constructor runs, before any derived constructor body, so their values must not
 * depend on fields assigned in those bodies.
 */
using Elmedex.ConEx.Services.Notifications.Configuration;

namespace Elmedex.ConEx.Services.Droid.Notifications.Configuration
{
    public abstract class AndroidNotificationConfig : NotificationConfig
    {
        public abstract string AuthorizedEntity { get; }
        public abstract string ChannelId { get; }
        public abstract string ChannelName { get; }
        public abstract string ChannelDescription { get; }
        public abstract int IconDrawableId { get; }

        public AndroidNotificationConfig()
        {
            _values.Add(nameof(AuthorizedEntity), AuthorizedEntity);
            _values.Add(nameof(ChannelId), ChannelId);
            _values.Add(nameof(ChannelName), ChannelName);
            _values.Add(nameof(ChannelDescription), ChannelDescription);
            _values.Add(nameof(IconDrawableId), IconDrawableId);
        }
    }
}
