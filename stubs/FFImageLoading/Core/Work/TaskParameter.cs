// Replacement for FFImageLoading's FFImageLoading.Work.TaskParameter (not served here): the image task the app builds and preloads.
using System;
using System.Threading.Tasks;

namespace FFImageLoading.Work
{
    /// <summary>
    /// Describes one image to load (path, placeholders, callbacks, retries) through <see cref="ImageService"/>.
    /// </summary>
    public class TaskParameter : IDisposable
    {
        private Action<Exception> _onError;
        private Action<ImageInformation, LoadingResult> _onSuccess;

        private TaskParameter(string path, ImageSource source)
        {
            Path = path;
            Source = source;
        }

        public string Path { get; }

        public ImageSource Source { get; }

        public string LoadingPlaceholderPath { get; private set; }

        public ImageSource LoadingPlaceholderSource { get; private set; }

        public string ErrorPlaceholderPath { get; private set; }

        public ImageSource ErrorPlaceholderSource { get; private set; }

        public bool BitmapOptimizationsEnabled { get; private set; } = true;

        public LoadingPriority Priority { get; private set; } = LoadingPriority.Normal;

        public int RetryCount { get; private set; }

        public int RetryDelayInMs { get; private set; }

        /// <summary>
        /// A task downloading <paramref name="url"/> through the configured HTTP client.
        /// </summary>
        public static TaskParameter FromUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                throw new ArgumentException("The URL is empty.", nameof(url));

            return new TaskParameter(url, ImageSource.Url);
        }

        public TaskParameter LoadingPlaceholder(string path, ImageSource source)
        {
            LoadingPlaceholderPath = path;
            LoadingPlaceholderSource = source;
            return this;
        }

        public TaskParameter ErrorPlaceholder(string path, ImageSource source)
        {
            ErrorPlaceholderPath = path;
            ErrorPlaceholderSource = source;
            return this;
        }

        /// <summary>
        /// Called with the error when the image can't be loaded.
        /// </summary>
        public TaskParameter Error(Action<Exception> action)
        {
            _onError = action;
            return this;
        }

        /// <summary>
        /// Called when the image was loaded.
        /// </summary>
        public TaskParameter Success(Action<ImageInformation, LoadingResult> action)
        {
            _onSuccess = action;
            return this;
        }

        public TaskParameter BitmapOptimizations(bool enabled)
        {
            BitmapOptimizationsEnabled = enabled;
            return this;
        }

        public TaskParameter WithPriority(LoadingPriority priority)
        {
            Priority = priority;
            return this;
        }

        /// <summary>
        /// Tries a failed download <paramref name="repeat"/> more times, <paramref name="millisecondDelay"/> apart.
        /// </summary>
        public TaskParameter Retry(int repeat, int millisecondDelay)
        {
            RetryCount = Math.Max(0, repeat);
            RetryDelayInMs = Math.Max(0, millisecondDelay);
            return this;
        }

        /// <summary>
        /// Loads the image into the cache. On failure the Error callback is called and the returned task fails with
        /// the error (a <see cref="Exceptions.DownloadAggregateException"/> when retries were made). Completes without
        /// loading while the service exits tasks early.
        /// </summary>
        public async Task PreloadAsync()
        {
            byte[] data;
            LoadingResult result;
            try
            {
                (data, result) = await ImageService.Instance.LoadAsync(Path, Source, null, RetryCount, RetryDelayInMs).ConfigureAwait(false);
            }
            catch (OperationCanceledException) when (ImageService.Instance.ExitTasksEarly)
            {
                return;
            }
            catch (Exception ex)
            {
                _onError?.Invoke(ex);
                throw;
            }

            _onSuccess?.Invoke(new ImageInformation(Path, data.Length), result);
        }

        /// <summary>
        /// Drops the callbacks, so a load still running reports to nobody.
        /// </summary>
        public void Dispose()
        {
            _onError = null;
            _onSuccess = null;
        }
    }
}
