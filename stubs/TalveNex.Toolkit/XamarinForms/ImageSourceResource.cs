// Replacement for the vendor toolkit's TalveNex.Toolkit.XamarinForms.MarkupExtensions.ImageSourceResource (not served by any registry).
using System;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.Toolkit.XamarinForms.MarkupExtensions
{
    /// <summary>
    /// XAML markup extension giving an image that is embedded as a resource in the assembly of the page using it.
    /// </summary>
    [ContentProperty(nameof(Source))]
    public class ImageSourceResource : IMarkupExtension<ImageSource>
    {
        public ImageSourceResource()
        {
        }

        public ImageSourceResource(string source)
        {
            Source = source;
        }

        /// <summary>
        /// The manifest resource name of the image.
        /// </summary>
        public string Source { get; set; }

        public ImageSource ProvideValue(IServiceProvider serviceProvider)
        {
            if (Source == null)
                return null;

            var rootProvider = serviceProvider?.GetService(typeof(IRootObjectProvider)) as IRootObjectProvider;
            var assembly = rootProvider?.RootObject?.GetType().GetTypeInfo().Assembly ?? Assembly.GetCallingAssembly();
            return ImageSource.FromResource(Source, assembly);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
