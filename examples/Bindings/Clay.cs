// Example calls into PelneRel.SDK.Droid: creates the lock SDK as a door service would, reads its
// public key and opens the door with and without a mobile key; the lock answers through the callback.
using System;
using Android.Runtime;
using Com.Pelnerel.Claysdk.Api;
using Com.Pelnerel.Claysdk.Api.Error;

/// <summary>
/// Creates ClaySDK and calls PublicKey and OpenDoor.
/// </summary>
internal static class ClayExample
{
    public static void Run()
    {
        try
        {
            // ClaySDK has no bound constructor: create the Java object over JNI and wrap it.
            IntPtr type = JNIEnv.FindClass("com/pelnerel/claysdk/internal/ClaySDK");
            IntPtr constructor = JNIEnv.GetMethodID(type, "<init>", "(Landroid/content/Context;)V");
            IntPtr handle = JNIEnv.NewObject(type, constructor, new JValue(Android.App.Application.Context));
            JNIEnv.DeleteLocalRef(type);
            IClaySDK sdk = Java.Lang.Object.GetObject<IClaySDK>(handle, JniHandleOwnership.TransferLocalRef);

            string key = sdk.PublicKey;
            Console.WriteLine($"PelneRel.SDK.Droid: ClaySDK.PublicKey returned \"{key.Substring(0, 24)}...\" ({key.Length} characters)");

            Console.WriteLine("PelneRel.SDK.Droid: ClaySDK.OpenDoor(\"bW9iaWxlLWtleQ==\", callback):");
            sdk.OpenDoor("bW9iaWxlLWtleQ==", new Callback());
            Console.WriteLine("PelneRel.SDK.Droid: ClaySDK.OpenDoor(null, callback):");
            sdk.OpenDoor(null, new Callback());
        }
        catch (Java.Lang.Throwable e)
        {
            Console.WriteLine($"PelneRel.SDK.Droid raised {e}");
        }
    }

    /// <summary>
    /// Prints what the lock reports.
    /// </summary>
    private sealed class Callback : Java.Lang.Object, ILockDiscoveryCallback
    {
        public void OnPeripheralFound() => Console.WriteLine("  callback: OnPeripheralFound");

        public void OnSuccess() => Console.WriteLine("  callback: OnSuccess");

        public void OnFailure(ClayException exception) => Console.WriteLine($"  callback: OnFailure ErrorCode {exception.ErrorCode}: {exception.Message}");
    }
}
