// Java-side stand-in for the Telroren crypto library bound by Com.Galvivo.Crypto (com.galvivo.crypto),
// written from its callers in this repository: only TelrorenKeyPair.generateRecommended, publicKey,
// privateKey and isKeyPairMatch. generateRecommended makes a real EC key pair (ECDsa, NIST P-256) with
// .NET's System.Security.Cryptography; the keys are DER bytes (SubjectPublicKeyInfo, PKCS#8).
using System;
using System.Security.Cryptography;

namespace Java.Interop
{
    /// <summary>
    /// TelrorenKeyPair on the Java side.
    /// </summary>
    internal static class TelrorenCrypto
    {
        const string KeyPair = "com/galvivo/crypto/TelrorenKeyPair";

        internal static void Register()
        {
            JavaVm.Register(KeyPair)
                .StaticMethod("generateRecommended.()L" + KeyPair + ";", (self, a) =>
                {
                    using var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
                    var pair = new JavaInstance(JavaVm.FindClass(KeyPair));
                    pair.Fields["publicKey"] = key.ExportSubjectPublicKeyInfo();
                    pair.Fields["privateKey"] = key.ExportPkcs8PrivateKey();
                    return pair;
                })
                .Method("publicKey.()[B", (self, a) => self.Fields["publicKey"])
                .Method("privateKey.()[B", (self, a) => self.Fields["privateKey"])
                .StaticMethod("isKeyPairMatch.([B[B)Z", (self, a) =>
                    IsKeyPairMatch((byte[])((JavaInstance)a[0]).Value, (byte[])((JavaInstance)a[1]).Value));
        }

        /// <summary>True when the public key made from <paramref name="privateKey"/> (PKCS#8) is <paramref name="publicKey"/> (SubjectPublicKeyInfo).</summary>
        static bool IsKeyPairMatch(byte[] publicKey, byte[] privateKey)
        {
            using var key = ECDsa.Create();
            key.ImportPkcs8PrivateKey(privateKey, out _);
            return key.ExportSubjectPublicKeyInfo().AsSpan().SequenceEqual(publicKey);
        }
    }
}
