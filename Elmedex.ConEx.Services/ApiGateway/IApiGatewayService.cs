/*
 * Contract for typed gateway calls. GET, POST, PUT and DELETE each take a path and return a T. GET
 * can add headers or set isAnonymous, and DELETE's body is optional. DownloadAsync returns raw
 * bytes with an optional Accept header.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public interface IApiGatewayService
    {
        Task<T> GetAsync<T>(string path, CancellationToken clt = default, bool isAnonymous = false);
        Task<T> GetAsync<T>(string path, Dictionary<string, string> headers, CancellationToken clt = default, bool isAnonymous = false);
        Task<T> PostAsync<T>(string path, object body, CancellationToken clt = default);
        Task<T> PutAsync<T>(string path, object body, CancellationToken clt = default);
        Task<T> DeleteAsync<T>(string path, object body = null, CancellationToken clt = default);
        Task<byte[]> DownloadAsync(string method, CancellationToken cancellationToken = default(CancellationToken), string acceptHeader = null);
    }
}
