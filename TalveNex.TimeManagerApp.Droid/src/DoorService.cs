using System;
using System.Threading;
using System.Threading.Tasks;

using Android.Runtime;

using Com.Pelnerel.Claysdk.Api;
using Com.Pelnerel.Claysdk.Api.Error;

using TalveNex.TimeManagerApp.Shared.Interfaces;

namespace TalveNex.TimeManagerApp.Droid.PlatformSpecific
{
    /// <summary>
    /// Opens doors through the lock SDK: the SDK holds this installation's key pair, the mobile key comes
    /// from the door service.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    public class DoorService : IDoorService
    {
        private IClaySDK _sdk;

        public DoorService() { }

        public string PublicKey => _sdk?.PublicKey;

        public string MobileKey { get; set; }

        public bool Initialized => _sdk != null;

        public string InstallationId { get; private set; }

        /// <summary>
        /// Creates the SDK; it has no bound constructor, so the Java object is made over JNI and wrapped.
        /// </summary>
        public Task InitializeService(string installationId)
        {
            InstallationId = installationId;
            IntPtr type = JNIEnv.FindClass("com/pelnerel/claysdk/internal/ClaySDK");
            try
            {
                IntPtr constructor = JNIEnv.GetMethodID(type, "<init>", "(Landroid/content/Context;)V");
                IntPtr handle = JNIEnv.NewObject(type, constructor, new JValue(Android.App.Application.Context));
                _sdk = Java.Lang.Object.GetObject<IClaySDK>(handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(type);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Completes with the lock's answer, or is cancelled by <paramref name="token"/>.
        /// </summary>
        public Task<bool> OpenDoor(CancellationToken token)
        {
            var result = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var registration = token.Register(() => result.TrySetCanceled(token));
            result.Task.ContinueWith(t => registration.Dispose(), TaskScheduler.Default);

            if (!token.IsCancellationRequested)
                _sdk.OpenDoor(MobileKey, new LockDiscoveryCallback(result));

            return result.Task;
        }

        public void Cleanup()
        {
            MobileKey = null;
        }

        public void Dispose()
        {
            _sdk?.Dispose();
            _sdk = null;
        }

        /// <summary>
        /// Turns the lock's callbacks into the result of <see cref="OpenDoor"/>.
        /// </summary>
        private sealed class LockDiscoveryCallback : Java.Lang.Object, ILockDiscoveryCallback
        {
            private readonly TaskCompletionSource<bool> _result;

            public LockDiscoveryCallback(TaskCompletionSource<bool> result)
            {
                _result = result;
            }

            public void OnPeripheralFound()
            {
            }

            public void OnSuccess() => _result.TrySetResult(true);

            public void OnFailure(ClayException exception) => _result.TrySetResult(false);
        }
    }
}
