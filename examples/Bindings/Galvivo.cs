// Example calls into the Galvivo binding libraries (GalviVo.SDK.Droid, Com.Galvivo.Crypto),
// printing what came back or the Java exception the Java side raised. On this device small Java-side
// stand-ins in stubs/Mono.Android answer them: GalvivoSdk.cs (ConvertionUtils.toHex) and TelrorenCrypto.cs
// (TelrorenKeyPair with real EC P-256 keys from System.Security.Cryptography).
using System;
using Com.Galvivo.Crypto;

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
    /// Calls the crypto library's TelrorenKeyPair.generateRecommended, reads the pair's keys and checks
    /// them with isKeyPairMatch: with each other, and the private key with a second pair's public key.
    /// </summary>
    public static void RunCrypto()
    {
        const string call = "Com.Galvivo.Crypto: TelrorenKeyPair.GenerateRecommended()";
        try
        {
            using TelrorenKeyPair keyPair = TelrorenKeyPair.GenerateRecommended();
            Console.WriteLine($"{call} returned a key pair (handle 0x{keyPair.Handle.ToInt64():x})");
            byte[] publicKey = keyPair.PublicKey();
            byte[] privateKey = keyPair.PrivateKey();
            Console.WriteLine($"Com.Galvivo.Crypto: keyPair.PublicKey() returned {publicKey.Length} bytes, keyPair.PrivateKey() returned {privateKey.Length} bytes");
            bool match = TelrorenKeyPair.IsKeyPairMatch(publicKey, privateKey);
            Console.WriteLine($"Com.Galvivo.Crypto: TelrorenKeyPair.IsKeyPairMatch(its public key, its private key) returned {(match ? "true" : "false")}");
            using TelrorenKeyPair other = TelrorenKeyPair.GenerateRecommended();
            match = TelrorenKeyPair.IsKeyPairMatch(other.PublicKey(), privateKey);
            Console.WriteLine($"Com.Galvivo.Crypto: TelrorenKeyPair.IsKeyPairMatch(a second pair's public key, its private key) returned {(match ? "true" : "false")}");
        }
        catch (Java.Lang.Throwable e)
        {
            Console.WriteLine($"{call} raised {e}");
        }
    }
}
