// Stands in for Tealium.Droid (Tealium analytics library, Android): the Android maker of tracking
// instances. An instance merges its persistent and volatile data sources into each event or view it
// tracks and keeps what it tracked; no collect server is reached from this host.
using System.Collections.Generic;
using System.Linq;

namespace Tealium.Droid
{
    public class TealiumInstanceFactory : ITealiumInstanceFactory
    {
        public ITealium CreateInstance(TealiumConfig config) => new TealiumInstance(config);
    }

    public class TealiumInstance : ITealium
    {
        private readonly Dictionary<string, object> _persistent = new Dictionary<string, object>();
        private readonly Dictionary<string, object> _volatile = new Dictionary<string, object>();
        private readonly List<KeyValuePair<string, IDictionary<string, object>>> _tracked = new List<KeyValuePair<string, IDictionary<string, object>>>();

        public TealiumInstance(TealiumConfig config)
        {
            Config = config;
        }

        public TealiumConfig Config { get; }

        /// The events and views tracked so far, each with the data sent along with it.
        public IReadOnlyList<KeyValuePair<string, IDictionary<string, object>>> Tracked
        {
            get { lock (_tracked) return _tracked.ToList(); }
        }

        public void AddPersistentDataSources(IDictionary<string, object> dataSources) => Add(_persistent, dataSources);
        public void RemovePersistentDataSourcesForKeys(params string[] keys) => Remove(_persistent, keys);
        public void AddVolatileDataSources(IDictionary<string, object> dataSources) => Add(_volatile, dataSources);
        public void RemoveVolatileDataSourcesForKeys(params string[] keys) => Remove(_volatile, keys);
        public void TrackEvent(string eventName, IDictionary<string, object> data) => Track(eventName, data);
        public void TrackView(string viewName, IDictionary<string, object> data) => Track(viewName, data);

        private void Add(Dictionary<string, object> target, IDictionary<string, object> sources)
        {
            lock (_tracked)
                foreach (var pair in sources ?? new Dictionary<string, object>())
                    target[pair.Key] = pair.Value;
        }

        private void Remove(Dictionary<string, object> target, string[] keys)
        {
            lock (_tracked)
                foreach (var key in keys ?? new string[0])
                    target.Remove(key);
        }

        private void Track(string name, IDictionary<string, object> data)
        {
            lock (_tracked)
            {
                var all = new Dictionary<string, object>(_persistent);
                foreach (var pair in _volatile.Concat(data ?? new Dictionary<string, object>()))
                    all[pair.Key] = pair.Value;
                _tracked.Add(new KeyValuePair<string, IDictionary<string, object>>(name, all));
            }
        }
    }
}
