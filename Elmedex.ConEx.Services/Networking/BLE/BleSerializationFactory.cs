/*
 * Maps each BLE message model type to the serializer that converts it to bytes and back. The
 * constructor registers one serializer per supported type, and Serialize and Deserialize look the
 * serializer up by the generic type argument. The NearbyNetworks serializer is given this factory
 * itself.
 */
using Elmedex.ConEx.Domain.Authentication.Models;
using Elmedex.ConEx.Domain.Networking.BLE.Serialization;
using Elmedex.ConEx.Domain.Provisioning.Models;
using Elmedex.ConEx.Services.Networking.BLE.Serialization.Authentication;
using Elmedex.ConEx.Services.Networking.BLE.Serialization.Provisioning;
using System;
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Networking.BLE
{
    public class BleSerializationFactory : IBleSerializationFactory
    {
        /// <summary>
        /// Values are stored as object because each is an IBleSerializer of a different T;
        /// GetSerializer casts them back.
        /// </summary>
        protected Dictionary<Type, object> _rawDict;

        public BleSerializationFactory()
        {
            this.AddSerializer<Network>(new NetworkSerializer());
            this.AddSerializer<DesiredNetwork>(new DesiredNetworkSerializer());
            this.AddSerializer<NearbyNetworks>(new NearbyNetworksSerializer(this));
            this.AddSerializer<NetworkStatus>(new NetworkStatusSerializer());
            this.AddSerializer<AuthenticationMessage>(new AuthenticationMessageSerializer());
            this.AddSerializer<EncryptedMessage>(new EncryptedMessageSerializer());
        }
        public byte[] Serialize<T>(T obj) where T : class, IBleSerializable
        {
            IBleSerializer<T> serializer = this.GetSerializer<T>();
            return serializer.Serialize(obj);
        }

        public T Deserialize<T>(byte[] data) where T : class, IBleSerializable
        {
            IBleSerializer<T> serializer = this.GetSerializer<T>();
            return serializer.Deserialize(data);
        }

        protected void AddSerializer<T>(IBleSerializer<T> serializer) where T : class, IBleSerializable
        {
            if (_rawDict == null)
            {
                _rawDict = new Dictionary<Type, object>();
            }

            // Dictionary.Add throws on a duplicate type, so each model type can be registered only
            // once.
            _rawDict.Add(typeof(T), serializer);
        }

        private IBleSerializer<T> GetSerializer<T>() where T : class, IBleSerializable
        {
            object raw = null;

            // Lookup uses the exact type, so a subclass of a registered model finds no serializer.
            if (!_rawDict.TryGetValue(typeof(T), out raw))
            {
                // this should never happen as we ensure a serializer will be added for each IBleServiceWrapper<T>
                throw new Exception(string.Format("{0} does not have a registered serializer.", typeof(T)));
            }

            return (IBleSerializer<T>)raw;
        }
    }
}
