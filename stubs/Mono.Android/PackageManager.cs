// Plain stand-in for android.content.pm.PackageManager (the app's own package, its signing certificate
// and the phone's features) and android.webkit.CookieManager (the web view's cookie store).
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Android.Runtime;

namespace Android.Content.PM
{
    /// <summary>
    /// Stand-in for android.content.pm.PackageManager. The app is signed with a certificate made once
    /// per installation (kept in the app's data folder); the phone has a step counter and detector.
    /// </summary>
    public partial class PackageManager : Java.Lang.Object
    {
        public const string FeatureSensorStepCounter = "android.hardware.sensor.stepcounter";
        public const string FeatureSensorStepDetector = "android.hardware.sensor.stepdetector";

        private static readonly HashSet<string> Features = new HashSet<string> { FeatureSensorStepCounter, FeatureSensorStepDetector };
        private static readonly object Gate = new object();
        private static byte[] certificate;

        public bool HasSystemFeature(string name) => Features.Contains(name);

        /// <summary>
        /// The app's own package; any other raises PackageManager.NameNotFoundException.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != Android.App.Application.Context.PackageName)
            {
                throw new NameNotFoundException(packageName);
            }

            var signature = new Signature(SigningCertificate);
            return new PackageInfo
            {
                PackageName = packageName,
                Signatures = (flags & PackageInfoFlags.Signatures) != 0 ? new[] { signature } : null,
                SigningInfo = (flags & PackageInfoFlags.SigningCertificates) != 0 ? new SigningInfo(signature) : null,
            };
        }

        /// <summary>
        /// The installation's signing certificate (DER), made and saved on first use.
        /// </summary>
        private static byte[] SigningCertificate
        {
            get
            {
                lock (Gate)
                {
                    if (certificate != null)
                    {
                        return certificate;
                    }

                    var file = Path.Combine(Android.App.Application.DataDirectory, "apk-signing-certificate.cer");
                    if (!File.Exists(file))
                    {
                        using var rsa = RSA.Create(2048);
                        var request = new CertificateRequest("CN=Android Debug, O=Android, C=US", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                        using var created = request.CreateSelfSigned(DateTimeOffset.UtcNow, DateTimeOffset.UtcNow.AddYears(30));
                        Directory.CreateDirectory(Path.GetDirectoryName(file));
                        File.WriteAllBytes(file, created.RawData);
                    }

                    return certificate = File.ReadAllBytes(file);
                }
            }
        }

        /// <summary>
        /// Stand-in for PackageManager.NameNotFoundException.
        /// </summary>
        [Register("android/content/pm/PackageManager$NameNotFoundException")]
        public partial class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name)
            {
            }
        }
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Signatures = 0x40,
        SigningCertificates = 0x8000000,
    }

    /// <summary>
    /// Stand-in for android.content.pm.PackageInfo.
    /// </summary>
    public partial class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        public Signature[] Signatures { get; set; }

        public SigningInfo SigningInfo { get; set; }
    }

    /// <summary>
    /// Stand-in for android.content.pm.Signature: a signing certificate.
    /// </summary>
    public partial class Signature : Java.Lang.Object
    {
        private readonly byte[] data;

        public Signature(byte[] signature)
        {
            data = (byte[])signature.Clone();
        }

        public byte[] ToByteArray() => (byte[])data.Clone();
    }

    /// <summary>
    /// Stand-in for android.content.pm.SigningInfo.
    /// </summary>
    public partial class SigningInfo : Java.Lang.Object
    {
        private readonly Signature signer;

        internal SigningInfo(Signature signer)
        {
            this.signer = signer;
        }

        public Signature[] GetApkContentsSigners() => new[] { signer };
    }
}

namespace Android.Webkit
{
    /// <summary>
    /// Stand-in for android.webkit.CookieManager: the web view's cookies by URL.
    /// </summary>
    public partial class CookieManager : Java.Lang.Object
    {
        private readonly Dictionary<string, List<string>> cookies = new Dictionary<string, List<string>>();

        public static CookieManager Instance { get; } = new CookieManager();

        public void SetCookie(string url, string value)
        {
            lock (cookies)
            {
                if (!cookies.TryGetValue(url, out var list))
                {
                    cookies[url] = list = new List<string>();
                }

                list.Add(value);
            }
        }

        public string GetCookie(string url)
        {
            lock (cookies)
            {
                return cookies.TryGetValue(url, out var list) ? string.Join("; ", list) : null;
            }
        }

        /// <summary>
        /// Removes every cookie; <paramref name="callback"/> (may be null) gets whether any was removed.
        /// </summary>
        public void RemoveAllCookies(IValueCallback callback)
        {
            bool removed;
            lock (cookies)
            {
                removed = cookies.Count > 0;
                cookies.Clear();
            }

            callback?.OnReceiveValue(new Java.Lang.Boolean(removed));
        }
    }

    /// <summary>
    /// Stand-in for android.webkit.ValueCallback.
    /// </summary>
    public partial interface IValueCallback : IJavaObject
    {
        void OnReceiveValue(Java.Lang.Object value);
    }
}
