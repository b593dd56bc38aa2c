// Example calls into the Galvivo binding libraries (006 GalviVo.SDK.Droid, 007 Com.Galvivo.Crypto):
// one public method of each, printing what came back or the Java exception the Java side raised.
using System;

/// <summary>
/// Runs one call into each Galvivo binding library.
/// </summary>
internal static class GalvivoExamples
{
    /// <summary>
    /// Calls the SDK's ConvertionUtils.toHex on two bytes.
    /// </summary>
    public static void RunSdk()
    {
        const string call = "GalviVo.SDK.Droid: ConvertionUtils.ToHex({ 0xCA, 0xFE })";
        try
        {
            string hex = Com.Galvivo.Sdk.Utils.ConvertionUtils.ToHex(new byte[] { 0xCA, 0xFE });
            Console.WriteLine($"{call} returned \"{hex}\"");
        }
        catch (Java.Lang.Throwable e)
        {
            Console.WriteLine($"{call} raised {e}");
        }
    }

    /// <summary>
    /// Calls the crypto library's TelrorenKeyPair.generateRecommended.
    /// </summary>
    public static void RunCrypto()
    {
        const string call = "Com.Galvivo.Crypto: TelrorenKeyPair.GenerateRecommended()";
        try
        {
            Com.Galvivo.Crypto.TelrorenKeyPair keyPair = Com.Galvivo.Crypto.TelrorenKeyPair.GenerateRecommended();
            Console.WriteLine(keyPair == null ? $"{call} returned null" : $"{call} returned a key pair (handle 0x{keyPair.Handle.ToInt64():x})");
            keyPair?.Dispose();
        }
        catch (Java.Lang.Throwable e)
        {
            Console.WriteLine($"{call} raised {e}");
        }
    }
}
