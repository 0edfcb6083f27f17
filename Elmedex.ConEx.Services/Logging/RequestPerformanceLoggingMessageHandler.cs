/*
 * The innermost HTTP handler of the app's clients: sends each request over the network and logs
 * its method, address, status and how long it took.
 */
namespace Elmedex.ConEx.Services.Logging
{
    using System;
    using System.Diagnostics;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    public class RequestPerformanceLoggingMessageHandler : DelegatingHandler
    {
        private readonly ILogger _logger;

        public RequestPerformanceLoggingMessageHandler(ILogger logger) : base(new HttpClientHandler())
        {
            _logger = logger;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var timer = Stopwatch.StartNew();
            try
            {
                var response = await base.SendAsync(request, cancellationToken);
                _logger.Debug("{0} {1} -> {2} in {3} ms", request.Method, request.RequestUri, (int)response.StatusCode, timer.ElapsedMilliseconds);
                return response;
            }
            catch (Exception ex)
            {
                _logger.Warn("{0} {1} failed after {2} ms: {3}", request.Method, request.RequestUri, timer.ElapsedMilliseconds, ex.Message);
                throw;
            }
        }
    }
}
