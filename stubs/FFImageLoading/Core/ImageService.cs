// Replacement for FFImageLoading's FFImageLoading.ImageService (not served here): downloads images through the
// configured HttpClient and keeps their bytes in a cache by key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using FFImageLoading.Cache;
using FFImageLoading.Config;
using FFImageLoading.Exceptions;
using FFImageLoading.Work;

namespace FFImageLoading
{
    /// <summary>
    /// The image service: loads images from URLs and embedded resources and caches their bytes by path.
    /// </summary>
    public class ImageService
    {
        private const string ResourcePrefix = "resource://";

        private static readonly Lazy<ImageService> _instance = new Lazy<ImageService>(() => new ImageService());
        private readonly object _lock = new object();
        private readonly Dictionary<string, CacheEntry> _cache = new Dictionary<string, CacheEntry>();
        private readonly HttpClient _defaultClient = new HttpClient();
        private Configuration _config = new Configuration();
        private CancellationTokenSource _exitTokenSource = new CancellationTokenSource();

        private ImageService()
        {
        }

        public static ImageService Instance => _instance.Value;

        /// <summary>
        /// True while loading is stopped (see <see cref="SetExitTasksEarly"/>).
        /// </summary>
        internal bool ExitTasksEarly { get; private set; }

        /// <summary>
        /// Uses <paramref name="configuration"/> (its HttpClient and logger) for every later load; the cache is kept.
        /// </summary>
        public void Initialize(Configuration configuration)
        {
            _config = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        /// <summary>
        /// When true, running loads are cancelled and new ones end at once; when false, loading works again.
        /// </summary>
        public void SetExitTasksEarly(bool exitTasksEarly)
        {
            lock (_lock)
            {
                if (exitTasksEarly == ExitTasksEarly)
                    return;

                ExitTasksEarly = exitTasksEarly;
                if (exitTasksEarly)
                    _exitTokenSource.Cancel();
                else
                    _exitTokenSource = new CancellationTokenSource();
            }
        }

        /// <summary>
        /// Removes the cached image of <paramref name="key"/>, and with <paramref name="removeSimilar"/> every image
        /// whose key contains it. Images are kept in memory only, so <see cref="CacheType.Disk"/> alone removes nothing.
        /// </summary>
        public Task InvalidateCacheEntryAsync(string key, CacheType cacheType, bool removeSimilar = false)
        {
            if (string.IsNullOrEmpty(key) || cacheType == CacheType.Disk)
                return Task.CompletedTask;

            lock (_lock)
            {
                var keys = _cache.Keys.Where(k => k == key || (removeSimilar && k.Contains(key, StringComparison.OrdinalIgnoreCase))).ToList();
                foreach (var k in keys)
                    _cache.Remove(k);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Gives the bytes of the image at <paramref name="path"/>, from the cache when there, else loaded and cached.
        /// A download is tried <paramref name="retryCount"/> more times after a failure; when all of several attempts
        /// failed a <see cref="DownloadAggregateException"/> is thrown, else the error itself.
        /// </summary>
        internal async Task<(byte[] Data, LoadingResult Result)> LoadAsync(string path, Work.ImageSource source, Assembly assembly, int retryCount, int retryDelayInMs)
        {
            CancellationToken token;
            lock (_lock)
            {
                token = _exitTokenSource.Token;
                if (_cache.TryGetValue(path, out var entry) && entry.Expires > DateTimeOffset.UtcNow)
                    return (entry.Data, LoadingResult.MemoryCache);
            }

            token.ThrowIfCancellationRequested();
            var config = _config;
            if (source == Work.ImageSource.EmbeddedResource)
            {
                var resource = ReadEmbeddedResource(path, assembly);
                Store(path, resource, config.DiskCacheDuration);
                return (resource, LoadingResult.EmbeddedResource);
            }

            var errors = new List<Exception>();
            for (var attempt = 0; attempt <= retryCount; attempt++)
            {
                if (attempt > 0)
                    await Task.Delay(retryDelayInMs, token).ConfigureAwait(false);

                try
                {
                    var (data, duration) = await DownloadAsync(path, config, token).ConfigureAwait(false);
                    Store(path, data, duration);
                    if (config.VerboseLogging)
                        config.Logger?.Debug($"Image downloaded: {path}");
                    return (data, LoadingResult.Internet);
                }
                catch (Exception ex) when (!token.IsCancellationRequested)
                {
                    config.Logger?.Error($"Image download failed: {path}", ex);
                    errors.Add(ex);
                }
            }

            if (errors.Count == 1)
                ExceptionDispatchInfo.Capture(errors[0]).Throw();
            throw new DownloadAggregateException(errors);
        }

        private async Task<(byte[] Data, TimeSpan Duration)> DownloadAsync(string url, Configuration config, CancellationToken token)
        {
            var client = config.HttpClient ?? _defaultClient;
            HttpResponseMessage response;
            using (var headersTimeout = CancellationTokenSource.CreateLinkedTokenSource(token))
            {
                headersTimeout.CancelAfter(TimeSpan.FromSeconds(config.HttpHeadersTimeout));
                try
                {
                    response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, headersTimeout.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException) when (!token.IsCancellationRequested)
                {
                    throw new TimeoutException("HttpHeadersTimeout");
                }
            }

            using (response)
            using (var readTimeout = CancellationTokenSource.CreateLinkedTokenSource(token))
            {
                if (!response.IsSuccessStatusCode)
                    throw new DownloadHttpStatusCodeException(response.StatusCode);

                readTimeout.CancelAfter(TimeSpan.FromSeconds(config.HttpReadTimeout));
                byte[] data;
                try
                {
                    data = await response.Content.ReadAsByteArrayAsync(readTimeout.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException) when (!token.IsCancellationRequested)
                {
                    throw new TimeoutException("HttpReadTimeout");
                }

                var duration = config.DiskCacheDuration;
                if (config.TryToReadDiskCacheDurationFromHttpHeaders && response.Headers.CacheControl?.MaxAge is TimeSpan maxAge)
                    duration = maxAge;
                return (data, duration);
            }
        }

        /// <summary>
        /// Reads the manifest resource <paramref name="path"/> (with or without <c>resource://</c>) from
        /// <paramref name="assembly"/>, or from the first loaded assembly that has it.
        /// </summary>
        private static byte[] ReadEmbeddedResource(string path, Assembly assembly)
        {
            var name = path.StartsWith(ResourcePrefix, StringComparison.OrdinalIgnoreCase) ? path.Substring(ResourcePrefix.Length) : path;
            var assemblies = assembly != null ? new[] { assembly } : AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic);
            foreach (var candidate in assemblies)
            {
                using (var stream = candidate.GetManifestResourceStream(name))
                {
                    if (stream == null)
                        continue;

                    using (var buffer = new MemoryStream())
                    {
                        stream.CopyTo(buffer);
                        return buffer.ToArray();
                    }
                }
            }

            throw new FileNotFoundException($"Embedded resource not found: {name}", name);
        }

        private void Store(string key, byte[] data, TimeSpan duration)
        {
            lock (_lock)
                _cache[key] = new CacheEntry(data, DateTimeOffset.UtcNow + duration);
        }

        private sealed class CacheEntry
        {
            public CacheEntry(byte[] data, DateTimeOffset expires)
            {
                Data = data;
                Expires = expires;
            }

            public byte[] Data { get; }

            public DateTimeOffset Expires { get; }
        }
    }
}
