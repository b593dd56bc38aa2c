/*
 * Static bridge methods of the partial Telroren_crypto_javaJNI class forward each call to a static
 * Java method of the same name through JNI. They cover the TelrorenTinyCipher operations, version
 * queries, construct and delete functions, and library loading. Each method packs its arguments
 * into a stack-allocated JniArgumentValue block whose count and order match the JNI descriptor in
 * its Register attribute and in the key passed to _members.StaticMethods. Byte arrays and strings
 * are copied into new Java local references before the call. Byte arrays are copied back into the
 * caller's arrays and released in a finally block, and returned arrays and strings become managed
 * values with their local reference handed over.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto
{
	public partial class Telroren_crypto_javaJNI : Java.Lang.Object
	{
		/// <summary>
		/// The Register attribute ties this method to the Java static method named first. Its
		/// descriptor (JLcom/galvivo/crypto/TelrorenTinyCipher;[B[B)[B reads as a long, a
		/// TelrorenTinyCipher, two byte arrays and a byte array result. That is why __args below
		/// has four slots and the call goes through InvokeObjectMethod.
		/// </summary>
		[Register ("TelrorenTinyCipher_decrypt__SWIG_0", "(JLcom/galvivo/crypto/TelrorenTinyCipher;[B[B)[B", "")]
		public static unsafe byte[] TelrorenTinyCipher_decrypt__SWIG_0 (long p0, global::Com.Galvivo.Crypto.TelrorenTinyCipher p1, byte[] p2, byte[] p3)
		{
			// NewArray creates a Java byte[] holding a copy of p2 and returns a local reference
			// that has to be released. Both copies are made before the try, so the finally block
			// can see both handles.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				// stackalloc puts the argument block on the stack, where it lives only for this
				// call. JNI reads arguments by position, so the slot order must follow the
				// descriptor exactly.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				// A null cipher is not rejected here; it is passed as a null Java reference
				// (IntPtr.Zero). Otherwise the peer's Handle is the JNI reference to its Java
				// object.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				// The lookup key is the Java method name, a dot, then the same descriptor as in
				// the Register attribute. If the two disagree, the key no longer names the method
				// this wrapper is bound to.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenTinyCipher_decrypt__SWIG_0.(JLcom/galvivo/crypto/TelrorenTinyCipher;[B[B)[B", __args);
				// TransferLocalRef gives the returned local reference to GetArray, which builds a
				// managed byte[] from the Java array and takes over releasing that reference. No
				// separate DeleteLocalRef is needed for the result.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Arrays are treated as in-out. CopyArray writes the Java array's contents back
				// into the caller's p2, so any bytes the Java method stored there reach the
				// managed side. The copy must come before DeleteLocalRef, because the handle is
				// invalid once deleted. A null p2 skips both steps.
				if (p2 != null) {
					if (p2 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
					}
				}
				// The same copy-back runs for p3 on its own, so a null p2 does not stop p3 from
				// being updated and released.
				if (p3 != null) {
					if (p3 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
					}
				}
				// KeepAlive keeps p1 and the arrays reachable until this point. Without it, the
				// collector could finalize p1 after its Handle was read into __args but before the
				// Java method had finished with it.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// This is the overload of decrypt with a single byte array. Its descriptor
		/// (JLcom/galvivo/crypto/TelrorenTinyCipher;[B)[B needs three argument slots. Otherwise it
		/// marshals like TelrorenTinyCipher_decrypt__SWIG_0.
		/// </summary>
		[Register ("TelrorenTinyCipher_decrypt__SWIG_1", "(JLcom/galvivo/crypto/TelrorenTinyCipher;[B)[B", "")]
		public static unsafe byte[] TelrorenTinyCipher_decrypt__SWIG_1 (long p0, global::Com.Galvivo.Crypto.TelrorenTinyCipher p1, byte[] p2)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenTinyCipher_decrypt__SWIG_1.(JLcom/galvivo/crypto/TelrorenTinyCipher;[B)[B", __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// p2 is copied back before its reference is released, so the caller's array
				// reflects any write made during the call, even if the call threw.
				if (p2 != null) {
					if (p2 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
					}
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// The descriptor ends in V, so this is a void call through InvokeVoidMethod. Any array
		/// output reaches the caller only through the copy-back of p2 and p3 in the finally block.
		/// </summary>
		[Register ("TelrorenTinyCipher_encrypt", "(JLcom/galvivo/crypto/TelrorenTinyCipher;[B[B)V", "")]
		public static unsafe void TelrorenTinyCipher_encrypt (long p0, global::Com.Galvivo.Crypto.TelrorenTinyCipher p1, byte[] p2, byte[] p3)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				_members.StaticMethods.InvokeVoidMethod ("TelrorenTinyCipher_encrypt.(JLcom/galvivo/crypto/TelrorenTinyCipher;[B[B)V", __args);
			} finally {
				// Copy-back runs even when InvokeVoidMethod throws, because it sits in finally.
				// The caller's arrays may therefore hold partial output after an exception.
				if (p2 != null) {
					if (p2 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
					}
				}
				// With a void return, this copy is the only path by which bytes the Java side
				// wrote into its copy of p3 reach the caller.
				if (p3 != null) {
					if (p3 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
					}
				}
				// The peer and both arrays stay reachable until the Java call and the copy-backs
				// are done.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// The descriptor (JLcom/galvivo/crypto/TelrorenTinyCipher;[B[B[B[B)V gives six slots: the
		/// long, the cipher and four byte arrays. Each array gets its own Java copy before the
		/// call.
		/// </summary>
		[Register ("TelrorenTinyCipher_encryptAndSign__SWIG_0", "(JLcom/galvivo/crypto/TelrorenTinyCipher;[B[B[B[B)V", "")]
		public static unsafe void TelrorenTinyCipher_encryptAndSign__SWIG_0 (long p0, global::Com.Galvivo.Crypto.TelrorenTinyCipher p1, byte[] p2, byte[] p3, byte[] p4, byte[] p5)
		{
			// All four Java arrays are created up front. In the finally, each one is copied back
			// and released only when its managed array is non-null.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewArray (p5);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (native_p5);
				_members.StaticMethods.InvokeVoidMethod ("TelrorenTinyCipher_encryptAndSign__SWIG_0.(JLcom/galvivo/crypto/TelrorenTinyCipher;[B[B[B[B)V", __args);
			} finally {
				// The four copy-back blocks run in argument order and are independent of one
				// another. For example, a null p3 skips only slot 3, and p2, p4 and p5 are still
				// written back and released.
				if (p2 != null) {
					if (p2 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
					}
				}
				if (p3 != null) {
					if (p3 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
					}
				}
				if (p4 != null) {
					if (p4 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
					}
				}
				if (p5 != null) {
					if (p5 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p5, p5);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
					}
				}
				// Every managed argument that reached the Java side is kept alive past the call,
				// including arrays whose contents were just copied back.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p4);
				global::System.GC.KeepAlive (p5);
			}
		}

		/// <summary>
		/// This variant has three byte arrays and five slots, with descriptor
		/// (JLcom/galvivo/crypto/TelrorenTinyCipher;[B[B[B)V. Marshalling and copy-back follow
		/// TelrorenTinyCipher_encryptAndSign__SWIG_0.
		/// </summary>
		[Register ("TelrorenTinyCipher_encryptAndSign__SWIG_1", "(JLcom/galvivo/crypto/TelrorenTinyCipher;[B[B[B)V", "")]
		public static unsafe void TelrorenTinyCipher_encryptAndSign__SWIG_1 (long p0, global::Com.Galvivo.Crypto.TelrorenTinyCipher p1, byte[] p2, byte[] p3, byte[] p4)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				_members.StaticMethods.InvokeVoidMethod ("TelrorenTinyCipher_encryptAndSign__SWIG_1.(JLcom/galvivo/crypto/TelrorenTinyCipher;[B[B[B)V", __args);
			} finally {
				// Each of p2, p3 and p4 gets its own copy-back and release, in the same order the
				// arrays were created.
				if (p2 != null) {
					if (p2 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
					}
				}
				if (p3 != null) {
					if (p3 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
					}
				}
				if (p4 != null) {
					if (p4 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
					}
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p4);
			}
		}

		/// <summary>
		/// The second long, p2, travels straight through as a JNI long, so no Java arrays are
		/// created and the finally only keeps p1 alive. The returned byte[] is converted by
		/// GetArray as in decrypt.
		/// </summary>
		[Register ("TelrorenTinyCipher_getPackage", "(JLcom/galvivo/crypto/TelrorenTinyCipher;J)[B", "")]
		public static unsafe byte[] TelrorenTinyCipher_getPackage (long p0, global::Com.Galvivo.Crypto.TelrorenTinyCipher p1, long p2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// A C# long maps directly to the JNI J type, so p2 needs no conversion or release.
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenTinyCipher_getPackage.(JLcom/galvivo/crypto/TelrorenTinyCipher;J)[B", __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The Java long result is returned as-is from InvokeInt64Method. No local references are
		/// created here, so the finally only has to keep the peer alive.
		/// </summary>
		[Register ("TelrorenTinyCipher_getPackageCount", "(JLcom/galvivo/crypto/TelrorenTinyCipher;)J", "")]
		public static unsafe long TelrorenTinyCipher_getPackageCount (long p0, global::Com.Galvivo.Crypto.TelrorenTinyCipher p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.StaticMethods.InvokeInt64Method ("TelrorenTinyCipher_getPackageCount.(JLcom/galvivo/crypto/TelrorenTinyCipher;)J", __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// InvokeBooleanMethod matches the Z return type in the descriptor. The result is returned
		/// inside the try, and KeepAlive runs after it has been read.
		/// </summary>
		[Register ("TelrorenTinyCipher_isPackagesAccumulated", "(JLcom/galvivo/crypto/TelrorenTinyCipher;)Z", "")]
		public static unsafe bool TelrorenTinyCipher_isPackagesAccumulated (long p0, global::Com.Galvivo.Crypto.TelrorenTinyCipher p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.StaticMethods.InvokeBooleanMethod ("TelrorenTinyCipher_isPackagesAccumulated.(JLcom/galvivo/crypto/TelrorenTinyCipher;)Z", __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// This is a two-argument void call. It creates no local references, and p1 is held until
		/// the Java method returns.
		/// </summary>
		[Register ("TelrorenTinyCipher_reset", "(JLcom/galvivo/crypto/TelrorenTinyCipher;)V", "")]
		public static unsafe void TelrorenTinyCipher_reset (long p0, global::Com.Galvivo.Crypto.TelrorenTinyCipher p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod ("TelrorenTinyCipher_reset.(JLcom/galvivo/crypto/TelrorenTinyCipher;)V", __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The array handling of encryptAndSign is combined with a byte[] result. Three input
		/// arrays are copied out and back, and the returned array is converted separately with
		/// ownership of its local reference handed over.
		/// </summary>
		[Register ("TelrorenTinyCipher_verifyAndDecrypt__SWIG_0", "(JLcom/galvivo/crypto/TelrorenTinyCipher;[B[B[B)[B", "")]
		public static unsafe byte[] TelrorenTinyCipher_verifyAndDecrypt__SWIG_0 (long p0, global::Com.Galvivo.Crypto.TelrorenTinyCipher p1, byte[] p2, byte[] p3, byte[] p4)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenTinyCipher_verifyAndDecrypt__SWIG_0.(JLcom/galvivo/crypto/TelrorenTinyCipher;[B[B[B)[B", __args);
				// The return expression is evaluated before the finally runs. The result array is
				// therefore already read when p2, p3 and p4 are copied back and released.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p2 != null) {
					if (p2 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
					}
				}
				if (p3 != null) {
					if (p3 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
					}
				}
				if (p4 != null) {
					if (p4 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
					}
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p4);
			}
		}

		/// <summary>
		/// This is the two-array overload of verifyAndDecrypt, with descriptor
		/// (JLcom/galvivo/crypto/TelrorenTinyCipher;[B[B)[B and four slots. Each array is still
		/// copied back after the result is read.
		/// </summary>
		[Register ("TelrorenTinyCipher_verifyAndDecrypt__SWIG_1", "(JLcom/galvivo/crypto/TelrorenTinyCipher;[B[B)[B", "")]
		public static unsafe byte[] TelrorenTinyCipher_verifyAndDecrypt__SWIG_1 (long p0, global::Com.Galvivo.Crypto.TelrorenTinyCipher p1, byte[] p2, byte[] p3)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenTinyCipher_verifyAndDecrypt__SWIG_1.(JLcom/galvivo/crypto/TelrorenTinyCipher;[B[B)[B", __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p2 != null) {
					if (p2 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
					}
				}
				if (p3 != null) {
					if (p3 != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
					}
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// The descriptor ()J declares no arguments, so null is passed in place of an argument
		/// block and nothing needs a try/finally.
		/// </summary>
		[Register ("TelrorenVersion_asNumber", "()J", "")]
		public static unsafe long TelrorenVersion_asNumber ()
		{
			return _members.StaticMethods.InvokeInt64Method ("TelrorenVersion_asNumber.()J", null);
		}

		[Register ("TelrorenVersion_asString", "()Ljava/lang/String;", "")]
		public static unsafe string TelrorenVersion_asString ()
		{
			// GetString with TransferLocalRef builds a managed string from the returned
			// java.lang.String and releases the local reference in the same step.
			return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("TelrorenVersion_asString.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("TelrorenVersion_fullName", "()Ljava/lang/String;", "")]
		public static unsafe string TelrorenVersion_fullName ()
		{
			// The conversion is the same as in TelrorenVersion_asString; only the Java method name
			// in the key differs.
			return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("TelrorenVersion_fullName.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The three number queries below share one shape: a parameterless InvokeInt64Method whose
		/// long result is returned unchanged.
		/// </summary>
		[Register ("TelrorenVersion_majorVersion", "()J", "")]
		public static unsafe long TelrorenVersion_majorVersion ()
		{
			return _members.StaticMethods.InvokeInt64Method ("TelrorenVersion_majorVersion.()J", null);
		}

		[Register ("TelrorenVersion_minorVersion", "()J", "")]
		public static unsafe long TelrorenVersion_minorVersion ()
		{
			return _members.StaticMethods.InvokeInt64Method ("TelrorenVersion_minorVersion.()J", null);
		}

		[Register ("TelrorenVersion_patchVersion", "()J", "")]
		public static unsafe long TelrorenVersion_patchVersion ()
		{
			return _members.StaticMethods.InvokeInt64Method ("TelrorenVersion_patchVersion.()J", null);
		}

		/// <summary>
		/// A delete call takes only a long, which JNI passes by value. No local reference is
		/// created, so there is no try/finally and nothing to keep alive.
		/// </summary>
		[Register ("delete_TelrorenAsn1Compatible", "(J)V", "")]
		public static unsafe void Delete_TelrorenAsn1Compatible (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenAsn1Compatible.(J)V", __args);
		}

		/// <summary>
		/// Every delete_ wrapper from here on has this same one-slot shape. They differ only in the
		/// Java method name used in the Register attribute and in the invoked key.
		/// </summary>
		[Register ("delete_TelrorenBase64", "(J)V", "")]
		public static unsafe void Delete_TelrorenBase64 (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenBase64.(J)V", __args);
		}

		[Register ("delete_TelrorenByteArrayUtils", "(J)V", "")]
		public static unsafe void Delete_TelrorenByteArrayUtils (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenByteArrayUtils.(J)V", __args);
		}

		[Register ("delete_TelrorenChunkCipher", "(J)V", "")]
		public static unsafe void Delete_TelrorenChunkCipher (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenChunkCipher.(J)V", __args);
		}

		[Register ("delete_TelrorenCipher", "(J)V", "")]
		public static unsafe void Delete_TelrorenCipher (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenCipher.(J)V", __args);
		}

		[Register ("delete_TelrorenCipherBase", "(J)V", "")]
		public static unsafe void Delete_TelrorenCipherBase (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenCipherBase.(J)V", __args);
		}

		[Register ("delete_TelrorenCustomParams", "(J)V", "")]
		public static unsafe void Delete_TelrorenCustomParams (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenCustomParams.(J)V", __args);
		}

		[Register ("delete_TelrorenDataSink", "(J)V", "")]
		public static unsafe void Delete_TelrorenDataSink (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenDataSink.(J)V", __args);
		}

		[Register ("delete_TelrorenDataSource", "(J)V", "")]
		public static unsafe void Delete_TelrorenDataSource (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenDataSource.(J)V", __args);
		}

		[Register ("delete_TelrorenHash", "(J)V", "")]
		public static unsafe void Delete_TelrorenHash (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenHash.(J)V", __args);
		}

		[Register ("delete_TelrorenKeyPair", "(J)V", "")]
		public static unsafe void Delete_TelrorenKeyPair (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenKeyPair.(J)V", __args);
		}

		[Register ("delete_TelrorenPBKDF", "(J)V", "")]
		public static unsafe void Delete_TelrorenPBKDF (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenPBKDF.(J)V", __args);
		}

		[Register ("delete_TelrorenRandom", "(J)V", "")]
		public static unsafe void Delete_TelrorenRandom (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenRandom.(J)V", __args);
		}

		[Register ("delete_TelrorenSigner", "(J)V", "")]
		public static unsafe void Delete_TelrorenSigner (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenSigner.(J)V", __args);
		}

		[Register ("delete_TelrorenStreamCipher", "(J)V", "")]
		public static unsafe void Delete_TelrorenStreamCipher (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenStreamCipher.(J)V", __args);
		}

		[Register ("delete_TelrorenStreamSigner", "(J)V", "")]
		public static unsafe void Delete_TelrorenStreamSigner (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenStreamSigner.(J)V", __args);
		}

		/// <summary>
		/// The JNI side of this call has the same single-long signature as the other delete_
		/// wrappers, (J)V, and returns nothing.
		/// </summary>
		[Register ("delete_TelrorenTinyCipher", "(J)V", "")]
		public static unsafe void Delete_TelrorenTinyCipher (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenTinyCipher.(J)V", __args);
		}

		[Register ("delete_TelrorenVersion", "(J)V", "")]
		public static unsafe void Delete_TelrorenVersion (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_TelrorenVersion.(J)V", __args);
		}

		/// <summary>
		/// libraryName is turned into a Java string, and that local reference is deleted in the
		/// finally. It is released whether or not the Java call throws.
		/// </summary>
		[Register ("loadNativeLibrary", "(Ljava/lang/String;)V", "")]
		public static unsafe void LoadNativeLibrary (string libraryName)
		{
			IntPtr native_libraryName = JNIEnv.NewString (libraryName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_libraryName);
				_members.StaticMethods.InvokeVoidMethod ("loadNativeLibrary.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_libraryName);
			}
		}

		/// <summary>
		/// A constructor wrapper returns the Java long result unchanged. With no arguments, null is
		/// passed for the argument block.
		/// </summary>
		[Register ("new_TelrorenChunkCipher", "()J", "")]
		public static unsafe long New_TelrorenChunkCipher ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_TelrorenChunkCipher.()J", null);
		}

		[Register ("new_TelrorenCipher", "()J", "")]
		public static unsafe long New_TelrorenCipher ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_TelrorenCipher.()J", null);
		}

		[Register ("new_TelrorenCipherBase", "()J", "")]
		public static unsafe long New_TelrorenCipherBase ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_TelrorenCipherBase.()J", null);
		}

		/// <summary>
		/// new_TelrorenCustomParams has two overloads: this one takes no arguments, and the next
		/// takes a long plus an existing peer.
		/// </summary>
		[Register ("new_TelrorenCustomParams__SWIG_0", "()J", "")]
		public static unsafe long New_TelrorenCustomParams__SWIG_0 ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_TelrorenCustomParams__SWIG_0.()J", null);
		}

		/// <summary>
		/// The peer's Handle goes in slot 1, or a null Java reference when p1 is null. KeepAlive
		/// holds p1 until the Java call returns, because only its raw handle was handed over.
		/// </summary>
		[Register ("new_TelrorenCustomParams__SWIG_1", "(JLcom/galvivo/crypto/TelrorenCustomParams;)J", "")]
		public static unsafe long New_TelrorenCustomParams__SWIG_1 (long p0, global::Com.Galvivo.Crypto.TelrorenCustomParams p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.StaticMethods.InvokeInt64Method ("new_TelrorenCustomParams__SWIG_1.(JLcom/galvivo/crypto/TelrorenCustomParams;)J", __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		[Register ("new_TelrorenDataSink", "()J", "")]
		public static unsafe long New_TelrorenDataSink ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_TelrorenDataSink.()J", null);
		}

		[Register ("new_TelrorenDataSource", "()J", "")]
		public static unsafe long New_TelrorenDataSource ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_TelrorenDataSource.()J", null);
		}

		/// <summary>
		/// new_TelrorenHash has three overloads, told apart by argument: none, an int (descriptor
		/// I) or a string (Ljava/lang/String;).
		/// </summary>
		[Register ("new_TelrorenHash__SWIG_0", "()J", "")]
		public static unsafe long New_TelrorenHash__SWIG_0 ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_TelrorenHash__SWIG_0.()J", null);
		}

		[Register ("new_TelrorenHash__SWIG_1", "(I)J", "")]
		public static unsafe long New_TelrorenHash__SWIG_1 (int p0)
		{
			// The int is passed by value in a single slot, so unlike the string overload nothing
			// needs releasing afterwards.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("new_TelrorenHash__SWIG_1.(I)J", __args);
		}

		[Register ("new_TelrorenHash__SWIG_2", "(Ljava/lang/String;)J", "")]
		public static unsafe long New_TelrorenHash__SWIG_2 (string p0)
		{
			// The Java string made from p0 is a local reference. It is freed in the finally, also
			// when InvokeInt64Method throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.StaticMethods.InvokeInt64Method ("new_TelrorenHash__SWIG_2.(Ljava/lang/String;)J", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
