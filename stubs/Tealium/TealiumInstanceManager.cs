// Stands in for Tealium.TealiumInstanceManager (Tealium analytics library): creates tracking
// instances through the platform factory and keeps one per instance id.
using System;
using System.Collections.Generic;

namespace Tealium
{
    public class TealiumInstanceManager
    {
        private readonly ITealiumInstanceFactory _factory;
        private readonly Dictionary<string, ITealium> _instances = new Dictionary<string, ITealium>();

        public TealiumInstanceManager(ITealiumInstanceFactory factory)
        {
            _factory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        public ITealium CreateInstance(TealiumConfig config)
        {
            lock (_instances)
            {
                if (!_instances.TryGetValue(config.InstanceId, out var instance))
                {
                    instance = _factory.CreateInstance(config);
                    _instances[config.InstanceId] = instance;
                }

                return instance;
            }
        }
    }
}
