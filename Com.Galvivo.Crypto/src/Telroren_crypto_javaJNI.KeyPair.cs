/*
 * Lets C# call static Java methods that work on key pairs (generating, matching, extracting and
 * encoding keys, re-encrypting private keys) and on a password-based key derivation object. Every
 * method follows the same path. It turns managed byte arrays into Java arrays, packs the arguments
 * into a stack buffer, and calls the Java method through the shared `_members.StaticMethods`
 * invoker, looked up by "name.signature". It then converts any array result back into a managed
 * byte[]. Cleanup runs in finally: Java array contents are copied back into the caller's arrays,
 * local references are released, and managed arguments are kept alive until after the call.
 */
using System;
using Java.Interop;

namespace Com.Galvivo.Crypto
{
    public partial class Telroren_crypto_javaJNI : global::Java.Lang.Object
    {
        /// <summary>
        /// Takes two byte arrays and returns a new byte array. This method shows the full pattern
        /// that every other array-taking method repeats. Each input is copied into a Java array,
        /// and the result is copied out into a fresh managed array. Any bytes the Java side writes
        /// into the input arrays are copied back into p0 and p1 before the method returns.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_extractPublicKey", "([B[B)[B", "")]
        public static unsafe byte[] TelrorenKeyPair_extractPublicKey(byte[] p0, byte[] p1)
        {
            // NewArray gives Java its own copy of p0. Java never touches the managed array
            // directly, so the finally block has to copy changes back by hand.
            var __a0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            var __a1 = global::Android.Runtime.JNIEnv.NewArray(p1);
            try
            {
                // The buffer lives only for this call. Its length must match the number of
                // arguments in the registered signature: two byte arrays here, so two slots.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(__a0);
                __args[1] = new JniArgumentValue(__a1);
                // The lookup key is the Java method name plus its JNI signature. It must match
                // both the Register attribute and the Java declaration, or the lookup fails.
                var __rm = _members.StaticMethods.InvokeObjectMethod("TelrorenKeyPair_extractPublicKey.([B[B)[B", __args);
                // TransferLocalRef hands the returned local reference to GetArray. GetArray copies
                // the bytes into a new byte[] and releases the reference, so the result needs no
                // DeleteLocalRef of its own.
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                // The finally runs whether the call returns or throws. The null guard skips
                // copy-back and release when the caller passed null, because then there is no
                // caller array to copy into.
                if (p0 != null)
                {
                    // Copying back must come before DeleteLocalRef, because the reference is
                    // needed to read the Java array. For example, if p0 holds 32 bytes and the
                    // Java method overwrites them, p0 holds the new bytes after return.
                    global::Android.Runtime.JNIEnv.CopyArray(__a0, p0);
                    // JNI local references are a limited per-thread resource. Releasing each one
                    // here stops repeated calls from piling them up until the thread returns to
                    // Java.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a0);
                }
                if (p1 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a1, p1);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a1);
                }

                // Keeps both managed arrays reachable until cleanup has finished, even if the
                // caller drops its last reference during the call.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Passes a long value together with its TelrorenKeyPair proxy and two byte arrays, and
        /// returns the Java method's long result unchanged. The __SWIG_0 overload takes the most
        /// arguments; __SWIG_1 and __SWIG_2 drop trailing arrays one at a time.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_generateFrom__SWIG_0", "(JLcom/galvivo/crypto/TelrorenKeyPair;[B[B)J", "")]
        public static unsafe long TelrorenKeyPair_generateFrom__SWIG_0(long p0, global::Com.Galvivo.Crypto.TelrorenKeyPair? p1, byte[]? p2, byte[]? p3)
        {
            var __a2 = global::Android.Runtime.JNIEnv.NewArray(p2);
            var __a3 = global::Android.Runtime.JNIEnv.NewArray(p3);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(p0);
                // Only the proxy's JNI handle crosses over. A null proxy becomes IntPtr.Zero,
                // which Java receives as null.
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(__a2);
                __args[3] = new JniArgumentValue(__a3);
                // The long comes straight back from InvokeInt64Method with no conversion. The
                // finally still runs before the value reaches the caller.
                return _members.StaticMethods.InvokeInt64Method("TelrorenKeyPair_generateFrom__SWIG_0.(JLcom/galvivo/crypto/TelrorenKeyPair;[B[B)J", __args);
            }
            finally
            {
                if (p2 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a2, p2);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a2);
                }
                if (p3 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a3, p3);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a3);
                }

                // p1 was passed only as a raw handle. Keeping the proxy alive stops it from being
                // collected and its handle released while Java may still be using it.
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
                GC.KeepAlive(p3);
            }
        }

        /// <summary>
        /// Same as the __SWIG_0 overload without the fourth array. Each arity has its own
        /// registered name and signature, so the right Java overload is picked by the name string
        /// alone.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_generateFrom__SWIG_1", "(JLcom/galvivo/crypto/TelrorenKeyPair;[B)J", "")]
        public static unsafe long TelrorenKeyPair_generateFrom__SWIG_1(long p0, global::Com.Galvivo.Crypto.TelrorenKeyPair? p1, byte[]? p2)
        {
            var __a2 = global::Android.Runtime.JNIEnv.NewArray(p2);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(__a2);
                return _members.StaticMethods.InvokeInt64Method("TelrorenKeyPair_generateFrom__SWIG_1.(JLcom/galvivo/crypto/TelrorenKeyPair;[B)J", __args);
            }
            finally
            {
                if (p2 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a2, p2);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a2);
                }

                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
            }
        }

        /// <summary>
        /// No byte arrays are passed, so nothing is created or copied back. The finally only keeps
        /// the proxy alive.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_generateFrom__SWIG_2", "(JLcom/galvivo/crypto/TelrorenKeyPair;)J", "")]
        public static unsafe long TelrorenKeyPair_generateFrom__SWIG_2(long p0, global::Com.Galvivo.Crypto.TelrorenKeyPair? p1)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                return _members.StaticMethods.InvokeInt64Method("TelrorenKeyPair_generateFrom__SWIG_2.(JLcom/galvivo/crypto/TelrorenKeyPair;)J", __args);
            }
            finally
            {
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Sends one byte array and returns a long. p0 is declared non-nullable, but the finally
        /// still guards against null, so a null argument skips the copy-back.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_generateRecommended__SWIG_0", "([B)J", "")]
        public static unsafe long TelrorenKeyPair_generateRecommended__SWIG_0(byte[] p0)
        {
            var __a0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(__a0);
                return _members.StaticMethods.InvokeInt64Method("TelrorenKeyPair_generateRecommended__SWIG_0.([B)J", __args);
            }
            finally
            {
                if (p0 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a0);
                }

                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Takes no arguments, so it passes a null argument pointer instead of a stack buffer.
        /// Nothing is allocated, so there is no try/finally.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_generateRecommended__SWIG_1", "()J", "")]
        public static unsafe long TelrorenKeyPair_generateRecommended__SWIG_1()
        {
            return _members.StaticMethods.InvokeInt64Method("TelrorenKeyPair_generateRecommended__SWIG_1.()J", null);
        }

        /// <summary>
        /// The int is passed by value as a JNI int ("I"), and only the array needs cleanup. For
        /// example, with p1 of 16 bytes, Java gets a 16-byte copy, and whatever it holds afterwards
        /// is copied back into p1.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_generate__SWIG_0", "(I[B)J", "")]
        public static unsafe long TelrorenKeyPair_generate__SWIG_0(int p0, byte[] p1)
        {
            var __a1 = global::Android.Runtime.JNIEnv.NewArray(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(__a1);
                return _members.StaticMethods.InvokeInt64Method("TelrorenKeyPair_generate__SWIG_0.(I[B)J", __args);
            }
            finally
            {
                if (p1 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a1, p1);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a1);
                }

                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Holds only a value-type argument, so there is no handle to release or object to keep
        /// alive, and no finally.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_generate__SWIG_1", "(I)J", "")]
        public static unsafe long TelrorenKeyPair_generate__SWIG_1(int p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.StaticMethods.InvokeInt64Method("TelrorenKeyPair_generate__SWIG_1.(I)J", __args);
        }

        /// <summary>
        /// Checks three byte arrays and returns a bool from InvokeBooleanMethod. Each array is
        /// created before the try and released in the same order afterwards.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_isKeyPairMatch__SWIG_0", "([B[B[B)Z", "")]
        public static unsafe bool TelrorenKeyPair_isKeyPairMatch__SWIG_0(byte[] p0, byte[] p1, byte[] p2)
        {
            var __a0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            var __a1 = global::Android.Runtime.JNIEnv.NewArray(p1);
            var __a2 = global::Android.Runtime.JNIEnv.NewArray(p2);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(__a0);
                __args[1] = new JniArgumentValue(__a1);
                __args[2] = new JniArgumentValue(__a2);
                // The bool is returned unchanged. The three copy-backs still run before the caller
                // sees it.
                return _members.StaticMethods.InvokeBooleanMethod("TelrorenKeyPair_isKeyPairMatch__SWIG_0.([B[B[B)Z", __args);
            }
            finally
            {
                if (p0 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a0);
                }
                if (p1 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a1, p1);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a1);
                }
                if (p2 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a2, p2);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a2);
                }

                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
            }
        }

        /// <summary>
        /// The two-array overload of the match check. It follows the same cleanup rules with one
        /// array fewer.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_isKeyPairMatch__SWIG_1", "([B[B)Z", "")]
        public static unsafe bool TelrorenKeyPair_isKeyPairMatch__SWIG_1(byte[] p0, byte[] p1)
        {
            var __a0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            var __a1 = global::Android.Runtime.JNIEnv.NewArray(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(__a0);
                __args[1] = new JniArgumentValue(__a1);
                return _members.StaticMethods.InvokeBooleanMethod("TelrorenKeyPair_isKeyPairMatch__SWIG_1.([B[B)Z", __args);
            }
            finally
            {
                if (p0 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a0);
                }
                if (p1 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a1, p1);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a1);
                }

                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Sends one byte array and returns Java's bool. The input array is copied back even though
        /// the result is only a flag.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_isPrivateKeyEncrypted", "([B)Z", "")]
        public static unsafe bool TelrorenKeyPair_isPrivateKeyEncrypted(byte[] p0)
        {
            var __a0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(__a0);
                return _members.StaticMethods.InvokeBooleanMethod("TelrorenKeyPair_isPrivateKeyEncrypted.([B)Z", __args);
            }
            finally
            {
                if (p0 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a0);
                }

                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Passes the long value and its proxy, and returns the bytes Java produces as a new
        /// managed array. Because no input arrays are sent, the finally only keeps p1 alive. p1 is
        /// declared non-nullable, but null is still mapped to IntPtr.Zero.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_privateKey", "(JLcom/galvivo/crypto/TelrorenKeyPair;)[B", "")]
        public static unsafe byte[] TelrorenKeyPair_privateKey(long p0, global::Com.Galvivo.Crypto.TelrorenKeyPair p1)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("TelrorenKeyPair_privateKey.(JLcom/galvivo/crypto/TelrorenKeyPair;)[B", __args);
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Sends two byte arrays and returns a new byte array. The result is a separate managed
        /// array, not one of the inputs, even though both inputs are copied back.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_privateKeyToDER__SWIG_0", "([B[B)[B", "")]
        public static unsafe byte[] TelrorenKeyPair_privateKeyToDER__SWIG_0(byte[] p0, byte[] p1)
        {
            var __a0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            var __a1 = global::Android.Runtime.JNIEnv.NewArray(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(__a0);
                __args[1] = new JniArgumentValue(__a1);
                var __rm = _members.StaticMethods.InvokeObjectMethod("TelrorenKeyPair_privateKeyToDER__SWIG_0.([B[B)[B", __args);
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                if (p0 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a0);
                }
                if (p1 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a1, p1);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a1);
                }

                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// The one-array overload of the DER conversion. With nothing else passed, the stack buffer
        /// has a single slot.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_privateKeyToDER__SWIG_1", "([B)[B", "")]
        public static unsafe byte[] TelrorenKeyPair_privateKeyToDER__SWIG_1(byte[] p0)
        {
            var __a0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(__a0);
                var __rm = _members.StaticMethods.InvokeObjectMethod("TelrorenKeyPair_privateKeyToDER__SWIG_1.([B)[B", __args);
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                if (p0 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a0);
                }

                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Sends two byte arrays and returns a new byte array, the same as the two-array DER
        /// overload but with its own registered Java method.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_privateKeyToPEM__SWIG_0", "([B[B)[B", "")]
        public static unsafe byte[] TelrorenKeyPair_privateKeyToPEM__SWIG_0(byte[] p0, byte[] p1)
        {
            var __a0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            var __a1 = global::Android.Runtime.JNIEnv.NewArray(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(__a0);
                __args[1] = new JniArgumentValue(__a1);
                var __rm = _members.StaticMethods.InvokeObjectMethod("TelrorenKeyPair_privateKeyToPEM__SWIG_0.([B[B)[B", __args);
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                if (p0 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a0);
                }
                if (p1 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a1, p1);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a1);
                }

                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// The one-array overload of the PEM conversion, using the same cleanup as its DER
        /// counterpart.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_privateKeyToPEM__SWIG_1", "([B)[B", "")]
        public static unsafe byte[] TelrorenKeyPair_privateKeyToPEM__SWIG_1(byte[] p0)
        {
            var __a0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(__a0);
                var __rm = _members.StaticMethods.InvokeObjectMethod("TelrorenKeyPair_privateKeyToPEM__SWIG_1.([B)[B", __args);
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                if (p0 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a0);
                }

                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// The public-key counterpart of TelrorenKeyPair_privateKey, with the same argument layout.
        /// Only the proxy needs keeping alive, and the result arrives through GetArray.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_publicKey", "(JLcom/galvivo/crypto/TelrorenKeyPair;)[B", "")]
        public static unsafe byte[] TelrorenKeyPair_publicKey(long p0, global::Com.Galvivo.Crypto.TelrorenKeyPair p1)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("TelrorenKeyPair_publicKey.(JLcom/galvivo/crypto/TelrorenKeyPair;)[B", __args);
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// One array in and one new array out. If p0 is null, nothing is copied back, but the Java
        /// call still happens with a null argument.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_publicKeyToDER", "([B)[B", "")]
        public static unsafe byte[] TelrorenKeyPair_publicKeyToDER(byte[] p0)
        {
            var __a0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(__a0);
                var __rm = _members.StaticMethods.InvokeObjectMethod("TelrorenKeyPair_publicKeyToDER.([B)[B", __args);
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                if (p0 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a0);
                }

                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Marshalling is identical to TelrorenKeyPair_publicKeyToDER; only the registered Java
        /// method differs.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_publicKeyToPEM", "([B)[B", "")]
        public static unsafe byte[] TelrorenKeyPair_publicKeyToPEM(byte[] p0)
        {
            var __a0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(__a0);
                var __rm = _members.StaticMethods.InvokeObjectMethod("TelrorenKeyPair_publicKeyToPEM.([B)[B", __args);
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                if (p0 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a0);
                }

                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Sends three byte arrays and returns a new one. The copy-backs into p0, p1 and p2 run in
        /// argument order after the call, and each is skipped separately when its own argument is
        /// null.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenKeyPair_resetPrivateKeyPassword", "([B[B[B)[B", "")]
        public static unsafe byte[] TelrorenKeyPair_resetPrivateKeyPassword(byte[] p0, byte[] p1, byte[] p2)
        {
            var __a0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            var __a1 = global::Android.Runtime.JNIEnv.NewArray(p1);
            var __a2 = global::Android.Runtime.JNIEnv.NewArray(p2);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(__a0);
                __args[1] = new JniArgumentValue(__a1);
                __args[2] = new JniArgumentValue(__a2);
                var __rm = _members.StaticMethods.InvokeObjectMethod("TelrorenKeyPair_resetPrivateKeyPassword.([B[B[B)[B", __args);
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                if (p0 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a0);
                }
                if (p1 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a1, p1);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a1);
                }
                if (p2 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a2, p2);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a2);
                }

                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
            }
        }

        /// <summary>
        /// Turns a TelrorenPBKDF pointer into the pointer of its base type, as SWIG upcast helpers
        /// do. Input and output are both raw pointer values with no proxy to keep alive, hence no
        /// try/finally.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenPBKDF_SWIGUpcast", "(J)J", "")]
        public static unsafe long TelrorenPBKDF_SWIGUpcast(long p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.StaticMethods.InvokeInt64Method("TelrorenPBKDF_SWIGUpcast.(J)J", __args);
        }

        /// <summary>
        /// Passes the long value and its TelrorenPBKDF proxy, one byte array, and a trailing long,
        /// and returns a new byte array. The trailing long travels by value as a JNI long ("J"), so
        /// only p2 needs copying back and p1 needs keeping alive.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenPBKDF_derive__SWIG_0", "(JLcom/galvivo/crypto/TelrorenPBKDF;[BJ)[B", "")]
        public static unsafe byte[] TelrorenPBKDF_derive__SWIG_0(long p0, global::Com.Galvivo.Crypto.TelrorenPBKDF? p1, byte[]? p2, long p3)
        {
            var __a2 = global::Android.Runtime.JNIEnv.NewArray(p2);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(__a2);
                // p3 is copied into the buffer as a plain 64-bit value. No reference or cleanup is
                // tied to it.
                __args[3] = new JniArgumentValue(p3);
                var __rm = _members.StaticMethods.InvokeObjectMethod("TelrorenPBKDF_derive__SWIG_0.(JLcom/galvivo/crypto/TelrorenPBKDF;[BJ)[B", __args);
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                if (p2 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a2, p2);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a2);
                }

                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
            }
        }

        /// <summary>
        /// Same as TelrorenPBKDF_derive__SWIG_0 without the trailing long. The stack buffer shrinks
        /// from four slots to three.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenPBKDF_derive__SWIG_1", "(JLcom/galvivo/crypto/TelrorenPBKDF;[B)[B", "")]
        public static unsafe byte[] TelrorenPBKDF_derive__SWIG_1(long p0, global::Com.Galvivo.Crypto.TelrorenPBKDF? p1, byte[]? p2)
        {
            var __a2 = global::Android.Runtime.JNIEnv.NewArray(p2);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                __args[2] = new JniArgumentValue(__a2);
                var __rm = _members.StaticMethods.InvokeObjectMethod("TelrorenPBKDF_derive__SWIG_1.(JLcom/galvivo/crypto/TelrorenPBKDF;[B)[B", __args);
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                if (p2 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a2, p2);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a2);
                }

                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
            }
        }

        /// <summary>
        /// Calls a void Java method on the proxy through InvokeVoidMethod. Nothing comes back, so
        /// the finally only keeps p1 alive.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenPBKDF_disableRecommendationsCheck", "(JLcom/galvivo/crypto/TelrorenPBKDF;)V", "")]
        public static unsafe void TelrorenPBKDF_disableRecommendationsCheck(long p0, global::Com.Galvivo.Crypto.TelrorenPBKDF? p1)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                _members.StaticMethods.InvokeVoidMethod("TelrorenPBKDF_disableRecommendationsCheck.(JLcom/galvivo/crypto/TelrorenPBKDF;)V", __args);
            }
            finally
            {
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Same layout as the disable call. The two differ only in the Java method they name.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenPBKDF_enableRecommendationsCheck", "(JLcom/galvivo/crypto/TelrorenPBKDF;)V", "")]
        public static unsafe void TelrorenPBKDF_enableRecommendationsCheck(long p0, global::Com.Galvivo.Crypto.TelrorenPBKDF? p1)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                _members.StaticMethods.InvokeVoidMethod("TelrorenPBKDF_enableRecommendationsCheck.(JLcom/galvivo/crypto/TelrorenPBKDF;)V", __args);
            }
            finally
            {
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Returns the Java int result unchanged. The numbers' meanings are defined on the Java
        /// side, not here.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenPBKDF_getAlgorithm", "(JLcom/galvivo/crypto/TelrorenPBKDF;)I", "")]
        public static unsafe int TelrorenPBKDF_getAlgorithm(long p0, global::Com.Galvivo.Crypto.TelrorenPBKDF? p1)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                return _members.StaticMethods.InvokeInt32Method("TelrorenPBKDF_getAlgorithm.(JLcom/galvivo/crypto/TelrorenPBKDF;)I", __args);
            }
            finally
            {
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Same as TelrorenPBKDF_getAlgorithm, but it reads through its own registered Java method.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenPBKDF_getHashAlgorithm", "(JLcom/galvivo/crypto/TelrorenPBKDF;)I", "")]
        public static unsafe int TelrorenPBKDF_getHashAlgorithm(long p0, global::Com.Galvivo.Crypto.TelrorenPBKDF? p1)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                return _members.StaticMethods.InvokeInt32Method("TelrorenPBKDF_getHashAlgorithm.(JLcom/galvivo/crypto/TelrorenPBKDF;)I", __args);
            }
            finally
            {
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// The Java method returns a JNI long ("J"), so the value comes back as a 64-bit C# long
        /// with no narrowing.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenPBKDF_getIterationCount", "(JLcom/galvivo/crypto/TelrorenPBKDF;)J", "")]
        public static unsafe long TelrorenPBKDF_getIterationCount(long p0, global::Com.Galvivo.Crypto.TelrorenPBKDF? p1)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                return _members.StaticMethods.InvokeInt64Method("TelrorenPBKDF_getIterationCount.(JLcom/galvivo/crypto/TelrorenPBKDF;)J", __args);
            }
            finally
            {
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Returns a new managed byte array built from Java's result. p1 is declared non-nullable,
        /// but null is still sent as IntPtr.Zero.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenPBKDF_getSalt", "(JLcom/galvivo/crypto/TelrorenPBKDF;)[B", "")]
        public static unsafe byte[] TelrorenPBKDF_getSalt(long p0, global::Com.Galvivo.Crypto.TelrorenPBKDF p1)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("TelrorenPBKDF_getSalt.(JLcom/galvivo/crypto/TelrorenPBKDF;)[B", __args);
                return (byte[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Takes no arguments and passes a null argument pointer. Each call crosses into Java
        /// again, because nothing is cached here.
        /// </summary>
        [global::Android.Runtime.Register("TelrorenPBKDF_kIterationCount_Default_get", "()J", "")]
        public static unsafe long TelrorenPBKDF_kIterationCount_Default_get()
        {
            return _members.StaticMethods.InvokeInt64Method("TelrorenPBKDF_kIterationCount_Default_get.()J", null);
        }
    }
}
