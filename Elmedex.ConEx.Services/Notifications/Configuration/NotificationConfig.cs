/*
 * Supplies notification settings as a key-value map whose single entry is the application name
 * that a derived class provides.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Services.Analytics.Configuration;

namespace Elmedex.ConEx.Services.Notifications.Configuration
{
    public abstract class NotificationConfig: Config
    {
        protected readonly IDictionary<string, object> _values;
        public NotificationConfig()
        {
            // ApplicationName is read once here, before any derived constructor body runs.
            _values = new Dictionary<string, object>
            {
                {nameof(ApplicationName), ApplicationName}
            };
        }

        public override IDictionary<string, object> Values => _values;
        public abstract string ApplicationName { get; }
    }
}
