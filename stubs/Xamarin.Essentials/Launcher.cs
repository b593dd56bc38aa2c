// Plain stand-in for Xamarin.Essentials Launcher, Permissions and Platform: the device's browser, permission prompts and current activity.
using System;
using System.Threading.Tasks;
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Opens URIs in the device's browser: the device console shows <c>[browser] &lt;uri&gt;</c>.
    /// </summary>
    public static class Launcher
    {
        public static Task OpenAsync(Uri uri)
        {
            if (uri == null)
                throw new ArgumentNullException(nameof(uri));

            Console.Out.WriteLine("[browser] " + (uri.IsAbsoluteUri ? uri.AbsoluteUri : uri.OriginalString));
            return Task.CompletedTask;
        }
    }

    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Granted
    }

    /// <summary>
    /// Runtime permissions; the device's user grants every one the app asks for.
    /// </summary>
    public static class Permissions
    {
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new() => new TPermission().CheckStatusAsync();

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new() => new TPermission().RequestAsync();

        public abstract class BasePermission
        {
            public virtual Task<PermissionStatus> CheckStatusAsync() => Task.FromResult(PermissionStatus.Granted);

            public virtual Task<PermissionStatus> RequestAsync() => Task.FromResult(PermissionStatus.Granted);

            /// <summary>
            /// The app declares its permissions, so there is nothing missing to report.
            /// </summary>
            public virtual void EnsureDeclared()
            {
            }
        }

        public class LocationAlways : BasePermission
        {
        }
    }

    /// <summary>
    /// The Android activity the app runs in.
    /// </summary>
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }

        public static void Init(Activity activity, Bundle bundle)
        {
            CurrentActivity = activity ?? throw new ArgumentNullException(nameof(activity));
        }
    }
}
