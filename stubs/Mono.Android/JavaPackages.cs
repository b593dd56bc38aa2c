// Plain stand-in for the Java packages of Mono.Android that the bindings and the Android project name:
// java.lang.Boolean, java.io streams, java.util collections, org.json, java.security (KeyStore and a
// MessageDigest over .NET hashing) and javax.crypto.Cipher. Peers only; members as the callers use them.
using System;
using System.Security.Cryptography;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Boolean", DoNotGenerateAcw = true)]
    public sealed partial class Boolean : Object
    {
        public Boolean(bool value) : base(JavaVm.NewRef(new JavaInstance(JavaVm.FindClass("java/lang/Boolean"), value)), JniHandleOwnership.TransferLocalRef) { }

        public Boolean(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public bool BooleanValue() => (bool)JavaVm.Resolve(Handle).Value;
    }
}

namespace Java.IO
{
    /// <summary>A java.io.InputStream (the Java side of a .NET stream handed to Java).</summary>
    [Register("java/io/InputStream", DoNotGenerateAcw = true)]
    public partial class InputStream : Java.Lang.Object
    {
        public InputStream(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    /// <summary>A java.io.OutputStream (the Java side of a .NET stream handed to Java).</summary>
    [Register("java/io/OutputStream", DoNotGenerateAcw = true)]
    public partial class OutputStream : Java.Lang.Object
    {
        public OutputStream(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Java.Util
{
    /// <summary>A java.util.ArrayList (the Java side of a list handed to Java).</summary>
    [Register("java/util/ArrayList", DoNotGenerateAcw = true)]
    public partial class ArrayList : Java.Lang.Object
    {
        public ArrayList(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    /// <summary>A java.util.HashMap (the Java side of a dictionary handed to Java).</summary>
    [Register("java/util/HashMap", DoNotGenerateAcw = true)]
    public partial class HashMap : Java.Lang.Object
    {
        public HashMap(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public partial class JSONObject : Java.Lang.Object
    {
        public JSONObject(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Java.Security
{
    [Register("java/security/KeyStore", DoNotGenerateAcw = true)]
    public partial class KeyStore : Java.Lang.Object
    {
        protected KeyStore(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    /// <summary>
    /// java.security.MessageDigest over .NET hashing ("SHA"/"SHA-1", "SHA-256", "MD5").
    /// </summary>
    public partial class MessageDigest : Java.Lang.Object
    {
        readonly IncrementalHash hash;

        MessageDigest(HashAlgorithmName algorithm)
        {
            hash = IncrementalHash.CreateHash(algorithm);
        }

        /// <summary>An unknown algorithm raises java.security.NoSuchAlgorithmException.</summary>
        public static MessageDigest GetInstance(string algorithm)
        {
            switch (algorithm?.ToUpperInvariant())
            {
                case "SHA":
                case "SHA-1":
                case "SHA1":
                    return new MessageDigest(HashAlgorithmName.SHA1);
                case "SHA-256":
                    return new MessageDigest(HashAlgorithmName.SHA256);
                case "MD5":
                    return new MessageDigest(HashAlgorithmName.MD5);
            }
            throw JavaVm.ToManagedException(JavaVm.Throw("java/security/NoSuchAlgorithmException", algorithm + " MessageDigest not available"));
        }

        public void Update(byte[] input) => hash.AppendData(input);

        /// <summary>The digest of everything updated so far; the digest starts again empty.</summary>
        public byte[] Digest() => hash.GetHashAndReset();
    }
}

namespace Javax.Crypto
{
    [Register("javax/crypto/Cipher", DoNotGenerateAcw = true)]
    public partial class Cipher : Java.Lang.Object
    {
        protected Cipher(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
