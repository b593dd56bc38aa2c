// Replacement for FFImageLoading's FFImageLoading.Forms.CachedImage (not served here): a Forms Image whose Source
// is loaded through ImageService (and its cache), showing placeholders while loading and on failure.
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using ImageSource = Xamarin.Forms.ImageSource;

namespace FFImageLoading.Forms
{
    /// <summary>
    /// An image view loading <see cref="Image.Source"/> through <see cref="ImageService"/>. What the screen shows is
    /// <see cref="DisplayedSource"/>: the loading placeholder, then the loaded image, or the error placeholder.
    /// </summary>
    public class CachedImage : Image
    {
        private const string ResourceScheme = "resource";

        public static readonly BindableProperty LoadingPlaceholderProperty =
            BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public static readonly BindableProperty ErrorPlaceholderProperty =
            BindableProperty.Create(nameof(ErrorPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public static readonly BindableProperty ErrorCommandProperty =
            BindableProperty.Create(nameof(ErrorCommand), typeof(ICommand), typeof(CachedImage));

        public static readonly BindableProperty BitmapOptimizationsProperty =
            BindableProperty.Create(nameof(BitmapOptimizations), typeof(bool), typeof(CachedImage), true);

        public static readonly BindableProperty DownsampleToViewSizeProperty =
            BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

        private static readonly BindablePropertyKey DisplayedSourcePropertyKey =
            BindableProperty.CreateReadOnly(nameof(DisplayedSource), typeof(ImageSource), typeof(CachedImage), null);

        public static readonly BindableProperty DisplayedSourceProperty = DisplayedSourcePropertyKey.BindableProperty;

        private int _loadVersion;

        public ImageSource LoadingPlaceholder
        {
            get => (ImageSource)GetValue(LoadingPlaceholderProperty);
            set => SetValue(LoadingPlaceholderProperty, value);
        }

        public ImageSource ErrorPlaceholder
        {
            get => (ImageSource)GetValue(ErrorPlaceholderProperty);
            set => SetValue(ErrorPlaceholderProperty, value);
        }

        /// <summary>
        /// Executed with a <see cref="CachedImageEvents.ErrorEventArgs"/> when the source can't be loaded.
        /// </summary>
        public ICommand ErrorCommand
        {
            get => (ICommand)GetValue(ErrorCommandProperty);
            set => SetValue(ErrorCommandProperty, value);
        }

        public bool BitmapOptimizations
        {
            get => (bool)GetValue(BitmapOptimizationsProperty);
            set => SetValue(BitmapOptimizationsProperty, value);
        }

        public bool DownsampleToViewSize
        {
            get => (bool)GetValue(DownsampleToViewSizeProperty);
            set => SetValue(DownsampleToViewSizeProperty, value);
        }

        /// <summary>
        /// What the view shows now: the loading placeholder, the loaded image (a stream source over the cached bytes)
        /// or the error placeholder.
        /// </summary>
        public ImageSource DisplayedSource
        {
            get => (ImageSource)GetValue(DisplayedSourceProperty);
            private set => SetValue(DisplayedSourcePropertyKey, value);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == SourceProperty.PropertyName)
                LoadSource();
        }

        private async void LoadSource()
        {
            var version = ++_loadVersion;
            var source = Source;
            if (source == null || source.IsEmpty)
            {
                DisplayedSource = null;
                return;
            }

            DisplayedSource = LoadingPlaceholder;
            byte[] data = null;
            Exception error = null;
            try
            {
                data = await LoadAsync(source).ConfigureAwait(false);
            }
            catch (OperationCanceledException) when (ImageService.Instance.ExitTasksEarly)
            {
                return;
            }
            catch (Exception ex)
            {
                error = ex;
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                if (version != _loadVersion)
                    return;

                if (error == null)
                {
                    DisplayedSource = ImageSource.FromStream(() => new MemoryStream(data));
                    return;
                }

                DisplayedSource = ErrorPlaceholder;
                var args = new CachedImageEvents.ErrorEventArgs(error);
                if (ErrorCommand?.CanExecute(args) == true)
                    ErrorCommand.Execute(args);
            });
        }

        /// <summary>
        /// Loads the bytes of a URL (http/https, or <c>resource://</c> for an embedded resource), file name
        /// <c>resource://...</c> or <see cref="EmbeddedResourceImageSource"/> through the image service.
        /// </summary>
        private static async Task<byte[]> LoadAsync(ImageSource source)
        {
            string path;
            var kind = Work.ImageSource.EmbeddedResource;
            Assembly assembly = null;
            switch (source)
            {
                case EmbeddedResourceImageSource embedded:
                    path = embedded.ResourceName;
                    assembly = embedded.Assembly;
                    break;
                case UriImageSource uri when uri.Uri.Scheme == ResourceScheme:
                    path = uri.Uri.OriginalString;
                    break;
                case UriImageSource uri:
                    path = uri.Uri.AbsoluteUri;
                    kind = Work.ImageSource.Url;
                    break;
                case FileImageSource file when file.File.StartsWith(ResourceScheme + "://", StringComparison.OrdinalIgnoreCase):
                    path = file.File;
                    break;
                // Plain file paths, stream sources and any other source type throw here and end in
                // the error placeholder, whereas FFImageLoading's CachedImage also loads local
                // files and streams.
                default:
                    throw new NotSupportedException($"Image source {source.GetType().Name} is not supported.");
            }

            // Width and height are passed as zero, and BitmapOptimizations and
            // DownsampleToViewSize are never read, so this stub never downsamples, unlike
            // FFImageLoading, which downsamples to the view size when DownsampleToViewSize is set.
            var (data, _) = await ImageService.Instance.LoadAsync(path, kind, assembly, 0, 0).ConfigureAwait(false);
            return data;
        }
    }
}
