/*
 * Exposes the static methods of the Java class com/galvivo/crypto/telroren_crypto_javaJNI to .NET.
 * Each wrapper packs its arguments into a stack-allocated JniArgumentValue buffer and calls the
 * Java method named by a "name.signature" string through the shared _members table, then converts
 * the result back to a managed value. Byte arrays and strings are copied into new Java objects
 * before the call. Non-null arrays are copied back into the caller's array afterwards, and the
 * created local references are deleted in finally blocks. Object arguments travel as their JNI
 * handles, with IntPtr.Zero for null, and GC.KeepAlive holds each wrapper until the call returns.
 */
namespace Com.Galvivo.Crypto {

	[global::Android.Runtime.Register ("com/galvivo/crypto/telroren_crypto_javaJNI", DoNotGenerateAcw=true)]
	public partial class Telroren_crypto_javaJNI : global::Java.Lang.Object {
		/// <summary>
		/// The one member table of this class, shared by all its partial pieces: every static
		/// call below and in the other Telroren_crypto_javaJNI.*.cs pieces is looked up through it by name.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galvivo/crypto/telroren_crypto_javaJNI", typeof (Telroren_crypto_javaJNI));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the peer type that _members resolved from
		/// the class name given in its constructor; internal, so only code in this assembly can
		/// read it.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the same member table, so instance lookups such as those
		/// in the public constructor resolve against this Java class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle the Java.Lang.Object base uses as its threshold class; it is the same
		/// handle class_ref returns.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass: the type registered with _members, which is
		/// Telroren_crypto_javaJNI itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer tells the base how to
		/// take ownership of javaReference, for example whether a local reference is released once
		/// wrapped.
		/// </summary>
		protected Telroren_crypto_javaJNI (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java instance through the no-argument Java constructor, signature ()V.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Telroren_crypto_javaJNI () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call may already have bound a handle, for instance when the Java side
			// created the object and this wrapper is being activated for it; in that case no
			// second Java object is created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// GetType() passes the runtime type, which may be a managed subclass, so the
				// object is created for the type actually being constructed rather than always for
				// this class.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// The new object arrives as a local reference; TransferLocalRef lets SetHandle
				// take it over, so the wrapper owns the reference from here on.
				SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Completes the two-step creation begun by StartCreateInstance, using the handle
				// just stored on this wrapper; both calls must receive the same __id.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Calls the Java static method of this name with the sink's handle and returns its boolean
		/// result; a null jself reaches the Java method as a null reference.
		/// </summary>
		[global::Android.Runtime.Register ("SwigDirector_TelrorenDataSink_isGood", "(Lcom/galvivo/crypto/TelrorenDataSink;)Z", "")]
		public static unsafe bool SwigDirector_TelrorenDataSink_isGood (global::Com.Galvivo.Crypto.TelrorenDataSink? jself)
		{
			const string __id = "SwigDirector_TelrorenDataSink_isGood.(Lcom/galvivo/crypto/TelrorenDataSink;)Z";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Only the raw handle goes into the buffer, and the garbage collector cannot see
				// it there; that is why jself is kept alive in the finally block.
				__args [0] = new global::Java.Interop.JniArgumentValue ((jself == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) jself).Handle);
				// __id joins name and JNI signature: (Lcom/galvivo/crypto/TelrorenDataSink;)Z
				// reads as one TelrorenDataSink argument and a boolean (Z) result. The signature
				// must match the Java method exactly or the method lookup fails.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Runs even when the call throws, so the wrapper, and with it the handle passed
				// above, stays valid until the Java method has returned.
				global::System.GC.KeepAlive (jself);
			}
		}

		/// <summary>
		/// Passes the sink and a byte array to the Java static method. The array is copied into a
		/// new Java byte[] before the call and copied back afterwards, so changes the Java side
		/// makes to its copy reach the caller's data array.
		/// </summary>
		[global::Android.Runtime.Register ("SwigDirector_TelrorenDataSink_write", "(Lcom/galvivo/crypto/TelrorenDataSink;[B)V", "")]
		public static unsafe void SwigDirector_TelrorenDataSink_write (global::Com.Galvivo.Crypto.TelrorenDataSink? jself, byte[]? data)
		{
			const string __id = "SwigDirector_TelrorenDataSink_write.(Lcom/galvivo/crypto/TelrorenDataSink;[B)V";
			// Created before the try so the finally block can copy it back and release it; for
			// example, a 16-byte data array becomes a separate 16-element Java array here.
			global::System.IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((jself == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) jself).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_data);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// When data is null nothing was copied in, so nothing is copied back or released.
				// For non-null data the copy-back runs before the local reference is deleted,
				// because the handle is unusable after deletion.
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (jself);
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Same pattern as SwigDirector_TelrorenDataSink_isGood, applied to a TelrorenDataSource
		/// argument; the boolean result is returned unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("SwigDirector_TelrorenDataSource_hasData", "(Lcom/galvivo/crypto/TelrorenDataSource;)Z", "")]
		public static unsafe bool SwigDirector_TelrorenDataSource_hasData (global::Com.Galvivo.Crypto.TelrorenDataSource? jself)
		{
			const string __id = "SwigDirector_TelrorenDataSource_hasData.(Lcom/galvivo/crypto/TelrorenDataSource;)Z";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((jself == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) jself).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (jself);
			}
		}

		/// <summary>
		/// Passes the source's handle and returns the Java byte[] the static method produces,
		/// converted into a new managed array.
		/// </summary>
		[global::Android.Runtime.Register ("SwigDirector_TelrorenDataSource_read", "(Lcom/galvivo/crypto/TelrorenDataSource;)[B", "")]
		public static unsafe byte[] SwigDirector_TelrorenDataSource_read (global::Com.Galvivo.Crypto.TelrorenDataSource? jself)
		{
			const string __id = "SwigDirector_TelrorenDataSource_read.(Lcom/galvivo/crypto/TelrorenDataSource;)[B";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((jself == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) jself).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef makes GetArray release the returned local reference after
				// reading it, so no JNI reference is left behind; the (byte[]) cast matches the
				// typeof (byte) element type requested.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::System.GC.KeepAlive (jself);
			}
		}

		/// <summary>
		/// Forwards a long, a TelrorenAsn1Compatible object and a byte array in the order of the
		/// JNI signature (J, object, [B). The long passes through unchanged, and the array is
		/// copied in and back like the other array parameters.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenAsn1Compatible_fromAsn1", "(JLcom/galvivo/crypto/TelrorenAsn1Compatible;[B)V", "")]
		public static unsafe void TelrorenAsn1Compatible_fromAsn1 (long p0, global::Com.Galvivo.Crypto.TelrorenAsn1Compatible? p1, byte[]? p2)
		{
			const string __id = "TelrorenAsn1Compatible_fromAsn1.(JLcom/galvivo/crypto/TelrorenAsn1Compatible;[B)V";
			global::System.IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The copy-back runs first, then the release; p1 needs no release because only its
				// existing handle was borrowed, so it is only kept alive.
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Takes the same long and TelrorenAsn1Compatible pair and returns the Java byte[] result
		/// as a new managed array; with no array argument, only p1 has to be kept alive.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenAsn1Compatible_toAsn1", "(JLcom/galvivo/crypto/TelrorenAsn1Compatible;)[B", "")]
		public static unsafe byte[] TelrorenAsn1Compatible_toAsn1 (long p0, global::Com.Galvivo.Crypto.TelrorenAsn1Compatible? p1)
		{
			const string __id = "TelrorenAsn1Compatible_toAsn1.(JLcom/galvivo/crypto/TelrorenAsn1Compatible;)[B";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Sends a string and returns a byte array: the signature (Ljava/lang/String;)[B means one
		/// java.lang.String in and a byte[] out.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenBase64_decode", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] TelrorenBase64_decode (string? p0)
		{
			const string __id = "TelrorenBase64_decode.(Ljava/lang/String;)[B";
			// Creates a Java string from p0, which the finally block deletes whether the call
			// returns or throws. Nothing is copied back, because Java strings cannot be changed.
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The reverse of TelrorenBase64_decode's marshalling: a byte array goes in and a Java
		/// String comes back.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenBase64_encode", "([B)Ljava/lang/String;", "")]
		public static unsafe string TelrorenBase64_encode (byte[]? p0)
		{
			const string __id = "TelrorenBase64_encode.([B)Ljava/lang/String;";
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetString converts the returned Java string to a .NET string and, through
				// TransferLocalRef, releases the local reference it arrived in.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Although the array is only an input here, it is still copied back into p0, so p0
				// ends up holding whatever the Java side left in its copy.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Overload with an extra boolean, passed as a JNI jboolean (Z) in the second slot. The
		/// __SWIG_0 and __SWIG_1 suffixes keep the two Java method names distinct, so each wrapper
		/// binds its own method.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenByteArrayUtils_bytesToHex__SWIG_0", "([BZ)Ljava/lang/String;", "")]
		public static unsafe string TelrorenByteArrayUtils_bytesToHex__SWIG_0 (byte[]? p0, bool p1)
		{
			const string __id = "TelrorenByteArrayUtils_bytesToHex__SWIG_0.([BZ)Ljava/lang/String;";
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Single-argument form of the method above: the signature ([B)Ljava/lang/String; has no Z,
		/// so only one argument slot is allocated.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenByteArrayUtils_bytesToHex__SWIG_1", "([B)Ljava/lang/String;", "")]
		public static unsafe string TelrorenByteArrayUtils_bytesToHex__SWIG_1 (byte[]? p0)
		{
			const string __id = "TelrorenByteArrayUtils_bytesToHex__SWIG_1.([B)Ljava/lang/String;";
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same byte-array-to-string marshalling as TelrorenByteArrayUtils_bytesToHex__SWIG_1,
		/// bound to a different Java method name.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenByteArrayUtils_bytesToString", "([B)Ljava/lang/String;", "")]
		public static unsafe string TelrorenByteArrayUtils_bytesToString (byte[]? p0)
		{
			const string __id = "TelrorenByteArrayUtils_bytesToString.([B)Ljava/lang/String;";
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// String-to-byte-array call like TelrorenBase64_decode: the input string is released in
		/// finally and the returned array is copied into managed memory.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenByteArrayUtils_hexToBytes", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] TelrorenByteArrayUtils_hexToBytes (string? p0)
		{
			const string __id = "TelrorenByteArrayUtils_hexToBytes.(Ljava/lang/String;)[B";
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same marshalling as TelrorenByteArrayUtils_hexToBytes; only the Java method name in __id
		/// differs.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenByteArrayUtils_jsonToBytes", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] TelrorenByteArrayUtils_jsonToBytes (string? p0)
		{
			const string __id = "TelrorenByteArrayUtils_jsonToBytes.(Ljava/lang/String;)[B";
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Marshals exactly like the two methods above; only __id differs.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenByteArrayUtils_stringToBytes", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] TelrorenByteArrayUtils_stringToBytes (string? p0)
		{
			const string __id = "TelrorenByteArrayUtils_stringToBytes.(Ljava/lang/String;)[B";
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Passes one long and returns the long the Java method gives back, via signature (J)J.
		/// With no object or array arguments there is nothing to release or keep alive, so there is
		/// no try/finally.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenChunkCipher_SWIGUpcast", "(J)J", "")]
		public static unsafe long TelrorenChunkCipher_SWIGUpcast (long p0)
		{
			const string __id = "TelrorenChunkCipher_SWIGUpcast.(J)J";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		/// <summary>
		/// The longest argument list here: nine slots, filled in signature order. Each long (slots
		/// 0, 2, 4) sits just before the object it is paired with in the signature (cipher, source,
		/// sink), and the three byte arrays fill slots 6, 7 and 8.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenChunkCipher_decryptWithKey__SWIG_0", "(JLcom/galvivo/crypto/TelrorenChunkCipher;JLcom/galvivo/crypto/TelrorenDataSource;JLcom/galvivo/crypto/TelrorenDataSink;[B[B[B)V", "")]
		public static unsafe void TelrorenChunkCipher_decryptWithKey__SWIG_0 (long p0, global::Com.Galvivo.Crypto.TelrorenChunkCipher? p1, long p2, global::Com.Galvivo.Crypto.TelrorenDataSource? p3, long p4, global::Com.Galvivo.Crypto.TelrorenDataSink? p5, byte[]? p6, byte[]? p7, byte[]? p8)
		{
			const string __id = "TelrorenChunkCipher_decryptWithKey__SWIG_0.(JLcom/galvivo/crypto/TelrorenChunkCipher;JLcom/galvivo/crypto/TelrorenDataSource;JLcom/galvivo/crypto/TelrorenDataSink;[B[B[B)V";
			// The three Java arrays are created before the try, in parameter order, so the finally
			// block can copy each of them back and release it.
			global::System.IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewArray (p6);
			global::System.IntPtr native_p7 = global::Android.Runtime.JNIEnv.NewArray (p7);
			global::System.IntPtr native_p8 = global::Android.Runtime.JNIEnv.NewArray (p8);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [9];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue ((p3 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				__args [5] = new global::Java.Interop.JniArgumentValue ((p5 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				__args [6] = new global::Java.Interop.JniArgumentValue (native_p6);
				__args [7] = new global::Java.Interop.JniArgumentValue (native_p7);
				__args [8] = new global::Java.Interop.JniArgumentValue (native_p8);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Each array is handled on its own, so a null p6 does not stop p7 and p8 from
				// being copied back and released.
				if (p6 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p6, p6);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
				}
				if (p7 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p7, p7);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p7);
				}
				if (p8 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p8, p8);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p8);
				}
				// Keeps all six reference arguments alive: the three wrappers whose handles were
				// borrowed, and the three arrays just copied back.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p5);
				global::System.GC.KeepAlive (p6);
				global::System.GC.KeepAlive (p7);
				global::System.GC.KeepAlive (p8);
			}
		}

		/// <summary>
		/// Same as decryptWithKey__SWIG_0 without the third byte array: eight slots, with the two
		/// arrays in slots 6 and 7.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenChunkCipher_decryptWithKey__SWIG_1", "(JLcom/galvivo/crypto/TelrorenChunkCipher;JLcom/galvivo/crypto/TelrorenDataSource;JLcom/galvivo/crypto/TelrorenDataSink;[B[B)V", "")]
		public static unsafe void TelrorenChunkCipher_decryptWithKey__SWIG_1 (long p0, global::Com.Galvivo.Crypto.TelrorenChunkCipher? p1, long p2, global::Com.Galvivo.Crypto.TelrorenDataSource? p3, long p4, global::Com.Galvivo.Crypto.TelrorenDataSink? p5, byte[]? p6, byte[]? p7)
		{
			const string __id = "TelrorenChunkCipher_decryptWithKey__SWIG_1.(JLcom/galvivo/crypto/TelrorenChunkCipher;JLcom/galvivo/crypto/TelrorenDataSource;JLcom/galvivo/crypto/TelrorenDataSink;[B[B)V";
			global::System.IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewArray (p6);
			global::System.IntPtr native_p7 = global::Android.Runtime.JNIEnv.NewArray (p7);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [8];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue ((p3 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				__args [5] = new global::Java.Interop.JniArgumentValue ((p5 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				__args [6] = new global::Java.Interop.JniArgumentValue (native_p6);
				__args [7] = new global::Java.Interop.JniArgumentValue (native_p7);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				if (p6 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p6, p6);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
				}
				if (p7 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p7, p7);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p7);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p5);
				global::System.GC.KeepAlive (p6);
				global::System.GC.KeepAlive (p7);
			}
		}

		/// <summary>
		/// Takes the cipher, source and sink pairs plus a single byte array, seven slots in all;
		/// only p6 is copied in, copied back and released.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenChunkCipher_decryptWithPassword", "(JLcom/galvivo/crypto/TelrorenChunkCipher;JLcom/galvivo/crypto/TelrorenDataSource;JLcom/galvivo/crypto/TelrorenDataSink;[B)V", "")]
		public static unsafe void TelrorenChunkCipher_decryptWithPassword (long p0, global::Com.Galvivo.Crypto.TelrorenChunkCipher? p1, long p2, global::Com.Galvivo.Crypto.TelrorenDataSource? p3, long p4, global::Com.Galvivo.Crypto.TelrorenDataSink? p5, byte[]? p6)
		{
			const string __id = "TelrorenChunkCipher_decryptWithPassword.(JLcom/galvivo/crypto/TelrorenChunkCipher;JLcom/galvivo/crypto/TelrorenDataSource;JLcom/galvivo/crypto/TelrorenDataSink;[B)V";
			global::System.IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewArray (p6);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [7];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue ((p3 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				__args [5] = new global::Java.Interop.JniArgumentValue ((p5 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				__args [6] = new global::Java.Interop.JniArgumentValue (native_p6);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				if (p6 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p6, p6);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p5);
				global::System.GC.KeepAlive (p6);
			}
		}

		/// <summary>
		/// Encrypt overload with the cipher, source and sink pairs followed by a boolean (Z) and a
		/// long (J). No arrays are passed, so the finally block only keeps the three wrappers
		/// alive.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenChunkCipher_encrypt__SWIG_0", "(JLcom/galvivo/crypto/TelrorenChunkCipher;JLcom/galvivo/crypto/TelrorenDataSource;JLcom/galvivo/crypto/TelrorenDataSink;ZJ)V", "")]
		public static unsafe void TelrorenChunkCipher_encrypt__SWIG_0 (long p0, global::Com.Galvivo.Crypto.TelrorenChunkCipher? p1, long p2, global::Com.Galvivo.Crypto.TelrorenDataSource? p3, long p4, global::Com.Galvivo.Crypto.TelrorenDataSink? p5, bool p6, long p7)
		{
			const string __id = "TelrorenChunkCipher_encrypt__SWIG_0.(JLcom/galvivo/crypto/TelrorenChunkCipher;JLcom/galvivo/crypto/TelrorenDataSource;JLcom/galvivo/crypto/TelrorenDataSink;ZJ)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [8];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue ((p3 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				__args [5] = new global::Java.Interop.JniArgumentValue ((p5 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				// Slot order must follow the signature ending ZJ)V, with the boolean at index 6
				// and the long at index 7; swapping them would send values of the wrong JNI type.
				__args [6] = new global::Java.Interop.JniArgumentValue (p6);
				__args [7] = new global::Java.Interop.JniArgumentValue (p7);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p5);
			}
		}

		/// <summary>
		/// Same as encrypt__SWIG_0 without the trailing long: seven slots, ending with the boolean.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenChunkCipher_encrypt__SWIG_1", "(JLcom/galvivo/crypto/TelrorenChunkCipher;JLcom/galvivo/crypto/TelrorenDataSource;JLcom/galvivo/crypto/TelrorenDataSink;Z)V", "")]
		public static unsafe void TelrorenChunkCipher_encrypt__SWIG_1 (long p0, global::Com.Galvivo.Crypto.TelrorenChunkCipher? p1, long p2, global::Com.Galvivo.Crypto.TelrorenDataSource? p3, long p4, global::Com.Galvivo.Crypto.TelrorenDataSink? p5, bool p6)
		{
			const string __id = "TelrorenChunkCipher_encrypt__SWIG_1.(JLcom/galvivo/crypto/TelrorenChunkCipher;JLcom/galvivo/crypto/TelrorenDataSource;JLcom/galvivo/crypto/TelrorenDataSink;Z)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [7];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue ((p3 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				__args [5] = new global::Java.Interop.JniArgumentValue ((p5 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				__args [6] = new global::Java.Interop.JniArgumentValue (p6);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p5);
			}
		}

		/// <summary>
		/// Shortest encrypt overload: only the three long-and-object pairs, six slots, with no
		/// extra flag or long.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenChunkCipher_encrypt__SWIG_2", "(JLcom/galvivo/crypto/TelrorenChunkCipher;JLcom/galvivo/crypto/TelrorenDataSource;JLcom/galvivo/crypto/TelrorenDataSink;)V", "")]
		public static unsafe void TelrorenChunkCipher_encrypt__SWIG_2 (long p0, global::Com.Galvivo.Crypto.TelrorenChunkCipher? p1, long p2, global::Com.Galvivo.Crypto.TelrorenDataSource? p3, long p4, global::Com.Galvivo.Crypto.TelrorenDataSink? p5)
		{
			const string __id = "TelrorenChunkCipher_encrypt__SWIG_2.(JLcom/galvivo/crypto/TelrorenChunkCipher;JLcom/galvivo/crypto/TelrorenDataSource;JLcom/galvivo/crypto/TelrorenDataSink;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [6];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue ((p3 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				__args [5] = new global::Java.Interop.JniArgumentValue ((p5 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p5);
			}
		}

		/// <summary>
		/// Reads a long from a Java static method that takes no arguments, signature ()J.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenChunkCipher_kPreferredChunkSize_get", "()J", "")]
		public static unsafe long TelrorenChunkCipher_kPreferredChunkSize_get ()
		{
			const string __id = "TelrorenChunkCipher_kPreferredChunkSize_get.()J";
			// null stands for an empty argument list, so no buffer is stack-allocated and nothing
			// needs releasing.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, null);
			return __rm;
		}

		/// <summary>
		/// Passes a long and a TelrorenCipherBase followed by two byte arrays, four slots in all;
		/// both arrays are copied in before the call and back after it.
		/// </summary>
		[global::Android.Runtime.Register ("TelrorenCipherBase_addKeyRecipient", "(JLcom/galvivo/crypto/TelrorenCipherBase;[B[B)V", "")]
		public static unsafe void TelrorenCipherBase_addKeyRecipient (long p0, global::Com.Galvivo.Crypto.TelrorenCipherBase? p1, byte[]? p2, byte[]? p3)
		{
			const string __id = "TelrorenCipherBase_addKeyRecipient.(JLcom/galvivo/crypto/TelrorenCipherBase;[B[B)V";
			global::System.IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			global::System.IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// p2 and p3 are checked separately, so either may be null without affecting the
				// copy-back and release of the other.
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}
	}
}
