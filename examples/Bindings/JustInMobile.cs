// Example call into Calteto.JustInMobile.SDK: builds lock opening parameters and prints the opening
// mode they return. On this device a small Java-side stand-in, stubs/Mono.Android/JustInMobileSdk.cs
// (LockOpeningParams and its Builder), answers.
using System;
using Com.Galtatec.Justinmobile.Sdk.Common;

/// <summary>
/// Builds lock opening parameters with the SDK's builder.
/// </summary>
internal static class JustInMobileExample
{
    public static void Run()
    {
        const string call = "Calteto.JustInMobile.SDK: new LockOpeningParams.Builder().SetOpeningMode(1).Build()";
        try
        {
            LockOpeningParams parameters = new LockOpeningParams.Builder().SetOpeningMode(1).Build();
            Console.WriteLine($"{call} returned opening mode {parameters.OpeningMode}");
        }
        catch (Java.Lang.Throwable e)
        {
            Console.WriteLine($"{call} raised {e}");
        }
    }
}
