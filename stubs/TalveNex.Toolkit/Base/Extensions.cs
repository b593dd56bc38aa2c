// Replacement for the vendor toolkit's TalveNex.Toolkit.Base.Extensions (not served by any registry).
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;

namespace TalveNex.Toolkit.Base.Extensions
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Runs <paramref name="task"/> without awaiting it; a fault is written to the debug log.
        /// </summary>
        public static async void FireAndForget(this Task task)
        {
            try
            {
                await task.ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"FireAndForget: {ex}");
            }
        }
    }

    public static class GuidExtensions
    {
        public static string ToUpperString(this Guid guid) => guid.ToString().ToUpperInvariant();
    }

    public static class HttpExtensions
    {
        /// <summary>
        /// Copies a request with its headers, options and a buffered copy of its content, so it can be sent again.
        /// </summary>
        public static async Task<HttpRequestMessage> CloneHttpRequestMessage(this HttpRequestMessage request)
        {
            var clone = new HttpRequestMessage(request.Method, request.RequestUri) { Version = request.Version };

            if (request.Content != null)
            {
                var content = new ByteArrayContent(await request.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
                foreach (var header in request.Content.Headers)
                    content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                clone.Content = content;
            }

            foreach (var header in request.Headers)
                clone.Headers.TryAddWithoutValidation(header.Key, header.Value);
            foreach (var option in request.Options)
                ((System.Collections.Generic.IDictionary<string, object>)clone.Options)[option.Key] = option.Value;

            return clone;
        }
    }
}
