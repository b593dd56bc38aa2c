/*
 * Exposes a Java object that implements the Java `Crypto` interface as the managed `ICrypto`
 * interface, using JNI calls in both directions. In the managed-to-Java direction, the public
 * methods look up a Java method ID on first use, turn managed arguments into JNI handles, and call
 * the Java method on `Handle`. They then turn the returned reference into a managed value and copy
 * any array arguments back. In the Java-to-managed direction, each static `n_` method rebuilds
 * managed arguments from JNI handles and calls the managed `ICrypto` object. It then returns the
 * result as a new local JNI reference. A global reference to the instance's runtime class is taken
 * in the constructor and released in `Dispose`. Every method ID is resolved against that class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Crypto
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.sdk.crypto']/interface[@name='Crypto']"
	[global::Android.Runtime.Register ("com/galvivo/sdk/crypto/Crypto", DoNotGenerateAcw=true)]
	internal class ICryptoInvoker : global::Java.Lang.Object, global::Com.Galvivo.Sdk.Crypto.ICrypto {
		/// <summary>
		/// JNI handle of the Java `Crypto` interface itself, read from the static `_members`. It is
		/// used only by `Validate` to check an incoming handle before the base constructor runs, so
		/// it must not depend on any instance state.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime the shared `_members` table, which is keyed by the Java type name and
		/// this managed type. The attributes hide it from debuggers and editors because it is
		/// plumbing, not part of the crypto surface.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns `class_ref`, the concrete runtime class of the wrapped Java object, rather than
		/// the interface class held in `java_class_ref`.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed type registered in `_members`, which is `ICryptoInvoker` as given in
		/// the `XAPeerMembers` constructor at the bottom of the class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global JNI reference to the runtime class of the wrapped object. It is created in the
		/// constructor, used by every `GetMethodID` lookup below, and deleted and zeroed in
		/// `Dispose`.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves a raw JNI handle to a managed `ICrypto` through the runtime's object lookup.
		/// `transfer` states whether the caller's reference is consumed (`TransferLocalRef`) or
		/// left for the caller to free (`DoNotTransfer`).
		/// </summary>
		public static new global::Com.Galvivo.Sdk.Crypto.ICrypto GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's `base(...)` argument, so the check happens before any
		/// wrapper state exists. If the object is not an instance of the Java `Crypto` interface,
		/// it throws `InvalidCastException` naming both the actual Java class and the expected one.
		/// Otherwise the handle is passed through unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.sdk.crypto.Crypto"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base dispose. Setting the field to zero
		/// afterwards makes a second `Dispose` skip `DeleteGlobalRef`, so the same global reference
		/// is never deleted twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// `Validate(handle)` is evaluated as the base constructor argument, so an invalid handle
		/// throws before the base object takes ownership of it under `transfer`.
		/// </summary>
		public ICryptoInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// `GetObjectClass` returns a local reference that is only valid during the current JNI
			// frame. It is promoted to a global reference so it can be kept in a field across
			// calls, and the local reference is then deleted so it does not count against the
			// frame's local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed `calculateFingerprint` entry point. It is
		/// static, so it is created at most once per process and shared by all instances.
		/// </summary>
		static Delegate cb_calculateFingerprint_arrayB;

		/// <summary>
		/// Builds the delegate on first request and returns the same instance afterwards. The cast
		/// picks the native signature. In `_JniMarshal_PPL_L`, the two `P` entries are the JNI
		/// environment and `this`, `L` is one reference argument (the byte array), and the `L`
		/// after the underscore is a reference return value.
		/// </summary>
		static Delegate GetCalculateFingerprint_arrayBHandler ()
		{
			if (cb_calculateFingerprint_arrayB == null)
				cb_calculateFingerprint_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CalculateFingerprint_arrayB);
			return cb_calculateFingerprint_arrayB;
		}

		/// <summary>
		/// Called from Java when a managed `ICrypto` implements `calculateFingerprint`. All
		/// incoming handles are borrowed with `DoNotTransfer` because Java still owns them. The
		/// managed fingerprint result is handed back as a new local reference, which Java then
		/// owns.
		/// </summary>
		static IntPtr n_CalculateFingerprint_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a new managed array. A null Java array gives a null
			// `p0`, which is why the copy-back below is guarded.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CalculateFingerprint (p0));
			// Pushes any changes the managed implementation made to `p0` back into the caller's
			// Java array, so in-place edits are seen on the Java side as well.
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Per-instance cache for the `calculateFingerprint` method ID. Zero means it has not been
		/// looked up yet.
		/// </summary>
		IntPtr id_calculateFingerprint_arrayB;
		/// <summary>
		/// Calls the Java `calculateFingerprint(byte[])` on the wrapped object and wraps the
		/// returned Java object as `IFingerprint`.
		/// </summary>
		public unsafe global::Com.Galvivo.Sdk.Crypto.IFingerprint CalculateFingerprint (byte[] p0)
		{
			// The lookup uses `class_ref`, so it fails if called after `Dispose` has zeroed that
			// field before the first lookup. The JNI signature `([B)L…Fingerprint;` means one
			// byte-array argument and an object return.
			if (id_calculateFingerprint_arrayB == IntPtr.Zero)
				id_calculateFingerprint_arrayB = JNIEnv.GetMethodID (class_ref, "calculateFingerprint", "([B)Lcom/galvivo/sdk/crypto/Fingerprint;");
			// Makes a Java byte array holding a copy of `p0`. This is a local reference, freed
			// below once the contents have been copied back.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// JNI takes arguments as a contiguous `jvalue` array, so one slot per Java parameter
			// is reserved on the stack. The slot count must match the method signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// `TransferLocalRef` hands the returned local reference to the wrapper lookup, so no
			// explicit `DeleteLocalRef` is needed for the result.
			global::Com.Galvivo.Sdk.Crypto.IFingerprint __ret = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IFingerprint> (JNIEnv.CallObjectMethod  (Handle, id_calculateFingerprint_arrayB, __args), JniHandleOwnership.TransferLocalRef);
			// Copies the Java array back into `p0` so in-place changes made on the Java side are
			// visible to the caller, then frees the local array reference. Both steps run only
			// when a non-null array was passed.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the `computeHash` callback. It is created lazily by the handler
		/// method below and shared by all instances.
		/// </summary>
		static Delegate cb_computeHash_arrayBLcom_galvivo_sdk_crypto_HashAlgorithm_;

		static Delegate GetComputeHash_arrayBLcom_galvivo_sdk_crypto_HashAlgorithm_Handler ()
		{
			if (cb_computeHash_arrayBLcom_galvivo_sdk_crypto_HashAlgorithm_ == null)
				cb_computeHash_arrayBLcom_galvivo_sdk_crypto_HashAlgorithm_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ComputeHash_arrayBLcom_galvivo_sdk_crypto_HashAlgorithm_);
			return cb_computeHash_arrayBLcom_galvivo_sdk_crypto_HashAlgorithm_;
		}

		/// <summary>
		/// Java-to-managed entry for `computeHash(byte[], HashAlgorithm)`. It returns the managed
		/// hash as a new Java byte array.
		/// </summary>
		static IntPtr n_ComputeHash_arrayBLcom_galvivo_sdk_crypto_HashAlgorithm_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The algorithm object is borrowed from Java with `DoNotTransfer`, so the caller's
			// reference stays valid after this method returns.
			global::Com.Galvivo.Sdk.Crypto.HashAlgorithm p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.HashAlgorithm> (native_p1, JniHandleOwnership.DoNotTransfer);
			// `NewArray` copies the managed result into a fresh Java byte array and returns its
			// local reference, which Java receives as the method's return value.
			IntPtr __ret = JNIEnv.NewArray (__this.ComputeHash (p0, p1));
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Method ID cache for `computeHash`. It is filled on the first call on this instance.
		/// </summary>
		IntPtr id_computeHash_arrayBLcom_galvivo_sdk_crypto_HashAlgorithm_;
		/// <summary>
		/// Calls the Java `computeHash(byte[], HashAlgorithm)` and returns the resulting Java byte
		/// array as a managed copy.
		/// </summary>
		public unsafe byte[] ComputeHash (byte[] p0, global::Com.Galvivo.Sdk.Crypto.HashAlgorithm p1)
		{
			if (id_computeHash_arrayBLcom_galvivo_sdk_crypto_HashAlgorithm_ == IntPtr.Zero)
				id_computeHash_arrayBLcom_galvivo_sdk_crypto_HashAlgorithm_ = JNIEnv.GetMethodID (class_ref, "computeHash", "([BLcom/galvivo/sdk/crypto/HashAlgorithm;)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			// A null algorithm is passed to Java as a null reference (`IntPtr.Zero`). A non-null
			// one passes its existing handle, which stays owned by the managed `HashAlgorithm`.
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// `GetArray` with `TransferLocalRef` copies the returned Java array into a new
			// `byte[]` and consumes that local reference.
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_computeHash_arrayBLcom_galvivo_sdk_crypto_HashAlgorithm_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the `decrypt(byte[], PrivateKey)` callback.
		/// </summary>
		static Delegate cb_decrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_;

		static Delegate GetDecrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Handler ()
		{
			if (cb_decrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_ == null)
				cb_decrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Decrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_);
			return cb_decrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_;
		}

		/// <summary>
		/// Java-to-managed entry for byte-array decryption. It converts the array and key, calls
		/// the managed `Decrypt`, copies `p0` back into the Java array, and returns the plaintext
		/// as a new Java array.
		/// </summary>
		static IntPtr n_Decrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.Decrypt (p0, p1));
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Method ID cache for `decrypt(byte[], PrivateKey)`. It is distinct from the stream
		/// overload's cache because the two JNI signatures differ.
		/// </summary>
		IntPtr id_decrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_;
		/// <summary>
		/// Calls Java `decrypt(byte[], PrivateKey)`. The data array is copied in, the key handle is
		/// passed as is, and the Java result is copied out into a new `byte[]`.
		/// </summary>
		public unsafe byte[] Decrypt (byte[] p0, global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1)
		{
			if (id_decrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_ == IntPtr.Zero)
				id_decrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_ = JNIEnv.GetMethodID (class_ref, "decrypt", "([BLcom/galvivo/sdk/crypto/PrivateKey;)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The returned local reference is consumed by `GetArray`. Only `native_p0` is left to
			// release below.
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_decrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the stream-based `decrypt` callback.
		/// </summary>
		static Delegate cb_decrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PrivateKey_;

		static Delegate GetDecrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PrivateKey_Handler ()
		{
			if (cb_decrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PrivateKey_ == null)
				cb_decrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Decrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PrivateKey_);
			return cb_decrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PrivateKey_;
		}

		/// <summary>
		/// Java-to-managed entry for stream decryption. Nothing is returned to Java, and since no
		/// arrays are involved there is nothing to copy back.
		/// </summary>
		static void n_Decrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Java `InputStream` and `OutputStream` handles as .NET `Stream`
			// objects so the managed implementation can read and write them directly.
			global::System.IO.Stream p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p1 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.IPrivateKey p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Decrypt (p0, p1, p2);
		}

		/// <summary>
		/// Method ID cache for the stream overload `decrypt(InputStream, OutputStream,
		/// PrivateKey)`.
		/// </summary>
		IntPtr id_decrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PrivateKey_;
		/// <summary>
		/// Calls Java `decrypt` with .NET streams. The streams are adapted into Java stream objects
		/// for the length of the call, so the Java side reads from `p0` and writes to `p1` through
		/// those adapters.
		/// </summary>
		public unsafe void Decrypt (global::System.IO.Stream p0, global::System.IO.Stream p1, global::Com.Galvivo.Sdk.Crypto.IPrivateKey p2)
		{
			if (id_decrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PrivateKey_ == IntPtr.Zero)
				id_decrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PrivateKey_ = JNIEnv.GetMethodID (class_ref, "decrypt", "(Ljava/io/InputStream;Ljava/io/OutputStream;Lcom/galvivo/sdk/crypto/PrivateKey;)V");
			// Each adapter call yields a new local reference to a Java stream object backed by the
			// managed stream. Both references are deleted after the call.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			IntPtr native_p1 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// `CallVoidMethod` is used because the Java signature ends in `V`, meaning no result
			// is returned.
			JNIEnv.CallVoidMethod  (Handle, id_decrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PrivateKey_, __args);
			// The stream references are released without a null check, unlike the guarded array
			// cleanup elsewhere in this class.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for the `decryptThenVerify` callback.
		/// </summary>
		static Delegate cb_decryptThenVerify_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_;

		static Delegate GetDecryptThenVerify_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_Handler ()
		{
			if (cb_decryptThenVerify_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_ == null)
				cb_decryptThenVerify_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_DecryptThenVerify_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_);
			return cb_decryptThenVerify_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_;
		}

		/// <summary>
		/// Java-to-managed entry for `decryptThenVerify`. Both keys are borrowed from Java, the
		/// data array is copied back after the managed call, and the result is returned as a new
		/// Java byte array.
		/// </summary>
		static IntPtr n_DecryptThenVerify_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.IPublicKey p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPublicKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.DecryptThenVerify (p0, p1, p2));
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Method ID cache for `decryptThenVerify`.
		/// </summary>
		IntPtr id_decryptThenVerify_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_;
		/// <summary>
		/// Calls Java `decryptThenVerify(byte[], PrivateKey, PublicKey)` with the data copied into
		/// a Java array and both keys passed by their existing handles.
		/// </summary>
		public unsafe byte[] DecryptThenVerify (byte[] p0, global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1, global::Com.Galvivo.Sdk.Crypto.IPublicKey p2)
		{
			if (id_decryptThenVerify_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_ == IntPtr.Zero)
				id_decryptThenVerify_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_ = JNIEnv.GetMethodID (class_ref, "decryptThenVerify", "([BLcom/galvivo/sdk/crypto/PrivateKey;Lcom/galvivo/sdk/crypto/PublicKey;)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Each key argument is converted on its own, so either can be null independently. A
			// null key becomes a Java null.
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_decryptThenVerify_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Cached delegate for `encrypt` with a single public key.
		/// </summary>
		static Delegate cb_encrypt_arrayBLcom_galvivo_sdk_crypto_PublicKey_;

		static Delegate GetEncrypt_arrayBLcom_galvivo_sdk_crypto_PublicKey_Handler ()
		{
			if (cb_encrypt_arrayBLcom_galvivo_sdk_crypto_PublicKey_ == null)
				cb_encrypt_arrayBLcom_galvivo_sdk_crypto_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Encrypt_arrayBLcom_galvivo_sdk_crypto_PublicKey_);
			return cb_encrypt_arrayBLcom_galvivo_sdk_crypto_PublicKey_;
		}

		/// <summary>
		/// Java-to-managed entry for `encrypt(byte[], PublicKey)`. It follows the same pattern as
		/// the other array-in, array-out callbacks: borrow, call, copy `p0` back, return a new
		/// array.
		/// </summary>
		static IntPtr n_Encrypt_arrayBLcom_galvivo_sdk_crypto_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Sdk.Crypto.IPublicKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPublicKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.Encrypt (p0, p1));
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Method ID cache for `encrypt(byte[], PublicKey)`. Three `encrypt` overloads exist, and
		/// each keeps its own cache because each has its own JNI signature.
		/// </summary>
		IntPtr id_encrypt_arrayBLcom_galvivo_sdk_crypto_PublicKey_;
		/// <summary>
		/// Calls Java `encrypt(byte[], PublicKey)` and returns the Java result as a new managed
		/// `byte[]`.
		/// </summary>
		public unsafe byte[] Encrypt (byte[] p0, global::Com.Galvivo.Sdk.Crypto.IPublicKey p1)
		{
			if (id_encrypt_arrayBLcom_galvivo_sdk_crypto_PublicKey_ == IntPtr.Zero)
				id_encrypt_arrayBLcom_galvivo_sdk_crypto_PublicKey_ = JNIEnv.GetMethodID (class_ref, "encrypt", "([BLcom/galvivo/sdk/crypto/PublicKey;)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_encrypt_arrayBLcom_galvivo_sdk_crypto_PublicKey_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Cached delegate for `encrypt` with an array of public keys.
		/// </summary>
		static Delegate cb_encrypt_arrayBarrayLcom_galvivo_sdk_crypto_PublicKey_;

		static Delegate GetEncrypt_arrayBarrayLcom_galvivo_sdk_crypto_PublicKey_Handler ()
		{
			if (cb_encrypt_arrayBarrayLcom_galvivo_sdk_crypto_PublicKey_ == null)
				cb_encrypt_arrayBarrayLcom_galvivo_sdk_crypto_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Encrypt_arrayBarrayLcom_galvivo_sdk_crypto_PublicKey_);
			return cb_encrypt_arrayBarrayLcom_galvivo_sdk_crypto_PublicKey_;
		}

		/// <summary>
		/// Java-to-managed entry for `encrypt(byte[], PublicKey[])`. Both the data and the key
		/// array are copied into managed arrays and then written back after the managed call.
		/// </summary>
		static IntPtr n_Encrypt_arrayBarrayLcom_galvivo_sdk_crypto_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The Java object array is turned into a managed `IPublicKey[]`, with each element
			// resolved through the runtime's object lookup. A null Java array gives a null `p1`.
			global::Com.Galvivo.Sdk.Crypto.IPublicKey[] p1 = (global::Com.Galvivo.Sdk.Crypto.IPublicKey[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Galvivo.Sdk.Crypto.IPublicKey));
			IntPtr __ret = JNIEnv.NewArray (__this.Encrypt (p0, p1));
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			// Writes the managed key array back into the Java array. Only its elements can change,
			// because JNI arrays have a fixed length.
			if (p1 != null) {
				JNIEnv.CopyArray (p1, native_p1);
			}
			return __ret;
		}

		/// <summary>
		/// Method ID cache for `encrypt(byte[], PublicKey[])`. Its signature contains
		/// `[L…PublicKey;`, the JNI form of an object array.
		/// </summary>
		IntPtr id_encrypt_arrayBarrayLcom_galvivo_sdk_crypto_PublicKey_;
		/// <summary>
		/// Calls Java `encrypt(byte[], PublicKey[])`. Both arrays are copied into Java arrays
		/// before the call and back afterwards, so element changes on the Java side reach the
		/// caller's arrays.
		/// </summary>
		public unsafe byte[] Encrypt (byte[] p0, global::Com.Galvivo.Sdk.Crypto.IPublicKey[] p1)
		{
			if (id_encrypt_arrayBarrayLcom_galvivo_sdk_crypto_PublicKey_ == IntPtr.Zero)
				id_encrypt_arrayBarrayLcom_galvivo_sdk_crypto_PublicKey_ = JNIEnv.GetMethodID (class_ref, "encrypt", "([B[Lcom/galvivo/sdk/crypto/PublicKey;)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// Builds a Java `PublicKey[]` from the managed array. Its elements refer to the same
			// Java key objects held by the managed wrappers.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_encrypt_arrayBarrayLcom_galvivo_sdk_crypto_PublicKey_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			// Each array gets its own copy-back and release, guarded by its own null check, so a
			// null `p1` with a non-null `p0` is handled.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		/// <summary>
		/// Cached delegate for stream `encrypt` with one public key.
		/// </summary>
		static Delegate cb_encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PublicKey_;

		static Delegate GetEncrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PublicKey_Handler ()
		{
			if (cb_encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PublicKey_ == null)
				cb_encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PublicKey_);
			return cb_encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PublicKey_;
		}

		/// <summary>
		/// Java-to-managed entry for `encrypt(InputStream, OutputStream, PublicKey)`. It wraps both
		/// borrowed streams and the key, then calls the managed void overload.
		/// </summary>
		static void n_Encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p1 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.IPublicKey p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPublicKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Encrypt (p0, p1, p2);
		}

		/// <summary>
		/// Method ID cache for the single-key stream overload.
		/// </summary>
		IntPtr id_encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PublicKey_;
		/// <summary>
		/// Calls Java `encrypt` on streams with one key. The two stream adapter references are
		/// created for the call and deleted right after it.
		/// </summary>
		public unsafe void Encrypt (global::System.IO.Stream p0, global::System.IO.Stream p1, global::Com.Galvivo.Sdk.Crypto.IPublicKey p2)
		{
			if (id_encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PublicKey_ == IntPtr.Zero)
				id_encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PublicKey_ = JNIEnv.GetMethodID (class_ref, "encrypt", "(Ljava/io/InputStream;Ljava/io/OutputStream;Lcom/galvivo/sdk/crypto/PublicKey;)V");
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			IntPtr native_p1 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PublicKey_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for stream `encrypt` with several public keys.
		/// </summary>
		static Delegate cb_encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_arrayLcom_galvivo_sdk_crypto_PublicKey_;

		static Delegate GetEncrypt_Ljava_io_InputStream_Ljava_io_OutputStream_arrayLcom_galvivo_sdk_crypto_PublicKey_Handler ()
		{
			if (cb_encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_arrayLcom_galvivo_sdk_crypto_PublicKey_ == null)
				cb_encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_arrayLcom_galvivo_sdk_crypto_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_arrayLcom_galvivo_sdk_crypto_PublicKey_);
			return cb_encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_arrayLcom_galvivo_sdk_crypto_PublicKey_;
		}

		/// <summary>
		/// Java-to-managed entry for `encrypt(InputStream, OutputStream, PublicKey[])`. Only the
		/// key array needs copying back, since streams are wrapped rather than copied.
		/// </summary>
		static void n_Encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_arrayLcom_galvivo_sdk_crypto_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p1 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.IPublicKey[] p2 = (global::Com.Galvivo.Sdk.Crypto.IPublicKey[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Galvivo.Sdk.Crypto.IPublicKey));
			__this.Encrypt (p0, p1, p2);
			// Copies any element changes in the managed key array back into the Java array before
			// returning.
			if (p2 != null) {
				JNIEnv.CopyArray (p2, native_p2);
			}
		}

		/// <summary>
		/// Method ID cache for the multi-key stream overload.
		/// </summary>
		IntPtr id_encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_arrayLcom_galvivo_sdk_crypto_PublicKey_;
		/// <summary>
		/// Calls Java `encrypt(InputStream, OutputStream, PublicKey[])`. The streams are adapted
		/// and the key array is copied into a Java object array.
		/// </summary>
		public unsafe void Encrypt (global::System.IO.Stream p0, global::System.IO.Stream p1, global::Com.Galvivo.Sdk.Crypto.IPublicKey[] p2)
		{
			if (id_encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_arrayLcom_galvivo_sdk_crypto_PublicKey_ == IntPtr.Zero)
				id_encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_arrayLcom_galvivo_sdk_crypto_PublicKey_ = JNIEnv.GetMethodID (class_ref, "encrypt", "(Ljava/io/InputStream;Ljava/io/OutputStream;[Lcom/galvivo/sdk/crypto/PublicKey;)V");
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			IntPtr native_p1 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p1);

			// Creates the Java key array. Unlike the stream references, it is released only when
			// `p2` is non-null.
			IntPtr native_p2 = JNIEnv.NewArray (p2);

			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (Handle, id_encrypt_Ljava_io_InputStream_Ljava_io_OutputStream_arrayLcom_galvivo_sdk_crypto_PublicKey_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			// Copies the Java array back into `p2` so element changes are visible, then frees it.
			// The stream references above are released first and without a check.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Cached delegate for `exportPrivateKey(PrivateKey)`.
		/// </summary>
		static Delegate cb_exportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_;

		static Delegate GetExportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_Handler ()
		{
			if (cb_exportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_ == null)
				cb_exportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_);
			return cb_exportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_;
		}

		/// <summary>
		/// Java-to-managed entry for exporting a private key to bytes. No array is passed in, so
		/// there is no copy-back step, only the new return array.
		/// </summary>
		static IntPtr n_ExportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.IPrivateKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.ExportPrivateKey (p0));
			return __ret;
		}

		/// <summary>
		/// Method ID cache for the single-argument `exportPrivateKey`.
		/// </summary>
		IntPtr id_exportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_;
		/// <summary>
		/// Calls Java `exportPrivateKey(PrivateKey)` and copies the returned bytes into a new
		/// managed array.
		/// </summary>
		public unsafe byte[] ExportPrivateKey (global::Com.Galvivo.Sdk.Crypto.IPrivateKey p0)
		{
			if (id_exportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_ == IntPtr.Zero)
				id_exportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_ = JNIEnv.GetMethodID (class_ref, "exportPrivateKey", "(Lcom/galvivo/sdk/crypto/PrivateKey;)[B");
			JValue* __args = stackalloc JValue [1];
			// The key is passed by its existing handle, so no local reference is created and none
			// needs deleting afterwards.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_exportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		/// <summary>
		/// Cached delegate for `exportPrivateKey(PrivateKey, String)`.
		/// </summary>
		static Delegate cb_exportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_Ljava_lang_String_;

		static Delegate GetExportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_Ljava_lang_String_Handler ()
		{
			if (cb_exportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_Ljava_lang_String_ == null)
				cb_exportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ExportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_Ljava_lang_String_);
			return cb_exportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for exporting a private key with a string argument. The Java
		/// string is converted into a managed `string` before the call.
		/// </summary>
		static IntPtr n_ExportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.IPrivateKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			// `GetString` with `DoNotTransfer` reads the Java string's contents into a .NET string
			// and leaves the caller's reference alone.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.ExportPrivateKey (p0, p1));
			return __ret;
		}

		/// <summary>
		/// Method ID cache for the `exportPrivateKey` overload that takes a string.
		/// </summary>
		IntPtr id_exportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_Ljava_lang_String_;
		/// <summary>
		/// Calls Java `exportPrivateKey(PrivateKey, String)`. The string is copied into a new Java
		/// string for the call.
		/// </summary>
		public unsafe byte[] ExportPrivateKey (global::Com.Galvivo.Sdk.Crypto.IPrivateKey p0, string p1)
		{
			if (id_exportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_Ljava_lang_String_ == IntPtr.Zero)
				id_exportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "exportPrivateKey", "(Lcom/galvivo/sdk/crypto/PrivateKey;Ljava/lang/String;)[B");
			// Creates a local Java string reference from `p1`. It is deleted after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_exportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// The string reference is released without a null check, unlike array references in
			// this class.
			JNIEnv.DeleteLocalRef (native_p1);

			return __ret;
		}

		/// <summary>
		/// Cached delegate for `exportPublicKey(PublicKey)`.
		/// </summary>
		static Delegate cb_exportPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_;

		static Delegate GetExportPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_Handler ()
		{
			if (cb_exportPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_ == null)
				cb_exportPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExportPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_);
			return cb_exportPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_;
		}

		/// <summary>
		/// Java-to-managed entry for exporting a public key. It returns the managed bytes as a new
		/// Java array.
		/// </summary>
		static IntPtr n_ExportPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.IPublicKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPublicKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.ExportPublicKey (p0));
			return __ret;
		}

		/// <summary>
		/// Method ID cache for `exportPublicKey`.
		/// </summary>
		IntPtr id_exportPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_;
		/// <summary>
		/// Calls Java `exportPublicKey(PublicKey)` and returns the bytes as a managed array. No
		/// local references are created other than the result, which `GetArray` consumes.
		/// </summary>
		public unsafe byte[] ExportPublicKey (global::Com.Galvivo.Sdk.Crypto.IPublicKey p0)
		{
			if (id_exportPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_ == IntPtr.Zero)
				id_exportPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_ = JNIEnv.GetMethodID (class_ref, "exportPublicKey", "(Lcom/galvivo/sdk/crypto/PublicKey;)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_exportPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		/// <summary>
		/// Cached delegate for `extractPublicKey(PrivateKey)`.
		/// </summary>
		static Delegate cb_extractPublicKey_Lcom_galvivo_sdk_crypto_PrivateKey_;

		static Delegate GetExtractPublicKey_Lcom_galvivo_sdk_crypto_PrivateKey_Handler ()
		{
			if (cb_extractPublicKey_Lcom_galvivo_sdk_crypto_PrivateKey_ == null)
				cb_extractPublicKey_Lcom_galvivo_sdk_crypto_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExtractPublicKey_Lcom_galvivo_sdk_crypto_PrivateKey_);
			return cb_extractPublicKey_Lcom_galvivo_sdk_crypto_PrivateKey_;
		}

		/// <summary>
		/// Java-to-managed entry that derives a public key from a private key on the managed side.
		/// </summary>
		static IntPtr n_ExtractPublicKey_Lcom_galvivo_sdk_crypto_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.IPrivateKey p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (native_p0, JniHandleOwnership.DoNotTransfer);
			// `ToLocalJniHandle` returns a new local reference to the Java object behind the
			// managed public key, which Java takes over as the return value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ExtractPublicKey (p0));
			return __ret;
		}

		/// <summary>
		/// Method ID cache for `extractPublicKey`.
		/// </summary>
		IntPtr id_extractPublicKey_Lcom_galvivo_sdk_crypto_PrivateKey_;
		/// <summary>
		/// Calls Java `extractPublicKey(PrivateKey)` and wraps the returned Java object as
		/// `IPublicKey`.
		/// </summary>
		public unsafe global::Com.Galvivo.Sdk.Crypto.IPublicKey ExtractPublicKey (global::Com.Galvivo.Sdk.Crypto.IPrivateKey p0)
		{
			if (id_extractPublicKey_Lcom_galvivo_sdk_crypto_PrivateKey_ == IntPtr.Zero)
				id_extractPublicKey_Lcom_galvivo_sdk_crypto_PrivateKey_ = JNIEnv.GetMethodID (class_ref, "extractPublicKey", "(Lcom/galvivo/sdk/crypto/PrivateKey;)Lcom/galvivo/sdk/crypto/PublicKey;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			global::Com.Galvivo.Sdk.Crypto.IPublicKey __ret = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPublicKey> (JNIEnv.CallObjectMethod  (Handle, id_extractPublicKey_Lcom_galvivo_sdk_crypto_PrivateKey_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for `generateKeys()`.
		/// </summary>
		static Delegate cb_generateKeys;

		static Delegate GetGenerateKeysHandler ()
		{
			if (cb_generateKeys == null)
				cb_generateKeys = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GenerateKeys);
			return cb_generateKeys;
		}

		/// <summary>
		/// Java-to-managed entry for key generation. It has no arguments to convert and returns the
		/// managed `KeyPair` as a new local reference.
		/// </summary>
		static IntPtr n_GenerateKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GenerateKeys ());
		}

		/// <summary>
		/// Method ID cache for `generateKeys`.
		/// </summary>
		IntPtr id_generateKeys;
		/// <summary>
		/// Calls Java `generateKeys()` and wraps the result as a managed `KeyPair`.
		/// </summary>
		public unsafe global::Com.Galvivo.Sdk.Crypto.KeyPair GenerateKeys ()
		{
			if (id_generateKeys == IntPtr.Zero)
				id_generateKeys = JNIEnv.GetMethodID (class_ref, "generateKeys", "()Lcom/galvivo/sdk/crypto/KeyPair;");
			// Since the method takes no parameters, the overload of `CallObjectMethod` without an
			// argument array is used and no `jvalue` buffer is allocated.
			global::Com.Galvivo.Sdk.Crypto.KeyPair __ret = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.KeyPair> (JNIEnv.CallObjectMethod  (Handle, id_generateKeys), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for `importPrivateKey(byte[])`.
		/// </summary>
		static Delegate cb_importPrivateKey_arrayB;

		static Delegate GetImportPrivateKey_arrayBHandler ()
		{
			if (cb_importPrivateKey_arrayB == null)
				cb_importPrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ImportPrivateKey_arrayB);
			return cb_importPrivateKey_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for importing a private key from bytes. The byte array is copied
		/// back after the managed call, and the key is returned as a new local reference.
		/// </summary>
		static IntPtr n_ImportPrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ImportPrivateKey (p0));
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Method ID cache for single-argument `importPrivateKey`.
		/// </summary>
		IntPtr id_importPrivateKey_arrayB;
		/// <summary>
		/// Calls Java `importPrivateKey(byte[])` and wraps the returned Java object as
		/// `IPrivateKey`. The input array is copied back afterwards.
		/// </summary>
		public unsafe global::Com.Galvivo.Sdk.Crypto.IPrivateKey ImportPrivateKey (byte[] p0)
		{
			if (id_importPrivateKey_arrayB == IntPtr.Zero)
				id_importPrivateKey_arrayB = JNIEnv.GetMethodID (class_ref, "importPrivateKey", "([B)Lcom/galvivo/sdk/crypto/PrivateKey;");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Com.Galvivo.Sdk.Crypto.IPrivateKey __ret = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (JNIEnv.CallObjectMethod  (Handle, id_importPrivateKey_arrayB, __args), JniHandleOwnership.TransferLocalRef);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Cached delegate for `importPrivateKey(byte[], String)`.
		/// </summary>
		static Delegate cb_importPrivateKey_arrayBLjava_lang_String_;

		static Delegate GetImportPrivateKey_arrayBLjava_lang_String_Handler ()
		{
			if (cb_importPrivateKey_arrayBLjava_lang_String_ == null)
				cb_importPrivateKey_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ImportPrivateKey_arrayBLjava_lang_String_);
			return cb_importPrivateKey_arrayBLjava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for importing a private key with a string argument. Only the byte
		/// array is copied back, since a Java string cannot be changed in place.
		/// </summary>
		static IntPtr n_ImportPrivateKey_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ImportPrivateKey (p0, p1));
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Method ID cache for `importPrivateKey(byte[], String)`.
		/// </summary>
		IntPtr id_importPrivateKey_arrayBLjava_lang_String_;
		/// <summary>
		/// Calls Java `importPrivateKey(byte[], String)`. It creates two local references, one for
		/// the array and one for the string, and frees both after the call.
		/// </summary>
		public unsafe global::Com.Galvivo.Sdk.Crypto.IPrivateKey ImportPrivateKey (byte[] p0, string p1)
		{
			if (id_importPrivateKey_arrayBLjava_lang_String_ == IntPtr.Zero)
				id_importPrivateKey_arrayBLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "importPrivateKey", "([BLjava/lang/String;)Lcom/galvivo/sdk/crypto/PrivateKey;");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// Creates the Java string for `p1`. It is deleted after the call, independently of the
			// array cleanup.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			global::Com.Galvivo.Sdk.Crypto.IPrivateKey __ret = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (JNIEnv.CallObjectMethod  (Handle, id_importPrivateKey_arrayBLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			// The string reference is freed outside the `p0` null check, so it is released even
			// when no array was passed.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for `importPublicKey(byte[])`.
		/// </summary>
		static Delegate cb_importPublicKey_arrayB;

		static Delegate GetImportPublicKey_arrayBHandler ()
		{
			if (cb_importPublicKey_arrayB == null)
				cb_importPublicKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ImportPublicKey_arrayB);
			return cb_importPublicKey_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for importing a public key from bytes. It copies the array back
		/// and returns the key as a new local reference.
		/// </summary>
		static IntPtr n_ImportPublicKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ImportPublicKey (p0));
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Method ID cache for `importPublicKey`.
		/// </summary>
		IntPtr id_importPublicKey_arrayB;
		/// <summary>
		/// Calls Java `importPublicKey(byte[])` and wraps the result as `IPublicKey`.
		/// </summary>
		public unsafe global::Com.Galvivo.Sdk.Crypto.IPublicKey ImportPublicKey (byte[] p0)
		{
			if (id_importPublicKey_arrayB == IntPtr.Zero)
				id_importPublicKey_arrayB = JNIEnv.GetMethodID (class_ref, "importPublicKey", "([B)Lcom/galvivo/sdk/crypto/PublicKey;");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Com.Galvivo.Sdk.Crypto.IPublicKey __ret = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPublicKey> (JNIEnv.CallObjectMethod  (Handle, id_importPublicKey_arrayB, __args), JniHandleOwnership.TransferLocalRef);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Cached delegate for `sign(byte[], PrivateKey)`.
		/// </summary>
		static Delegate cb_sign_arrayBLcom_galvivo_sdk_crypto_PrivateKey_;

		static Delegate GetSign_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Handler ()
		{
			if (cb_sign_arrayBLcom_galvivo_sdk_crypto_PrivateKey_ == null)
				cb_sign_arrayBLcom_galvivo_sdk_crypto_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Sign_arrayBLcom_galvivo_sdk_crypto_PrivateKey_);
			return cb_sign_arrayBLcom_galvivo_sdk_crypto_PrivateKey_;
		}

		/// <summary>
		/// Java-to-managed entry for signing a byte array. It returns the managed signature as a
		/// new Java byte array.
		/// </summary>
		static IntPtr n_Sign_arrayBLcom_galvivo_sdk_crypto_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.Sign (p0, p1));
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Method ID cache for the byte-array `sign` overload.
		/// </summary>
		IntPtr id_sign_arrayBLcom_galvivo_sdk_crypto_PrivateKey_;
		/// <summary>
		/// Calls Java `sign(byte[], PrivateKey)` and copies the returned signature into a new
		/// managed array.
		/// </summary>
		public unsafe byte[] Sign (byte[] p0, global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1)
		{
			if (id_sign_arrayBLcom_galvivo_sdk_crypto_PrivateKey_ == IntPtr.Zero)
				id_sign_arrayBLcom_galvivo_sdk_crypto_PrivateKey_ = JNIEnv.GetMethodID (class_ref, "sign", "([BLcom/galvivo/sdk/crypto/PrivateKey;)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_sign_arrayBLcom_galvivo_sdk_crypto_PrivateKey_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Cached delegate for `sign(InputStream, PrivateKey)`.
		/// </summary>
		static Delegate cb_sign_Ljava_io_InputStream_Lcom_galvivo_sdk_crypto_PrivateKey_;

		static Delegate GetSign_Ljava_io_InputStream_Lcom_galvivo_sdk_crypto_PrivateKey_Handler ()
		{
			if (cb_sign_Ljava_io_InputStream_Lcom_galvivo_sdk_crypto_PrivateKey_ == null)
				cb_sign_Ljava_io_InputStream_Lcom_galvivo_sdk_crypto_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Sign_Ljava_io_InputStream_Lcom_galvivo_sdk_crypto_PrivateKey_);
			return cb_sign_Ljava_io_InputStream_Lcom_galvivo_sdk_crypto_PrivateKey_;
		}

		/// <summary>
		/// Java-to-managed entry for signing stream data. The Java input stream is wrapped as a
		/// .NET `Stream`, and no copy-back is needed.
		/// </summary>
		static IntPtr n_Sign_Ljava_io_InputStream_Lcom_galvivo_sdk_crypto_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.Sign (p0, p1));
			return __ret;
		}

		/// <summary>
		/// Method ID cache for the stream `sign` overload.
		/// </summary>
		IntPtr id_sign_Ljava_io_InputStream_Lcom_galvivo_sdk_crypto_PrivateKey_;
		/// <summary>
		/// Calls Java `sign(InputStream, PrivateKey)`. The managed stream `p0` is read through a
		/// Java adapter, and the signature is returned as a managed array.
		/// </summary>
		public unsafe byte[] Sign (global::System.IO.Stream p0, global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1)
		{
			if (id_sign_Ljava_io_InputStream_Lcom_galvivo_sdk_crypto_PrivateKey_ == IntPtr.Zero)
				id_sign_Ljava_io_InputStream_Lcom_galvivo_sdk_crypto_PrivateKey_ = JNIEnv.GetMethodID (class_ref, "sign", "(Ljava/io/InputStream;Lcom/galvivo/sdk/crypto/PrivateKey;)[B");
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_sign_Ljava_io_InputStream_Lcom_galvivo_sdk_crypto_PrivateKey_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Releases the input stream adapter reference once the call has returned.
			JNIEnv.DeleteLocalRef (native_p0);

			return __ret;
		}

		/// <summary>
		/// Cached delegate for `signThenEncrypt` with one public key.
		/// </summary>
		static Delegate cb_signThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_;

		static Delegate GetSignThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_Handler ()
		{
			if (cb_signThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_ == null)
				cb_signThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_SignThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_);
			return cb_signThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_;
		}

		/// <summary>
		/// Java-to-managed entry for `signThenEncrypt(byte[], PrivateKey, PublicKey)`. It borrows
		/// both keys, copies the data array back, and returns the result as a new Java array.
		/// </summary>
		static IntPtr n_SignThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.IPublicKey p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPublicKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.SignThenEncrypt (p0, p1, p2));
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Method ID cache for the single-recipient `signThenEncrypt`.
		/// </summary>
		IntPtr id_signThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_;
		/// <summary>
		/// Calls Java `signThenEncrypt(byte[], PrivateKey, PublicKey)`. The data is copied in and
		/// out, and both keys are passed by their existing handles.
		/// </summary>
		public unsafe byte[] SignThenEncrypt (byte[] p0, global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1, global::Com.Galvivo.Sdk.Crypto.IPublicKey p2)
		{
			if (id_signThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_ == IntPtr.Zero)
				id_signThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_ = JNIEnv.GetMethodID (class_ref, "signThenEncrypt", "([BLcom/galvivo/sdk/crypto/PrivateKey;Lcom/galvivo/sdk/crypto/PublicKey;)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_signThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Cached delegate for `signThenEncrypt` with an array of public keys.
		/// </summary>
		static Delegate cb_signThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_arrayLcom_galvivo_sdk_crypto_PublicKey_;

		static Delegate GetSignThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_arrayLcom_galvivo_sdk_crypto_PublicKey_Handler ()
		{
			if (cb_signThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_arrayLcom_galvivo_sdk_crypto_PublicKey_ == null)
				cb_signThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_arrayLcom_galvivo_sdk_crypto_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_SignThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_arrayLcom_galvivo_sdk_crypto_PublicKey_);
			return cb_signThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_arrayLcom_galvivo_sdk_crypto_PublicKey_;
		}

		/// <summary>
		/// Java-to-managed entry for `signThenEncrypt(byte[], PrivateKey, PublicKey[])`. The data
		/// array and the key array are each copied back when non-null.
		/// </summary>
		static IntPtr n_SignThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_arrayLcom_galvivo_sdk_crypto_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Crypto.IPublicKey[] p2 = (global::Com.Galvivo.Sdk.Crypto.IPublicKey[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Galvivo.Sdk.Crypto.IPublicKey));
			IntPtr __ret = JNIEnv.NewArray (__this.SignThenEncrypt (p0, p1, p2));
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (p2, native_p2);
			}
			return __ret;
		}

		/// <summary>
		/// Method ID cache for the multi-recipient `signThenEncrypt`.
		/// </summary>
		IntPtr id_signThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_arrayLcom_galvivo_sdk_crypto_PublicKey_;
		/// <summary>
		/// Calls Java `signThenEncrypt` with several public keys. The signing key is passed by
		/// handle, while the data and the recipient array are copied into Java arrays.
		/// </summary>
		public unsafe byte[] SignThenEncrypt (byte[] p0, global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1, global::Com.Galvivo.Sdk.Crypto.IPublicKey[] p2)
		{
			if (id_signThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_arrayLcom_galvivo_sdk_crypto_PublicKey_ == IntPtr.Zero)
				id_signThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_arrayLcom_galvivo_sdk_crypto_PublicKey_ = JNIEnv.GetMethodID (class_ref, "signThenEncrypt", "([BLcom/galvivo/sdk/crypto/PrivateKey;[Lcom/galvivo/sdk/crypto/PublicKey;)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// The Java key array is built before the argument buffer is filled. It is copied back
			// and freed after the call only when `p2` is non-null.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (native_p2);
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_signThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_arrayLcom_galvivo_sdk_crypto_PublicKey_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		/// <summary>
		/// Cached delegate for `verify(byte[], byte[], PublicKey)`.
		/// </summary>
		static Delegate cb_verify_arrayBarrayBLcom_galvivo_sdk_crypto_PublicKey_;

		static Delegate GetVerify_arrayBarrayBLcom_galvivo_sdk_crypto_PublicKey_Handler ()
		{
			if (cb_verify_arrayBarrayBLcom_galvivo_sdk_crypto_PublicKey_ == null)
				cb_verify_arrayBarrayBLcom_galvivo_sdk_crypto_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_Verify_arrayBarrayBLcom_galvivo_sdk_crypto_PublicKey_);
			return cb_verify_arrayBarrayBLcom_galvivo_sdk_crypto_PublicKey_;
		}

		/// <summary>
		/// Java-to-managed entry for verifying a byte array against a signature. It returns the
		/// managed `bool` directly, since a primitive needs no JNI reference, and copies both byte
		/// arrays back into their Java arrays.
		/// </summary>
		static bool n_Verify_arrayBarrayBLcom_galvivo_sdk_crypto_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Sdk.Crypto.IPublicKey p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPublicKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Verify (p0, p1, p2);
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			if (p1 != null) {
				JNIEnv.CopyArray (p1, native_p1);
			}
			return __ret;
		}

		/// <summary>
		/// Method ID cache for the byte-array `verify` overload.
		/// </summary>
		IntPtr id_verify_arrayBarrayBLcom_galvivo_sdk_crypto_PublicKey_;
		/// <summary>
		/// Calls Java `verify(byte[], byte[], PublicKey)` with both arrays copied into Java arrays,
		/// and returns the Java boolean result.
		/// </summary>
		public unsafe bool Verify (byte[] p0, byte[] p1, global::Com.Galvivo.Sdk.Crypto.IPublicKey p2)
		{
			if (id_verify_arrayBarrayBLcom_galvivo_sdk_crypto_PublicKey_ == IntPtr.Zero)
				id_verify_arrayBarrayBLcom_galvivo_sdk_crypto_PublicKey_ = JNIEnv.GetMethodID (class_ref, "verify", "([B[BLcom/galvivo/sdk/crypto/PublicKey;)Z");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// `CallBooleanMethod` returns the Java boolean as a .NET `bool`, so no result
			// reference has to be managed. Only the two argument arrays need cleanup.
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_verify_arrayBarrayBLcom_galvivo_sdk_crypto_PublicKey_, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			// Each array is copied back and released under its own null check, so passing null for
			// one array does not affect cleanup of the other.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		/// <summary>
		/// Cached delegate for `verify(InputStream, byte[], PublicKey)`.
		/// </summary>
		static Delegate cb_verify_Ljava_io_InputStream_arrayBLcom_galvivo_sdk_crypto_PublicKey_;

		static Delegate GetVerify_Ljava_io_InputStream_arrayBLcom_galvivo_sdk_crypto_PublicKey_Handler ()
		{
			if (cb_verify_Ljava_io_InputStream_arrayBLcom_galvivo_sdk_crypto_PublicKey_ == null)
				cb_verify_Ljava_io_InputStream_arrayBLcom_galvivo_sdk_crypto_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_Verify_Ljava_io_InputStream_arrayBLcom_galvivo_sdk_crypto_PublicKey_);
			return cb_verify_Ljava_io_InputStream_arrayBLcom_galvivo_sdk_crypto_PublicKey_;
		}

		/// <summary>
		/// Java-to-managed entry for verifying stream data. The stream is wrapped, and only the
		/// byte array is copied back after the managed call.
		/// </summary>
		static bool n_Verify_Ljava_io_InputStream_arrayBLcom_galvivo_sdk_crypto_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galvivo.Sdk.Crypto.ICrypto __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.ICrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Galvivo.Sdk.Crypto.IPublicKey p2 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPublicKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Verify (p0, p1, p2);
			if (p1 != null) {
				JNIEnv.CopyArray (p1, native_p1);
			}
			return __ret;
		}

		/// <summary>
		/// Method ID cache for the stream `verify` overload.
		/// </summary>
		IntPtr id_verify_Ljava_io_InputStream_arrayBLcom_galvivo_sdk_crypto_PublicKey_;
		/// <summary>
		/// Calls Java `verify(InputStream, byte[], PublicKey)`. The managed stream is adapted for
		/// the call, and the byte array is copied into and out of a Java array.
		/// </summary>
		public unsafe bool Verify (global::System.IO.Stream p0, byte[] p1, global::Com.Galvivo.Sdk.Crypto.IPublicKey p2)
		{
			if (id_verify_Ljava_io_InputStream_arrayBLcom_galvivo_sdk_crypto_PublicKey_ == IntPtr.Zero)
				id_verify_Ljava_io_InputStream_arrayBLcom_galvivo_sdk_crypto_PublicKey_ = JNIEnv.GetMethodID (class_ref, "verify", "(Ljava/io/InputStream;[BLcom/galvivo/sdk/crypto/PublicKey;)Z");
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_verify_Ljava_io_InputStream_arrayBLcom_galvivo_sdk_crypto_PublicKey_, __args);
			// The stream adapter reference is freed without a check, while the array reference is
			// freed only when `p1` is non-null.
			JNIEnv.DeleteLocalRef (native_p0);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		/// <summary>
		/// Shared peer-member table for the Java `Crypto` interface name, paired with this managed
		/// type. `java_class_ref`, `JniPeerMembers` and `ThresholdType` all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/crypto/Crypto", typeof (ICryptoInvoker));
	}

}
