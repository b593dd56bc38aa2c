// Examples of the binding libraries on the Mono.Android stand-in: one short example per library, printing
// what came back or the Java exception the Java side raised. The Java side of each SDK is a small stand-in
// in stubs/Mono.Android (ClayLockDevice.cs, JustInMobileSdk.cs, GalvivoSdk.cs, TelrorenCrypto.cs).
using System;

/// <summary>
/// <c>dotnet run --project examples/Bindings -- justinmobile|clay|galvivo|crypto</c> (no argument runs all four).
/// </summary>
internal static class Program
{
    public static int Main(string[] args)
    {
        var which = args.Length > 0 ? args[0] : "all";
        var known = false;
        if (which == "justinmobile" || which == "all") { known = true; JustInMobileExample.Run(); }
        if (which == "clay" || which == "all") { known = true; ClayExample.Run(); }
        if (which == "galvivo" || which == "all") { known = true; GalvivoExamples.RunSdk(); }
        if (which == "crypto" || which == "all") { known = true; GalvivoExamples.RunCrypto(); }
        if (!known)
        {
            Console.Error.WriteLine("usage: Bindings [justinmobile|clay|galvivo|crypto]");
            return 2;
        }

        foreach (var call in Java.Interop.JavaVm.Calls)
        {
            Console.WriteLine($"  java call: {call}");
        }

        return 0;
    }
}
