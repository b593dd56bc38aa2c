// Replacement for the vendor toolkit's TalveNex.Toolkit.XamarinForms.Helpers.UiThreadHelper (not served by any registry).
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TalveNex.Toolkit.XamarinForms.Helpers
{
    /// <summary>
    /// Runs work on the Xamarin.Forms main (UI) thread.
    /// </summary>
    public static class UiThreadHelper
    {
        public static bool IsUiThread() => !Device.IsInvokeRequired;

        /// <summary>
        /// Runs <paramref name="action"/> on the main thread and completes when it has run.
        /// </summary>
        public static Task RunOnMainThreadAsync(Action action)
        {
            if (IsUiThread())
            {
                action();
                return Task.CompletedTask;
            }

            var tcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    action();
                    tcs.SetResult(true);
                }
                catch (Exception ex)
                {
                    tcs.SetException(ex);
                }
            });
            return tcs.Task;
        }
    }
}
