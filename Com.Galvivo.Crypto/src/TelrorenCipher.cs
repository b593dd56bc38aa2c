/*
 * Binds the Java class com/galvivo/crypto/TelrorenCipher to a managed class so C# code can create
 * instances and call its encrypt and decrypt methods. Each public method copies its managed byte
 * arrays into new Java arrays, invokes the Java method through the shared static _members by its
 * name and JNI signature, turns the returned Java array back into a byte[], and copies the
 * Java-side argument arrays back into the caller's arrays. Each static n_ method runs the other
 * way: Java calls it through a delegate cached by its Get…Handler method, and it calls the
 * matching virtual managed method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto {

	/// <summary>
	/// <para>Class TelrorenCipher provides hybrid encryption algorithm, that combines symmetric and asymmetric encryption/decryption methods.
	/// Hybrid encryption algorithm is quite fast and sophisticated algorithm,
	/// that use asymmetric encryption only to share secret key for symmetric encryption,
	/// that encrypts the data.
	/// Each recipient has its own Id, that is used when encryption goes.
	/// Each recipient should save its Id in order to decrypt data later.
	/// </para>
	/// <para>After the use it is imperative to call method Delete to
	/// immediately remove object from memory (otherwise object still leaves in memory.
	/// Calling any method of deleted object is undefined.</para>
	/// </summary>
	/// <java-name>
	/// com/galvivo/crypto/TelrorenCipher
	/// </java-name>
	/// <docSummary>
	/// Class TelrorenCipher provides hybrid encryption algorithm, that combines symmetric and asymmetric encryption/decryption methods. Hybrid encryption algorithm is quite fast and sophisticated algorithm, that use asymmetric encryption only to share secret key for symmetric encryption, that encrypts the data. Each recipient has its own Id, that is used when encryption goes. Each recipient should save its Id in order to decrypt data later. After the use it is imperative to call method Delete to immediately remove object from memory (otherwise object still leaves in memory. Calling any method of deleted object is undefined.
	/// </docSummary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/TelrorenCipher", DoNotGenerateAcw=true)]
	public class TelrorenCipher : global::Com.Galvivo.Crypto.TelrorenCipherBase {

		/// <summary>
		/// Declared with new so this type resolves its own Java class, not the one of
		/// TelrorenCipherBase.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning _members here makes the base-class machinery resolve methods and fields
		/// against this class's Java type, not TelrorenCipherBase's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so they report the Java class
		/// and managed type of this class, not those of the base.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer decides whether this instance takes over
		/// the reference or leaves it with the caller.
		/// </summary>
		protected TelrorenCipher (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TelrorenCipher () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this instance, so creating
			// another would leave two Java objects for one managed object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// "()V" selects the Java constructor with no parameters; the runtime type is passed so
			// that a managed subclass is created with its own Java class.
			var __jobject = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
			// The handle is bound before FinishCreateInstance, so the Java object is already
			// linked to this managed instance when construction completes; TransferLocalRef hands
			// the local reference to this instance.
			SetHandle (__jobject.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Calls the Java constructor taking a long and a boolean ("(JZ)V"), passing cPtr and
		/// cMemoryOwn through unchanged.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		protected unsafe TelrorenCipher (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The two arguments must sit in the same order as the J and Z in the signature; a
			// mismatch would pass the wrong JNI types.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (cPtr);
			__args [1] = new global::Java.Interop.JniArgumentValue (cMemoryOwn);
			var __jobject = _members.InstanceMethods.StartCreateInstance ("(JZ)V", this.GetType (), __args);
			SetHandle (__jobject.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
		}

		/// <summary>
		/// Delegate handed to the runtime when Java calls decryptWithKey with three arrays; it is
		/// built once and kept in this static field.
		/// </summary>
		static Delegate cb_decryptWithKey_arrayBarrayBarrayB;
		static Delegate GetDecryptWithKey_arrayBarrayBarrayBHandler ()
		{
			// Created lazily on first request, so each later request returns the same delegate
			// instance.
			if (cb_decryptWithKey_arrayBarrayBarrayB == null)
				cb_decryptWithKey_arrayBarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_DecryptWithKey_arrayBarrayBarrayB);
			return cb_decryptWithKey_arrayBarrayBarrayB;
		}

		/// <summary>
		/// Entry point for Java calls: it finds the managed object behind native__this, converts
		/// each Java array to a byte[], and dispatches to the virtual DecryptWithKey so any managed
		/// override runs.
		/// </summary>
		static IntPtr n_DecryptWithKey_arrayBarrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptedData, IntPtr native_recipientId, IntPtr native_privateKey)
		{
			// DoNotTransfer because the Java caller still owns these references; this method must
			// not release them.
			global::Com.Galvivo.Crypto.TelrorenCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] encryptedData = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_encryptedData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] recipientId = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_recipientId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] privateKey = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_privateKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed result is copied into a new Java array, which is what the Java caller
			// receives.
			var __ret = global::Android.Runtime.JNIEnv.NewArray (__this.DecryptWithKey (encryptedData, recipientId, privateKey));
			// Copies any changes the managed method made to its argument arrays back into the
			// caller's Java arrays; null arguments are skipped.
			if (encryptedData != null)
				global::Android.Runtime.JNIEnv.CopyArray (encryptedData, native_encryptedData);
			if (recipientId != null)
				global::Android.Runtime.JNIEnv.CopyArray (recipientId, native_recipientId);
			if (privateKey != null)
				global::Android.Runtime.JNIEnv.CopyArray (privateKey, native_privateKey);
			return __ret;
		}

		/// <summary>
		/// Returns the bytes produced by the Java decryptWithKey for the given encrypted data,
		/// recipient id and private key.
		/// </summary>
		[global::Android.Runtime.Register ("decryptWithKey", "([B[B[B)[B", "GetDecryptWithKey_arrayBarrayBarrayBHandler")]
		public virtual unsafe byte[] DecryptWithKey (byte[] encryptedData, byte[] recipientId, byte[] privateKey)
		{
			// Java cannot read managed arrays directly, so each argument is copied into a new Java
			// array first.
			IntPtr native_encryptedData = global::Android.Runtime.JNIEnv.NewArray (encryptedData);
			IntPtr native_recipientId = global::Android.Runtime.JNIEnv.NewArray (recipientId);
			IntPtr native_privateKey = global::Android.Runtime.JNIEnv.NewArray (privateKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_encryptedData);
				__args [1] = new JniArgumentValue (native_recipientId);
				__args [2] = new JniArgumentValue (native_privateKey);
				// The key "decryptWithKey.([B[B[B)[B" must match the Java name and signature
				// exactly: three byte arrays in, one byte array out.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("decryptWithKey.([B[B[B)[B", this, __args);
				// TransferLocalRef lets the conversion release the Java result's local reference
				// once its bytes are copied into the managed array.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs even if the Java call throws: it copies any in-place changes back into the
				// caller's array, then deletes the local reference so local references do not pile
				// up across calls.
				if (encryptedData != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_encryptedData, encryptedData);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_encryptedData);
				}
				if (recipientId != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_recipientId, recipientId);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_recipientId);
				}
				if (privateKey != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_privateKey, privateKey);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_privateKey);
				}
				// Keeps the managed arrays from being collected before the native call and the
				// copy-back have finished with them.
				GC.KeepAlive (encryptedData);
				GC.KeepAlive (recipientId);
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// Delegate for Java calls to the four-array decryptWithKey overload, cached the same way
		/// as the three-array one.
		/// </summary>
		static Delegate cb_decryptWithKey_arrayBarrayBarrayBarrayB;
		static Delegate GetDecryptWithKey_arrayBarrayBarrayBarrayBHandler ()
		{
			if (cb_decryptWithKey_arrayBarrayBarrayBarrayB == null)
				cb_decryptWithKey_arrayBarrayBarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_DecryptWithKey_arrayBarrayBarrayBarrayB);
			return cb_decryptWithKey_arrayBarrayBarrayBarrayB;
		}

		/// <summary>
		/// Same flow as the three-array callback, with privateKeyPassword converted and copied back
		/// as a fourth array.
		/// </summary>
		static IntPtr n_DecryptWithKey_arrayBarrayBarrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptedData, IntPtr native_recipientId, IntPtr native_privateKey, IntPtr native_privateKeyPassword)
		{
			global::Com.Galvivo.Crypto.TelrorenCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] encryptedData = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_encryptedData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] recipientId = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_recipientId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] privateKey = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_privateKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] privateKeyPassword = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_privateKeyPassword, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = global::Android.Runtime.JNIEnv.NewArray (__this.DecryptWithKey (encryptedData, recipientId, privateKey, privateKeyPassword));
			if (encryptedData != null)
				global::Android.Runtime.JNIEnv.CopyArray (encryptedData, native_encryptedData);
			if (recipientId != null)
				global::Android.Runtime.JNIEnv.CopyArray (recipientId, native_recipientId);
			if (privateKey != null)
				global::Android.Runtime.JNIEnv.CopyArray (privateKey, native_privateKey);
			if (privateKeyPassword != null)
				global::Android.Runtime.JNIEnv.CopyArray (privateKeyPassword, native_privateKeyPassword);
			return __ret;
		}

		/// <summary>
		/// Like the three-array DecryptWithKey, but the Java method also receives
		/// privateKeyPassword as a fourth byte array.
		/// </summary>
		[global::Android.Runtime.Register ("decryptWithKey", "([B[B[B[B)[B", "GetDecryptWithKey_arrayBarrayBarrayBarrayBHandler")]
		public virtual unsafe byte[] DecryptWithKey (byte[] encryptedData, byte[] recipientId, byte[] privateKey, byte[] privateKeyPassword)
		{
			IntPtr native_encryptedData = global::Android.Runtime.JNIEnv.NewArray (encryptedData);
			IntPtr native_recipientId = global::Android.Runtime.JNIEnv.NewArray (recipientId);
			IntPtr native_privateKey = global::Android.Runtime.JNIEnv.NewArray (privateKey);
			// Like the other arguments, the password is copied into a Java array here and copied
			// back into the caller's array in the finally block.
			IntPtr native_privateKeyPassword = global::Android.Runtime.JNIEnv.NewArray (privateKeyPassword);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_encryptedData);
				__args [1] = new JniArgumentValue (native_recipientId);
				__args [2] = new JniArgumentValue (native_privateKey);
				__args [3] = new JniArgumentValue (native_privateKeyPassword);
				// The signature has four [B parameters; the argument slots must stay in this order
				// to match it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("decryptWithKey.([B[B[B[B)[B", this, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (encryptedData != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_encryptedData, encryptedData);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_encryptedData);
				}
				if (recipientId != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_recipientId, recipientId);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_recipientId);
				}
				if (privateKey != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_privateKey, privateKey);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_privateKey);
				}
				if (privateKeyPassword != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_privateKeyPassword, privateKeyPassword);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_privateKeyPassword);
				}
				GC.KeepAlive (encryptedData);
				GC.KeepAlive (recipientId);
				GC.KeepAlive (privateKey);
				GC.KeepAlive (privateKeyPassword);
			}
		}

		/// <summary>
		/// Delegate for Java calls to decryptWithPassword; it is built on first use and reused
		/// after that.
		/// </summary>
		static Delegate cb_decryptWithPassword_arrayBarrayB;
		static Delegate GetDecryptWithPassword_arrayBarrayBHandler ()
		{
			if (cb_decryptWithPassword_arrayBarrayB == null)
				cb_decryptWithPassword_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_DecryptWithPassword_arrayBarrayB);
			return cb_decryptWithPassword_arrayBarrayB;
		}

		/// <summary>
		/// Converts the encrypted data and password from Java arrays, calls the virtual
		/// DecryptWithPassword, and copies both arrays back before returning the new Java result
		/// array.
		/// </summary>
		static IntPtr n_DecryptWithPassword_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptedData, IntPtr native_pwd)
		{
			global::Com.Galvivo.Crypto.TelrorenCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] encryptedData = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_encryptedData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] pwd = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_pwd, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = global::Android.Runtime.JNIEnv.NewArray (__this.DecryptWithPassword (encryptedData, pwd));
			if (encryptedData != null)
				global::Android.Runtime.JNIEnv.CopyArray (encryptedData, native_encryptedData);
			if (pwd != null)
				global::Android.Runtime.JNIEnv.CopyArray (pwd, native_pwd);
			return __ret;
		}

		/// <summary>
		/// Returns the bytes produced by the Java decryptWithPassword for the given encrypted data
		/// and password bytes.
		/// </summary>
		[global::Android.Runtime.Register ("decryptWithPassword", "([B[B)[B", "GetDecryptWithPassword_arrayBarrayBHandler")]
		public virtual unsafe byte[] DecryptWithPassword (byte[] encryptedData, byte[] pwd)
		{
			IntPtr native_encryptedData = global::Android.Runtime.JNIEnv.NewArray (encryptedData);
			IntPtr native_pwd = global::Android.Runtime.JNIEnv.NewArray (pwd);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_encryptedData);
				__args [1] = new JniArgumentValue (native_pwd);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("decryptWithPassword.([B[B)[B", this, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (encryptedData != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_encryptedData, encryptedData);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_encryptedData);
				}
				// A null password gets no copy-back and no reference deletion, matching the null
				// check on encryptedData.
				if (pwd != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_pwd, pwd);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pwd);
				}
				GC.KeepAlive (encryptedData);
				GC.KeepAlive (pwd);
			}
		}

		/// <summary>
		/// Delegate for Java calls to the one-argument encrypt overload, cached after its first
		/// creation.
		/// </summary>
		static Delegate cb_encrypt_arrayB;
		static Delegate GetEncrypt_arrayBHandler ()
		{
			if (cb_encrypt_arrayB == null)
				cb_encrypt_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Encrypt_arrayB);
			return cb_encrypt_arrayB;
		}

		/// <summary>
		/// Converts the single data array, dispatches to the virtual Encrypt, and copies any change
		/// to data back into the Java array.
		/// </summary>
		static IntPtr n_Encrypt_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Galvivo.Crypto.TelrorenCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] data = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = global::Android.Runtime.JNIEnv.NewArray (__this.Encrypt (data));
			if (data != null)
				global::Android.Runtime.JNIEnv.CopyArray (data, native_data);
			return __ret;
		}

		/// <summary>
		/// Returns the bytes produced by the Java encrypt for the given data.
		/// </summary>
		[global::Android.Runtime.Register ("encrypt", "([B)[B", "GetEncrypt_arrayBHandler")]
		public virtual unsafe byte[] Encrypt (byte[] data)
		{
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				// Signature "([B)[B": one byte array in, one byte array out.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encrypt.([B)[B", this, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Delegate for Java calls to the encrypt overload that also takes a boolean.
		/// </summary>
		static Delegate cb_encrypt_arrayBZ;
		static Delegate GetEncrypt_arrayBZHandler ()
		{
			if (cb_encrypt_arrayBZ == null)
				cb_encrypt_arrayBZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_L) n_Encrypt_arrayBZ);
			return cb_encrypt_arrayBZ;
		}

		/// <summary>
		/// The boolean arrives as a plain value, so it needs no conversion and no copy-back; only
		/// the data array does.
		/// </summary>
		static IntPtr n_Encrypt_arrayBZ (IntPtr jnienv, IntPtr native__this, IntPtr native_data, bool embedContentInfo)
		{
			global::Com.Galvivo.Crypto.TelrorenCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] data = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = global::Android.Runtime.JNIEnv.NewArray (__this.Encrypt (data, embedContentInfo));
			if (data != null)
				global::Android.Runtime.JNIEnv.CopyArray (data, native_data);
			return __ret;
		}

		/// <summary>
		/// Same as Encrypt(data), but embedContentInfo is also passed to the Java encrypt.
		/// </summary>
		[global::Android.Runtime.Register ("encrypt", "([BZ)[B", "GetEncrypt_arrayBZHandler")]
		public virtual unsafe byte[] Encrypt (byte[] data, bool embedContentInfo)
		{
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_data);
				// The flag is passed by value as the Z argument of "([BZ)[B"; its order after the
				// array must match the signature.
				__args [1] = new JniArgumentValue (embedContentInfo);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encrypt.([BZ)[B", this, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Calls the static Java getCPtr with this object's Java handle and returns the long it
		/// gives back.
		/// </summary>
		[global::Android.Runtime.Register ("getCPtr", "(Lcom/galvivo/crypto/TelrorenCipher;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Galvivo.Crypto.TelrorenCipher obj)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null obj is sent as a zero handle, so the Java method receives null rather
				// than an invalid reference.
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				return _members.StaticMethods.InvokeInt64Method ("getCPtr.(Lcom/galvivo/crypto/TelrorenCipher;)J", __args);
			} finally {
				// Keeps obj alive until the static call returns, so its Java handle stays valid
				// for the whole call.
				global::System.GC.KeepAlive (obj);
			}
		}

		/// <summary>
		/// Shared by every member of this class: it holds the Java class reference and resolves
		/// methods from the "name.signature" strings used above, so those strings must match the
		/// Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/TelrorenCipher", typeof (TelrorenCipher));
	}
}
