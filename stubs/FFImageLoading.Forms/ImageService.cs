// Stands in for FFImageLoading.ImageService: loads images by URL ahead of use and keeps their
// bytes in a memory cache, so a later load of the same URL finds them there.
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading.Tasks;

namespace FFImageLoading
{
    public class ImageService
    {
        private static readonly Lazy<ImageService> _instance = new Lazy<ImageService>(() => new ImageService());
        private readonly ConcurrentDictionary<string, byte[]> _cache = new ConcurrentDictionary<string, byte[]>();
        private readonly HttpClient _httpClient = new HttpClient();

        public static ImageService Instance => _instance.Value;

        public TaskParameter LoadUrl(string url) => new TaskParameter(this, url);

        /// <summary>The cached bytes of an image loaded before, or null.</summary>
        public byte[] GetCached(string url) => url != null && _cache.TryGetValue(url, out var bytes) ? bytes : null;

        internal async Task PreloadAsync(string url)
        {
            if (string.IsNullOrEmpty(url) || _cache.ContainsKey(url))
                return;

            var bytes = await _httpClient.GetByteArrayAsync(url).ConfigureAwait(false);
            _cache[url] = bytes;
        }
    }

    public class TaskParameter
    {
        private readonly ImageService _service;

        internal TaskParameter(ImageService service, string url)
        {
            _service = service;
            Url = url;
        }

        public string Url { get; }

        public Task PreloadAsync() => _service.PreloadAsync(Url);
    }
}
