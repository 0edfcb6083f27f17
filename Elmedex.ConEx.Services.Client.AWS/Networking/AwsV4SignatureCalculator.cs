/*
 * AWS Signature Version 4 over a request: the canonical request (method, path, sorted query,
 * the named headers and the payload hash), the string to sign for the date, region and service,
 * and the signature keyed by the secret key through date, region, service and "aws4_request".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using Elmedex.ConEx.Services.Encryption;

namespace Elmedex.ConEx.Services.Client.AWS.Networking
{
    /// <summary>
    /// Holds one set of credentials, service and region; each CalculateSignature call signs one
    /// request and keeps no state between calls.
    /// </summary>
    public class AwsV4SignatureCalculator
    {
        private const string Algorithm = "AWS4-HMAC-SHA256";

        private readonly ICryptoService _cryptoService;
        private readonly string _secretKey;
        private readonly string _accessKey;
        private readonly string _serviceName;
        private readonly string _regionName;

        public AwsV4SignatureCalculator(ICryptoService cryptoService, string secretKey, string accessKey, string serviceName, string regionName)
        {
            _cryptoService = cryptoService;
            _secretKey = secretKey;
            _accessKey = accessKey;
            _serviceName = serviceName;
            _regionName = regionName;
        }

        /// <summary>
        /// Returns the signature as lower-case hex. requestDate is formatted as given, not
        /// converted, so a caller passes the UTC time.
        /// </summary>
        public string CalculateSignature(HttpRequestMessage request, string[] signedHeaders, DateTime requestDate)
        {
            var dateStamp = requestDate.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            var dateTimeStamp = requestDate.ToString("yyyyMMddTHHmmssZ", System.Globalization.CultureInfo.InvariantCulture);
            var scope = $"{dateStamp}/{_regionName}/{_serviceName}/aws4_request";

            var canonicalRequest = GetCanonicalRequest(request, signedHeaders);
            // The string to sign has four lines: the algorithm name, the full timestamp, the scope
            // and the hex hash of the canonical request.
            var stringToSign = $"{Algorithm}\n{dateTimeStamp}\n{scope}\n{ToHex(_cryptoService.Sha256HashData(canonicalRequest))}";

            // Each step uses the two-argument Sha256HashData with the previous result as its key,
            // starting from the secret key prefixed with AWS4, so the final key depends on date,
            // region and service in turn.
            var key = _cryptoService.Sha256HashData(Encoding.UTF8.GetBytes("AWS4" + _secretKey), dateStamp);
            key = _cryptoService.Sha256HashData(key, _regionName);
            key = _cryptoService.Sha256HashData(key, _serviceName);
            key = _cryptoService.Sha256HashData(key, "aws4_request");

            return ToHex(_cryptoService.Sha256HashData(key, stringToSign));
        }

        private string GetCanonicalRequest(HttpRequestMessage request, string[] signedHeaders)
        {
            // Names are lower-cased and sorted by ordinal comparison; the same list, joined with
            // semicolons, becomes the signed-header line, so both stay in one order.
            var headerNames = signedHeaders.Select(h => h.ToLowerInvariant()).OrderBy(h => h, StringComparer.Ordinal).ToList();

            var canonicalHeaders = new StringBuilder();
            foreach (var name in headerNames)
            {
                IEnumerable<string> values;
                // Content headers such as Content-Type live on request.Content, so they are looked
                // up there when the request headers lack the name; a name found in neither is
                // still signed with an empty value.
                if (!request.Headers.TryGetValues(name, out values) && (request.Content == null || !request.Content.Headers.TryGetValues(name, out values)))
                    values = Enumerable.Empty<string>();

                // Values are trimmed and comma-joined, and every line ends in a newline, so an
                // empty line sits between the header block and the signed-header list.
                canonicalHeaders.Append(name).Append(':').Append(string.Join(",", values.Select(v => v.Trim()))).Append('\n');
            }

            // The body is read as text and hashed; with no content the hash is that of the empty
            // string.
            var payload = request.Content == null ? string.Empty : request.Content.ReadAsStringAsync().GetAwaiter().GetResult();

            return string.Join("\n",
                request.Method.Method.ToUpperInvariant(),
                request.RequestUri.AbsolutePath,
                GetCanonicalQuery(request.RequestUri.Query),
                canonicalHeaders.ToString(),
                string.Join(";", headerNames),
                ToHex(_cryptoService.Sha256HashData(payload)));
        }

        private static string GetCanonicalQuery(string query)
        {
            // Parameters are decoded and re-encoded, then sorted by name and then value:
            // ?b=2&a=1&a gives the pairs a=, a=1, b=2 and so a=&a=1&b=2, while an empty query
            // gives an empty string.
            return string.Join("&", query.TrimStart('?')
                .Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split(new[] { '=' }, 2))
                .Select(p => new[] { Encode(p[0]), Encode(p.Length > 1 ? p[1] : string.Empty) })
                .OrderBy(p => p[0], StringComparer.Ordinal)
                .ThenBy(p => p[1], StringComparer.Ordinal)
                .Select(p => p[0] + "=" + p[1]));
        }

        private static string Encode(string value)
        {
            // Unescaping first makes an already-encoded value and its raw form come out alike:
            // a%20b and a b both give a%20b.
            return Uri.EscapeDataString(Uri.UnescapeDataString(value));
        }

        private static string ToHex(byte[] bytes)
        {
            // Two lower-case hex digits per byte, so byte 10 becomes 0a.
            return string.Concat(bytes.Select(b => b.ToString("x2")));
        }
    }
}
