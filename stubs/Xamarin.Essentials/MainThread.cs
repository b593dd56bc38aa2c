// Plain stand-in for Xamarin.Essentials.MainThread: runs work on the Xamarin.Forms main thread (Device).
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    /// <summary>
    /// The app's main (UI) thread as Xamarin.Forms' <see cref="Device"/> knows it. The returned tasks
    /// complete on the main thread, so an awaiting caller continues there.
    /// </summary>
    public static class MainThread
    {
        public static bool IsMainThread => !Device.IsInvokeRequired;

        public static Task InvokeOnMainThreadAsync(Action action)
        {
            return InvokeOnMainThreadAsync(() =>
            {
                action();
                return true;
            });
        }

        /// <summary>
        /// Runs <paramref name="func"/> on the main thread and gives its result. A <paramref name="func"/>
        /// that returns a task gives that task (callers <c>Unwrap()</c> it).
        /// </summary>
        public static Task<T> InvokeOnMainThreadAsync<T>(Func<T> func)
        {
            if (IsMainThread)
            {
                try
                {
                    return Task.FromResult(func());
                }
                catch (Exception ex)
                {
                    return Task.FromException<T>(ex);
                }
            }

            var tcs = new TaskCompletionSource<T>();
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    tcs.SetResult(func());
                }
                catch (Exception ex)
                {
                    tcs.SetException(ex);
                }
            });
            return tcs.Task;
        }

        /// <summary>
        /// Starts <paramref name="funcTask"/> on the main thread and completes when its task does.
        /// </summary>
        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask)
        {
            return InvokeOnMainThreadAsync<Task>(funcTask).Unwrap();
        }

        public static Task<SynchronizationContext> GetMainThreadSynchronizationContextAsync()
        {
            return InvokeOnMainThreadAsync(() => SynchronizationContext.Current);
        }
    }
}
