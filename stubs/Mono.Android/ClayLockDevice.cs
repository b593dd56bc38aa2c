// Java-side stand-in for the lock SDK bound by PelneRel.SDK.Droid (com.pelnerel.claysdk) and the lock it talks to:
// ClaySDK keeps one RSA key pair per installation (in the app's data folder) and opens the door when
// it is given a mobile key; ClayException and ClayErrorCode are the SDK's error types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Java.Interop
{
    /// <summary>
    /// The lock device and its SDK on the Java side. Create the SDK from managed code with the JNI
    /// constructor <c>com/pelnerel/claysdk/internal/ClaySDK.&lt;init&gt;(Landroid/content/Context;)V</c>.
    /// </summary>
    public static class ClayLockDevice
    {
        const string Sdk = "com/pelnerel/claysdk/internal/ClaySDK";
        const string Callback = "com/pelnerel/claysdk/api/ILockDiscoveryCallback";
        const string ErrorCode = "com/pelnerel/claysdk/api/error/ClayErrorCode";
        const string Exception = "com/pelnerel/claysdk/api/error/ClayException";

        /// <summary>The SDK's error codes, in declaration order; a code's value is its position.</summary>
        static readonly string[] errorCodes = {
            "DECRYPT_FAILED_ERROR", "EMPTY_API_PUBLIC_KEY", "GENERIC_ERROR", "INVALID_API_PUBLIC_KEY", "INVALID_BASE64_MKEY",
            "INVALID_MKEY_ERROR", "INVALID_PRIVATE_KEY_ERROR", "PRIVATE_KEY_IS_EMPTY_ERROR", "PRIVATE_KEY_IS_NULL_ERROR",
        };

        static readonly object gate = new object();
        static readonly List<string> openedWith = new List<string>();
        static RSA key;

        /// <summary>The mobile keys the door was opened with, oldest first.</summary>
        public static IReadOnlyList<string> OpenedWith
        {
            get { lock (gate) return openedWith.ToArray(); }
        }

        /// <summary>This installation's public key (Base64 X.509 SubjectPublicKeyInfo), as getPublicKey returns it.</summary>
        public static string PublicKey => Convert.ToBase64String(Key.ExportSubjectPublicKeyInfo());

        /// <summary>File holding this installation's private key (PKCS#8, Base64) in the app's data folder.</summary>
        public static string KeyFile => Path.Combine(Android.App.Application.DataDirectory, "com.pelnerel.sdk.encrypted_data");

        /// <summary>The installation's key pair: loaded from <see cref="KeyFile"/>, made and saved on first use.</summary>
        static RSA Key
        {
            get
            {
                lock (gate)
                {
                    if (key != null)
                        return key;
                    var rsa = RSA.Create();
                    if (File.Exists(KeyFile))
                    {
                        rsa.ImportPkcs8PrivateKey(Convert.FromBase64String(File.ReadAllText(KeyFile).Trim()), out _);
                    }
                    else
                    {
                        rsa.KeySize = 2048;
                        Directory.CreateDirectory(Path.GetDirectoryName(KeyFile));
                        File.WriteAllText(KeyFile, Convert.ToBase64String(rsa.ExportPkcs8PrivateKey()));
                    }
                    return key = rsa;
                }
            }
        }

        internal static void Register()
        {
            JavaVm.RegisterInterface("com/pelnerel/claysdk/api/IClaySDK");
            JavaVm.RegisterInterface(Callback);

            var codes = JavaVm.Register(ErrorCode, "java/lang/Enum")
                .Method("getValue.()I", (self, a) => self.Fields["value"]);
            var constants = errorCodes.Select((name, i) =>
            {
                var constant = new JavaInstance(codes);
                constant.Fields["name"] = name;
                constant.Fields["ordinal"] = i;
                constant.Fields["value"] = i;
                codes.StaticField(name + ".L" + ErrorCode + ";", constant);
                return constant;
            }).ToArray();
            codes.StaticMethod("values.()[L" + ErrorCode + ";", (self, a) => constants.ToArray())
                .StaticMethod("valueOf.(Ljava/lang/String;)L" + ErrorCode + ";", (self, a) =>
                    constants.FirstOrDefault(c => (string)c.Fields["name"] == (a[0] as JavaInstance)?.Value as string)
                    ?? throw JavaVm.Throw("java/lang/IllegalArgumentException", "No enum constant " + ErrorCode.Replace('/', '.') + "." + (a[0] as JavaInstance)?.Value));

            JavaVm.Register(Exception, "java/lang/Exception")
                .Constructor("(L" + ErrorCode + ";)V", (self, a) =>
                {
                    var code = (JavaInstance)a[0];
                    self.Fields["errorCode"] = code == null ? 0 : code.Fields["value"];
                    self.Fields["message"] = code?.Fields["name"];
                    return null;
                })
                .Method("getErrorCode.()I", (self, a) => self.Fields["errorCode"]);

            JavaVm.Register(Sdk, "java/lang/Object", "com/pelnerel/claysdk/api/IClaySDK")
                .Constructor("(Landroid/content/Context;)V", (self, a) =>
                {
                    self.Fields["publicKey"] = PublicKey;
                    return null;
                })
                .Method("getPublicKey.()Ljava/lang/String;", (self, a) => self.Fields["publicKey"])
                .Method("openDoor.(Ljava/lang/String;L" + Callback + ";)V", (self, a) =>
                {
                    OpenDoor((a[0] as JavaInstance)?.Value as string, (JavaInstance)a[1]);
                    return null;
                });
        }

        /// <summary>
        /// The lock answers at once: found, then opened when a mobile key is given; without one the
        /// callback gets a ClayException (INVALID_MKEY_ERROR).
        /// </summary>
        static void OpenDoor(string mkey, JavaInstance callback)
        {
            if (callback == null)
                throw JavaVm.Throw("java/lang/NullPointerException", "Parameter specified as non-null is null: parameter callback");
            if (string.IsNullOrEmpty(mkey))
            {
                var code = JavaVm.InvokeStatic(ErrorCode, "valueOf.(Ljava/lang/String;)L" + ErrorCode + ";", JavaVm.NewString("INVALID_MKEY_ERROR"));
                var error = JavaVm.New(Exception, "(L" + ErrorCode + ";)V", code);
                JavaVm.Invoke(callback, "onFailure.(L" + Exception + ";)V", error);
                return;
            }
            JavaVm.Invoke(callback, "onPeripheralFound.()V");
            lock (gate)
                openedWith.Add(mkey);
            JavaVm.Invoke(callback, "onSuccess.()V");
        }
    }
}
