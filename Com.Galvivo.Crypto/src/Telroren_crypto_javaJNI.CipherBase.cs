/*
 * Exposes static Java methods of the Telroren_crypto_javaJNI class to managed code, and each
 * wrapper is registered with the Java method name and JNI signature it calls. Each wrapper takes
 * the same path: byte[] arguments become Java arrays through JNIEnv.NewArray, and all arguments
 * are packed in signature order into a stack-allocated JniArgumentValue buffer. The call then goes
 * through the shared _members.StaticMethods with a "name.signature" string, and array results come
 * back through JNIEnv.GetArray. The finally blocks copy each non-null Java argument array back
 * into its managed array, delete its local reference, and keep object and array arguments alive
 * until the call has finished.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto {
	public partial class Telroren_crypto_javaJNI : global::Java.Lang.Object {
		/// <summary>
		/// The invoke string below repeats this name and signature after the dot; changing one
		/// without the other would look up a different Java method, or one that does not exist.
		/// </summary>
		[Register ("TelrorenCipherBase_addPasswordRecipient", "(JLcom/galvivo/crypto/TelrorenCipherBase;[B)V", "")]
		public static unsafe void TelrorenCipherBase_addPasswordRecipient (long p0, global::Com.Galvivo.Crypto.TelrorenCipherBase p1, byte[] p2)
		{
			// The Java copy of p2 is made before the try, so it exists for the whole call; the
			// finally block is what releases it.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				// The slot count must equal the number of parameters in the signature: 3 here, for
				// J, TelrorenCipherBase and [B.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// p0 is handed on unchanged as a Java long (J) in slot 0.
				__args [0] = new JniArgumentValue (p0);
				// A null p1 is passed to Java as a null reference (IntPtr.Zero) instead of failing
				// here; otherwise its Java handle is passed, which is why p1 is kept alive in the
				// finally.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				// The V return type selects InvokeVoidMethod; the string is the Java method name,
				// a dot, then the same JNI signature as in the Register attribute.
				_members.StaticMethods.InvokeVoidMethod ("TelrorenCipherBase_addPasswordRecipient.(JLcom/galvivo/crypto/TelrorenCipherBase;[B)V", __args);
			} finally {
				// Copy-back and release run only for a non-null p2; a null p2 gets neither step.
				if (p2 != null) {
					// CopyArray writes the Java array's current contents into p2, so any change
					// the Java method made to its argument is seen by the caller afterwards.
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					// Releases the JNI local reference made by NewArray; without it, each call
					// would leave one reference behind.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				// KeepAlive holds p1 reachable until the call has returned, so the object whose
				// Handle was passed cannot be collected while Java is still using it.
				GC.KeepAlive (p1);
				// p2 is kept reachable as well, because CopyArray writes into it after the Java
				// call.
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Takes three byte arrays and neither a long nor an object, and returns a Java byte array;
		/// SWIG_1 below is the two-array form of the same Java name.
		/// </summary>
		[Register ("TelrorenCipherBase_computeShared__SWIG_0", "([B[B[B)[B", "")]
		public static unsafe byte[] TelrorenCipherBase_computeShared__SWIG_0 (byte[] p0, byte[] p1, byte[] p2)
		{
			// All three Java arrays are created before the try, in argument order.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// The [B return is a reference type, so InvokeObjectMethod is used; __rm wraps the
				// returned local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenCipherBase_computeShared__SWIG_0.([B[B[B)[B", __args);
				// GetArray copies the Java array into a new byte[] and, with TransferLocalRef,
				// takes over the returned local reference, so the result needs no DeleteLocalRef
				// of its own.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Each argument array is handled in its own block, so a null p0 does not stop p1
				// and p2 from being copied back and released.
				if (p0 != null) {
					if (p0 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					if (p1 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				// This overload has no object argument, so only the three arrays need KeepAlive.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Two-array form of computeShared, with the buffer and cleanup cut to match: two slots for
		/// ([B[B).
		/// </summary>
		[Register ("TelrorenCipherBase_computeShared__SWIG_1", "([B[B)[B", "")]
		public static unsafe byte[] TelrorenCipherBase_computeShared__SWIG_1 (byte[] p0, byte[] p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The result is converted before the finally runs, so the returned byte[] is
				// complete before the argument arrays are released.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenCipherBase_computeShared__SWIG_1.([B[B)[B", __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// As in the three-array form, a null argument skips only its own copy-back and
				// release.
				if (p0 != null) {
					if (p0 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					if (p1 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The J result comes straight from InvokeInt64Method; there is no array to create or
		/// release, so the finally only keeps p1 alive.
		/// </summary>
		[Register ("TelrorenCipherBase_customParams__SWIG_0", "(JLcom/galvivo/crypto/TelrorenCipherBase;)J", "")]
		public static unsafe long TelrorenCipherBase_customParams__SWIG_0 (long p0, global::Com.Galvivo.Crypto.TelrorenCipherBase p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.StaticMethods.InvokeInt64Method ("TelrorenCipherBase_customParams__SWIG_0.(JLcom/galvivo/crypto/TelrorenCipherBase;)J", __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Unlike the other TelrorenCipherBase calls, this one takes no long or receiver, so the
		/// result depends on p0 alone.
		/// </summary>
		[Register ("TelrorenCipherBase_defineContentInfoSize", "([B)J", "")]
		public static unsafe long TelrorenCipherBase_defineContentInfoSize (byte[] p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The J result is returned as a C# long with no conversion.
				return _members.StaticMethods.InvokeInt64Method ("TelrorenCipherBase_defineContentInfoSize.([B)J", __args);
			} finally {
				// p0 is still copied back after the call, so the caller sees any change the Java
				// side made to it.
				if (p0 != null) {
					if (p0 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// There is no array argument, so nothing is created before the call, but the [B result
		/// still comes back through GetArray.
		/// </summary>
		[Register ("TelrorenCipherBase_getContentInfo", "(JLcom/galvivo/crypto/TelrorenCipherBase;)[B", "")]
		public static unsafe byte[] TelrorenCipherBase_getContentInfo (long p0, global::Com.Galvivo.Crypto.TelrorenCipherBase p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenCipherBase_getContentInfo.(JLcom/galvivo/crypto/TelrorenCipherBase;)[B", __args);
				// GetArray releases the result reference itself under TransferLocalRef, which is
				// why the finally holds only the KeepAlive for p1.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The Z return type selects InvokeBooleanMethod, giving a C# bool; p2 is sent as a Java
		/// copy and copied back like the other array arguments.
		/// </summary>
		[Register ("TelrorenCipherBase_keyRecipientExists", "(JLcom/galvivo/crypto/TelrorenCipherBase;[B)Z", "")]
		public static unsafe bool TelrorenCipherBase_keyRecipientExists (long p0, global::Com.Galvivo.Crypto.TelrorenCipherBase p1, byte[] p2)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				return _members.StaticMethods.InvokeBooleanMethod ("TelrorenCipherBase_keyRecipientExists.(JLcom/galvivo/crypto/TelrorenCipherBase;[B)Z", __args);
			} finally {
				if (p2 != null) {
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Uses the same signature as keyRecipientExists and differs only in the method name inside
		/// the invoke string, so swapping the two strings would quietly call the other Java method.
		/// </summary>
		[Register ("TelrorenCipherBase_passwordRecipientExists", "(JLcom/galvivo/crypto/TelrorenCipherBase;[B)Z", "")]
		public static unsafe bool TelrorenCipherBase_passwordRecipientExists (long p0, global::Com.Galvivo.Crypto.TelrorenCipherBase p1, byte[] p2)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				return _members.StaticMethods.InvokeBooleanMethod ("TelrorenCipherBase_passwordRecipientExists.(JLcom/galvivo/crypto/TelrorenCipherBase;[B)Z", __args);
			} finally {
				if (p2 != null) {
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Two-slot call with no array, matching (J, TelrorenCipherBase)V, so the only cleanup is
		/// keeping p1 alive.
		/// </summary>
		[Register ("TelrorenCipherBase_removeAllRecipients", "(JLcom/galvivo/crypto/TelrorenCipherBase;)V", "")]
		public static unsafe void TelrorenCipherBase_removeAllRecipients (long p0, global::Com.Galvivo.Crypto.TelrorenCipherBase p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod ("TelrorenCipherBase_removeAllRecipients.(JLcom/galvivo/crypto/TelrorenCipherBase;)V", __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Void call with one byte array; p2 is still overwritten from the Java array after the
		/// call, so any change the Java side made reaches the caller.
		/// </summary>
		[Register ("TelrorenCipherBase_removeKeyRecipient", "(JLcom/galvivo/crypto/TelrorenCipherBase;[B)V", "")]
		public static unsafe void TelrorenCipherBase_removeKeyRecipient (long p0, global::Com.Galvivo.Crypto.TelrorenCipherBase p1, byte[] p2)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				_members.StaticMethods.InvokeVoidMethod ("TelrorenCipherBase_removeKeyRecipient.(JLcom/galvivo/crypto/TelrorenCipherBase;[B)V", __args);
			} finally {
				if (p2 != null) {
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Same shape as removeKeyRecipient; only the Java method name in the string differs.
		/// </summary>
		[Register ("TelrorenCipherBase_removePasswordRecipient", "(JLcom/galvivo/crypto/TelrorenCipherBase;[B)V", "")]
		public static unsafe void TelrorenCipherBase_removePasswordRecipient (long p0, global::Com.Galvivo.Crypto.TelrorenCipherBase p1, byte[] p2)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				_members.StaticMethods.InvokeVoidMethod ("TelrorenCipherBase_removePasswordRecipient.(JLcom/galvivo/crypto/TelrorenCipherBase;[B)V", __args);
			} finally {
				if (p2 != null) {
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// p2 travels to Java as a new array, and afterwards CopyArray overwrites the managed p2
		/// from it, so the caller's array ends up holding the Java array's final contents.
		/// </summary>
		[Register ("TelrorenCipherBase_setContentInfo", "(JLcom/galvivo/crypto/TelrorenCipherBase;[B)V", "")]
		public static unsafe void TelrorenCipherBase_setContentInfo (long p0, global::Com.Galvivo.Crypto.TelrorenCipherBase p1, byte[] p2)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				_members.StaticMethods.InvokeVoidMethod ("TelrorenCipherBase_setContentInfo.(JLcom/galvivo/crypto/TelrorenCipherBase;[B)V", __args);
			} finally {
				if (p2 != null) {
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Maps one long to another through the Java side; with no objects or arrays, it needs no
		/// try/finally and no KeepAlive.
		/// </summary>
		[Register ("TelrorenCipher_SWIGUpcast", "(J)J", "")]
		public static unsafe long TelrorenCipher_SWIGUpcast (long p0)
		{
			// A one-slot buffer for the single J parameter in (J)J.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("TelrorenCipher_SWIGUpcast.(J)J", __args);
		}

		/// <summary>
		/// Four arrays are created before the call, and each one is copied back and released
		/// separately in finally. The slots must follow the signature: J, TelrorenCipher, then four
		/// [B.
		/// </summary>
		[Register ("TelrorenCipher_decryptWithKey__SWIG_0", "(JLcom/galvivo/crypto/TelrorenCipher;[B[B[B[B)[B", "")]
		public static unsafe byte[] TelrorenCipher_decryptWithKey__SWIG_0 (long p0, global::Com.Galvivo.Crypto.TelrorenCipher p1, byte[] p2, byte[] p3, byte[] p4, byte[] p5)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewArray (p5);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (native_p5);
				// The six arguments are read from the buffer in slot order, so the slots must line
				// up with the six parameters in the signature string.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenCipher_decryptWithKey__SWIG_0.(JLcom/galvivo/crypto/TelrorenCipher;[B[B[B[B)[B", __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// The four cleanup blocks run in argument order and each checks only its own
				// array, so if p3 is null, p2, p4 and p5 are still copied back and released.
				if (p2 != null) {
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					if (p3 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				if (p4 != null) {
					if (p4 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				if (p5 != null) {
					if (p5 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p5, p5);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				}
				// p0 is a value type and needs no KeepAlive; p1 through p5 are the references the
				// call depended on.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
				GC.KeepAlive (p5);
			}
		}

		/// <summary>
		/// Three-array variant of decryptWithKey__SWIG_0: five slots, indices 0 to 4, for J,
		/// TelrorenCipher and three [B.
		/// </summary>
		[Register ("TelrorenCipher_decryptWithKey__SWIG_1", "(JLcom/galvivo/crypto/TelrorenCipher;[B[B[B)[B", "")]
		public static unsafe byte[] TelrorenCipher_decryptWithKey__SWIG_1 (long p0, global::Com.Galvivo.Crypto.TelrorenCipher p1, byte[] p2, byte[] p3, byte[] p4)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenCipher_decryptWithKey__SWIG_1.(JLcom/galvivo/crypto/TelrorenCipher;[B[B[B)[B", __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p2 != null) {
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					if (p3 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				if (p4 != null) {
					if (p4 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
			}
		}

		/// <summary>
		/// Four slots: p0, the cipher handle, then p2 and p3 as Java arrays; the byte[] result is
		/// converted before the finally releases the two argument arrays.
		/// </summary>
		[Register ("TelrorenCipher_decryptWithPassword", "(JLcom/galvivo/crypto/TelrorenCipher;[B[B)[B", "")]
		public static unsafe byte[] TelrorenCipher_decryptWithPassword (long p0, global::Com.Galvivo.Crypto.TelrorenCipher p1, byte[] p2, byte[] p3)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenCipher_decryptWithPassword.(JLcom/galvivo/crypto/TelrorenCipher;[B[B)[B", __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p2 != null) {
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					if (p3 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Adds a boolean after the data array, matching the Z that comes before the closing
		/// parenthesis of the signature.
		/// </summary>
		[Register ("TelrorenCipher_encrypt__SWIG_0", "(JLcom/galvivo/crypto/TelrorenCipher;[BZ)[B", "")]
		public static unsafe byte[] TelrorenCipher_encrypt__SWIG_0 (long p0, global::Com.Galvivo.Crypto.TelrorenCipher p1, byte[] p2, bool p3)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				// The C# bool goes into slot 3 as the Java boolean that Z expects; putting it
				// before the array would break the match with the signature.
				__args [3] = new JniArgumentValue (p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenCipher_encrypt__SWIG_0.(JLcom/galvivo/crypto/TelrorenCipher;[BZ)[B", __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p2 != null) {
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Same call as the Z overload but without the trailing boolean, so three slots instead of
		/// four.
		/// </summary>
		[Register ("TelrorenCipher_encrypt__SWIG_1", "(JLcom/galvivo/crypto/TelrorenCipher;[B)[B", "")]
		public static unsafe byte[] TelrorenCipher_encrypt__SWIG_1 (long p0, global::Com.Galvivo.Crypto.TelrorenCipher p1, byte[] p2)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenCipher_encrypt__SWIG_1.(JLcom/galvivo/crypto/TelrorenCipher;[B)[B", __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p2 != null) {
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Same pattern as TelrorenCipher_SWIGUpcast, with a long in and a long out, under the
		/// TelrorenCustomParams name.
		/// </summary>
		[Register ("TelrorenCustomParams_SWIGUpcast", "(J)J", "")]
		public static unsafe long TelrorenCustomParams_SWIGUpcast (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("TelrorenCustomParams_SWIGUpcast.(J)J", __args);
		}

		/// <summary>
		/// The receiver type in this signature is TelrorenCustomParams and not TelrorenCipherBase,
		/// so p1 must be a TelrorenCustomParams wrapper.
		/// </summary>
		[Register ("TelrorenCustomParams_clear", "(JLcom/galvivo/crypto/TelrorenCustomParams;)V", "")]
		public static unsafe void TelrorenCustomParams_clear (long p0, global::Com.Galvivo.Crypto.TelrorenCustomParams p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod ("TelrorenCustomParams_clear.(JLcom/galvivo/crypto/TelrorenCustomParams;)V", __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// p2 is an input array sent to Java and copied back; the returned byte[] is a separate new
		/// array built by GetArray.
		/// </summary>
		[Register ("TelrorenCustomParams_getData", "(JLcom/galvivo/crypto/TelrorenCustomParams;[B)[B", "")]
		public static unsafe byte[] TelrorenCustomParams_getData (long p0, global::Com.Galvivo.Crypto.TelrorenCustomParams p1, byte[] p2)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenCustomParams_getData.(JLcom/galvivo/crypto/TelrorenCustomParams;[B)[B", __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p2 != null) {
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		[Register ("TelrorenCustomParams_getInteger", "(JLcom/galvivo/crypto/TelrorenCustomParams;[B)I", "")]
		public static unsafe int TelrorenCustomParams_getInteger (long p0, global::Com.Galvivo.Crypto.TelrorenCustomParams p1, byte[] p2)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				return _members.StaticMethods.InvokeInt32Method ("TelrorenCustomParams_getInteger.(JLcom/galvivo/crypto/TelrorenCustomParams;[B)I", __args);
			} finally {
				if (p2 != null) {
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// The signature returns [B, so the result is a byte[] and not a C# string; any text
		/// decoding is left to the caller.
		/// </summary>
		[Register ("TelrorenCustomParams_getString", "(JLcom/galvivo/crypto/TelrorenCustomParams;[B)[B", "")]
		public static unsafe byte[] TelrorenCustomParams_getString (long p0, global::Com.Galvivo.Crypto.TelrorenCustomParams p1, byte[] p2)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenCustomParams_getString.(JLcom/galvivo/crypto/TelrorenCustomParams;[B)[B", __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p2 != null) {
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Returns a Java boolean for the receiver alone, with no array to create or release.
		/// </summary>
		[Register ("TelrorenCustomParams_isEmpty", "(JLcom/galvivo/crypto/TelrorenCustomParams;)Z", "")]
		public static unsafe bool TelrorenCustomParams_isEmpty (long p0, global::Com.Galvivo.Crypto.TelrorenCustomParams p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.StaticMethods.InvokeBooleanMethod ("TelrorenCustomParams_isEmpty.(JLcom/galvivo/crypto/TelrorenCustomParams;)Z", __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Void call with one byte array, cleaned up the same way as getData: copied back, then its
		/// local reference deleted.
		/// </summary>
		[Register ("TelrorenCustomParams_removeData", "(JLcom/galvivo/crypto/TelrorenCustomParams;[B)V", "")]
		public static unsafe void TelrorenCustomParams_removeData (long p0, global::Com.Galvivo.Crypto.TelrorenCustomParams p1, byte[] p2)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				_members.StaticMethods.InvokeVoidMethod ("TelrorenCustomParams_removeData.(JLcom/galvivo/crypto/TelrorenCustomParams;[B)V", __args);
			} finally {
				if (p2 != null) {
					if (p2 != null)
						global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}
	}
}
