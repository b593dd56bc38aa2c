/*
 * Layout helpers for Xamarin.Forms pages and views: orientation from the page's current size,
 * focus that can be deferred, and Android side padding chosen by screen scaling factor.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.Extensions
{
    internal static class PageExtensions
    {
        public static bool IsPortrait(this Page page)
        {
            // A page whose width equals its height is not portrait, so IsLandscape returns true
            // for it.
            return page.Width < page.Height;
        }

        public static bool IsLandscape(this Page page)
        {
            return !page.IsPortrait();
        }

        /// <summary>
        /// Force Focus on a Xamarin.Forms.View, including Layout and Control
        /// Allow to specify a delay
        /// </summary>
        public static void FocusWithDelay(
            this View view,
            int delay = 1000,
            bool forceDelay = false)
        {
            // On Android, or when forced, Focus runs after the delay on a background task and is
            // marshalled back to the main thread; the method returns at once without waiting.
            if (Device.RuntimePlatform == Device.Android || forceDelay)
            {
                System.Threading.Tasks.Task.Run(async () => {
                    await System.Threading.Tasks.Task.Delay(delay);

                    Device.BeginInvokeOnMainThread(() => {
                        view.Focus();
                    });
                });
            }
            else
            {
                view.Focus();
            }
        }

        /// <summary>
        /// Adjust padding for Android devices by screen size
        /// </summary>
        public static void AdjustPaddingForDevice(
            this Layout view)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                // Only left and right padding change; top and bottom keep their values. Example:
                // factor 1 gives 22, 1.5 gives 19, 2.625 gives 17, and 3 or more gives 15.
                if (Device.Info.ScalingFactor == 1)
                    view.Padding = new Thickness(22, view.Padding.Top, 22, view.Padding.Bottom);
                else if (Device.Info.ScalingFactor < 2)
                    view.Padding = new Thickness(19, view.Padding.Top, 19, view.Padding.Bottom);
                else if (Device.Info.ScalingFactor < 3)
                    view.Padding = new Thickness(17, view.Padding.Top, 17, view.Padding.Bottom);
                else
                    view.Padding = new Thickness(15, view.Padding.Top, 15, view.Padding.Bottom);
            }
        }
    }
}
