// Stands in for Tealium.ITealium (Tealium analytics library): one tracking instance holding
// persistent and volatile data sources that are merged into every tracked event or view.
using System.Collections.Generic;

namespace Tealium
{
    public interface ITealium
    {
        void AddPersistentDataSources(IDictionary<string, object> dataSources);
        void RemovePersistentDataSourcesForKeys(params string[] keys);
        void AddVolatileDataSources(IDictionary<string, object> dataSources);
        void RemoveVolatileDataSourcesForKeys(params string[] keys);
        void TrackEvent(string eventName, IDictionary<string, object> data);
        void TrackView(string viewName, IDictionary<string, object> data);
    }
}
