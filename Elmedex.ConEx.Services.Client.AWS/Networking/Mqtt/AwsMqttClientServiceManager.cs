/*
 * Keeps one MQTT client service per broker host, each created from a WebSocket URL presigned with
 * the STS credentials held in BaseContext. GetMqttClientService reuses a connected cached service,
 * replaces a disconnected one, and subscribes to Closed so closed services drop out of the map. A
 * single semaphore guards the map in both the lookup and the Closed handler. GetConnectionUrl
 * builds the URL with an AWS Signature Version 4 query string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.Encryption;
using Elmedex.ConEx.Services.Networking.Mqtt;

namespace Elmedex.ConEx.Services.Client.AWS.Networking.Mqtt
{
    public class AwsMqttClientServiceManager : IMqttClientServiceManager
    {
        private readonly BaseContext _context;
        private readonly ICryptoService _cryptoService;
        private readonly Func<string, IMqttClientService> _mqttClientServiceFactory;
        /// <summary>
        /// Keyed by the broker string exactly as passed; only the URL is lowercased, so brokers
        /// differing in case get separate entries.
        /// </summary>
        private readonly IDictionary<string, IMqttClientService> _mqttClientServiceMap;
        private readonly SemaphoreSlim _mapLock = new SemaphoreSlim(1, 1);

        public AwsMqttClientServiceManager(BaseContext context, ICryptoService cryptoService, Func<string, IMqttClientService> mqttClientServiceFactory)
        {
            _context = context;
            _cryptoService = cryptoService;
            _mqttClientServiceFactory = mqttClientServiceFactory;
            _mqttClientServiceMap = new Dictionary<string, IMqttClientService>();
        }

        public async Task<IMqttClientService> GetMqttClientService(string broker, CancellationToken cancellationToken)
        {
            if (string.IsNullOrEmpty(broker))
                return null;

            // Tracks whether WaitAsync completed, so a cancellation during the wait throws without
            // releasing a semaphore it never took.
            var lockTaken = false;

            try
            {
                await _mapLock.WaitAsync(cancellationToken);
                lockTaken = true;

                IMqttClientService service;
                if (_mqttClientServiceMap.TryGetValue(broker, out service))
                {
                    if (service.IsConnected)
                        return service;

                    // A disconnected entry is dropped and a fresh service is built for the same
                    // broker below.
                    _mqttClientServiceMap.Remove(broker);
                }

                var connectionUrl = GetConnectionUrl(broker);

                service = _mqttClientServiceFactory.Invoke(connectionUrl);

                // Awaited while holding the lock, so concurrent callers wait; if it throws, the
                // service is neither subscribed nor stored.
                await service.Initialize(cancellationToken);

                service.Closed += MqttClientService_Closed;

                _mqttClientServiceMap.Add(broker, service);

                return service;
            }
            finally
            {
                if (lockTaken)
                    _mapLock.Release();
            }
        }

        public string GetConnectionUrl(string host)
        {
            // host is always handled in lower case.
            host = host.ToLowerInvariant();

            string serviceName = null;
            string regionName = null;

            if (!string.IsNullOrEmpty(host))
            {
                var parts = host.Split('.');

                // With "abc.iot.us-west-2.amazonaws.com", region becomes "us-west-2"; fewer than
                // three dot-separated parts leave region null and trigger the FormatException
                // below.
                if (parts.Length >= 3)
                {
                    var instanceName = parts[0]; // Dev or Prod
                    serviceName = parts[1]; // iotdevicegateway
                    regionName = parts[2]; // us-west-2 etc.
                }
            }

            // Overwrites the parsed service part, so the service name in the signature is always
            // this fixed value and only a missing region can fail the check.
            serviceName = "iotdevicegateway";

            if (string.IsNullOrEmpty(serviceName) || string.IsNullOrEmpty(regionName))
                throw new FormatException($"Invalid format for host {host}.  Host should contain instance.service.region.  Are you sure this is an amazon host?");

            // Get the current date in UTC time.  Need this for request signing.
            var now = DateTime.UtcNow;

            // The eight-digit day goes into the credential scope and the full timestamp into
            // X-Amz-Date.
            var dateStamp = now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            var dateTimeStamp = now.ToString("yyyyMMddTHHmmssZ", CultureInfo.InvariantCulture);

            var accessKey = _context.StsCredentials.AccessKey;
            var secretKey = _context.StsCredentials.SecretKey;

            var signatureCalculator = new AwsV4SignatureCalculator(_cryptoService, secretKey, accessKey, serviceName, regionName);

            var scope = $"{dateStamp}/{regionName}/{serviceName}/aws4_request";

            var query = "X-Amz-Algorithm=AWS4-HMAC-SHA256";
            // Escaped because the credential contains slashes from the scope.
            query += "&X-Amz-Credential=" + Uri.EscapeDataString($"{accessKey}/{scope}");
            query += $"&X-Amz-Date={dateTimeStamp}";
            query += $"&X-Amz-SignedHeaders=host";

            // This is pretty ugly, but our goal is to create a signed url manually.
            var request = new WebSocketRequestMessage
            {
                Content = new StringContent(""),
                RequestUri = new Uri($"wss://{host}/mqtt?{query}")
            };

            // Added so the signer covers the host header, matching X-Amz-SignedHeaders=host.
            request.Headers.Add("host", host);

            // The same instant used for the date fields is passed in, so the signed date matches
            // X-Amz-Date.
            var signature = signatureCalculator.CalculateSignature(request, new[] { "host" }, now);

            // Appended after signing because the signature cannot be part of the string it signs.
            query += $"&X-Amz-Signature=" + signature;

            // The session token is appended after the signature and so lies outside the signed
            // query.
            return $"wss://{host}/mqtt?{query}" + $"&X-Amz-Security-Token=" + Uri.EscapeDataString(_context.StsCredentials.SessionToken);
        }

        /// <summary>
        /// Takes the lock with a blocking wait, detaches itself from the closed service and removes
        /// every key that maps to that instance.
        /// </summary>
        private void MqttClientService_Closed(object sender, EventArgs e)
        {
            try
            {
                _mapLock.Wait();

                if (!(sender is IMqttClientService service))
                    return;

                service.Closed -= MqttClientService_Closed;

                // Copied to a list so entries can be removed without changing the dictionary
                // during enumeration.
                var deadEntries = _mqttClientServiceMap.Where(x => x.Value == service).ToList();

                foreach (var entry in deadEntries)
                {
                    _mqttClientServiceMap.Remove(entry.Key);
                }
            }
            finally
            {
                _mapLock.Release();
            }
        }
    }
}
