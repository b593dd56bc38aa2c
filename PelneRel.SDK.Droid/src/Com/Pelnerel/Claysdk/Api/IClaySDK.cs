#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelnerel.Claysdk.Api {

	/// <java-name>
	/// com/pelnerel/claysdk/api/IClaySDK
	/// </java-name>
	[global::Android.Runtime.Register ("com/pelnerel/claysdk/api/IClaySDK", "", "Com.Pelnerel.Claysdk.Api.IClaySDKInvoker")]
	public interface IClaySDK : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// A null Java string comes back as null, not as an empty string.
		/// </summary>
		string? PublicKey {
			/// <java-name>
			/// getPublicKey
			/// </java-name>
			[global::Android.Runtime.Register ("getPublicKey", "()Ljava/lang/String;", "GetGetPublicKeyHandler:Com.Pelnerel.Claysdk.Api.IClaySDKInvoker, PelneRel.SDK.Droid")] get;
		}

		/// <java-name>
		/// openDoor
		/// </java-name>
		[global::Android.Runtime.Register ("openDoor", "(Ljava/lang/String;Lcom/pelnerel/claysdk/api/ILockDiscoveryCallback;)V", "GetOpenDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_Handler:Com.Pelnerel.Claysdk.Api.IClaySDKInvoker, PelneRel.SDK.Droid")]
		void OpenDoor (string? mkey, global::Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallback? callback);
	}

#if DUPLICATE_API_INVOKERS // a second copy of this invoker; the one in PelneRel.SDK.Droid.cs is built
	/// <summary>
	/// This invoker wraps a Java object that implements IClaySDK but has no managed class of its
	/// own. DoNotGenerateAcw stops a second Java class being generated for the interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/pelnerel/claysdk/api/IClaySDK", DoNotGenerateAcw=true)]
	internal class IClaySDKInvoker : global::Java.Lang.Object, IClaySDK {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelnerel/claysdk/api/IClaySDK", typeof (IClaySDKInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public IClaySDKInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// This returns the existing managed peer for the handle when there is one, and otherwise
		/// wraps it in this invoker. The transfer setting decides whether the handle is released.
		/// </summary>
		public static IClaySDK? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IClaySDK> (handle, transfer);
		}

		static Delegate? cb_getPublicKey;
#pragma warning disable 0169
		static Delegate GetGetPublicKeyHandler ()
		{
			if (cb_getPublicKey is null)
				cb_getPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPublicKey);
			return cb_getPublicKey;
		}

		/// <summary>
		/// Java-to-managed thunk. It returns a new local string reference, which becomes owned by
		/// the Java caller.
		/// </summary>
		static IntPtr n_GetPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.IClaySDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.PublicKey);
		}
#pragma warning restore 0169

		public string? PublicKey {
			get {
				const string __id = "getPublicKey.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local reference returned by the call is released after the string is
				// converted.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_openDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_;
#pragma warning disable 0169
		static Delegate GetOpenDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_Handler ()
		{
			if (cb_openDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_ is null)
				cb_openDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OpenDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_);
			return cb_openDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_;
		}

		/// <summary>
		/// Java-to-managed thunk for openDoor. The string and callback are converted without taking
		/// ownership, because Java still holds those references.
		/// </summary>
		static void n_OpenDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mkey, IntPtr native_callback)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.IClaySDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? mkey = JNIEnv.GetString (native_mkey, JniHandleOwnership.DoNotTransfer);
			var callback = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallback> (native_callback, JniHandleOwnership.DoNotTransfer);
			__this.OpenDoor (mkey, callback);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call. Any failure from the Java side appears as a thrown exception, not
		/// through the callback.
		/// </summary>
		public unsafe void OpenDoor (string? mkey, global::Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallback? callback)
		{
			const string __id = "openDoor.(Ljava/lang/String;Lcom/pelnerel/claysdk/api/ILockDiscoveryCallback;)V";
			// A null mkey becomes a JNI null. A non-null one creates a local reference that must
			// be deleted once the call returns.
			IntPtr native_mkey = JNIEnv.NewString (mkey);
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_mkey);
			__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// The local string reference is deleted straight after the call, because local
			// references pile up when this is called in a loop on a thread attached to Java.
			JNIEnv.DeleteLocalRef (native_mkey);
			// This keeps the callback wrapper alive across the call. Java keeps its own reference
			// for later notifications.
			GC.KeepAlive (callback);
		}

	}
#endif
}

namespace Com.Pelnerel.Claysdk.Api {

	/// <java-name>
	/// com/pelnerel/claysdk/api/ILockDiscoveryCallback
	/// </java-name>
	[global::Android.Runtime.Register ("com/pelnerel/claysdk/api/ILockDiscoveryCallback", "", "Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallbackInvoker")]
	public interface ILockDiscoveryCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <java-name>
		/// onFailure
		/// </java-name>
		[global::Android.Runtime.Register ("onFailure", "(Lcom/pelnerel/claysdk/api/error/ClayException;)V", "GetOnFailure_Lcom_pelnerel_claysdk_api_error_ClayException_Handler:Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallbackInvoker, PelneRel.SDK.Droid")]
		void OnFailure (global::Com.Pelnerel.Claysdk.Api.Error.ClayException exception);

		/// <java-name>
		/// onPeripheralFound
		/// </java-name>
		[global::Android.Runtime.Register ("onPeripheralFound", "()V", "GetOnPeripheralFoundHandler:Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallbackInvoker, PelneRel.SDK.Droid")]
		void OnPeripheralFound ();

		/// <java-name>
		/// onSuccess
		/// </java-name>
		[global::Android.Runtime.Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallbackInvoker, PelneRel.SDK.Droid")]
		void OnSuccess ();
	}

#if DUPLICATE_API_INVOKERS // a second copy of this invoker; the one in PelneRel.SDK.Droid.cs is built
	[global::Android.Runtime.Register ("com/pelnerel/claysdk/api/ILockDiscoveryCallback", DoNotGenerateAcw=true)]
	internal class ILockDiscoveryCallbackInvoker : global::Java.Lang.Object, ILockDiscoveryCallback {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelnerel/claysdk/api/ILockDiscoveryCallback", typeof (ILockDiscoveryCallbackInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public ILockDiscoveryCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static Delegate? cb_onFailure_Lcom_pelnerel_claysdk_api_error_ClayException_;
#pragma warning disable 0169
		static Delegate GetOnFailure_Lcom_pelnerel_claysdk_api_error_ClayException_Handler ()
		{
			if (cb_onFailure_Lcom_pelnerel_claysdk_api_error_ClayException_ is null)
				cb_onFailure_Lcom_pelnerel_claysdk_api_error_ClayException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFailure_Lcom_pelnerel_claysdk_api_error_ClayException_);
			return cb_onFailure_Lcom_pelnerel_claysdk_api_error_ClayException_;
		}

		static void n_OnFailure_Lcom_pelnerel_claysdk_api_error_ClayException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_exception)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The exception is assumed to be non-null. A null from Java would be passed on to
			// OnFailure without a check here.
			var exception = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.Error.ClayException> (native_exception, JniHandleOwnership.DoNotTransfer)!;
			__this.OnFailure (exception);
		}
#pragma warning restore 0169

		static Delegate? cb_onPeripheralFound;
#pragma warning disable 0169
		static Delegate GetOnPeripheralFoundHandler ()
		{
			if (cb_onPeripheralFound is null)
				cb_onPeripheralFound = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPeripheralFound);
			return cb_onPeripheralFound;
		}

		static void n_OnPeripheralFound (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPeripheralFound ();
		}
#pragma warning restore 0169

		static Delegate? cb_onSuccess;
#pragma warning disable 0169
		static Delegate GetOnSuccessHandler ()
		{
			if (cb_onSuccess is null)
				cb_onSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSuccess);
			return cb_onSuccess;
		}

		static void n_OnSuccess (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSuccess ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java call onto a Java-implemented callback. A null exception is sent as a JNI
		/// null.
		/// </summary>
		public unsafe void OnFailure (global::Com.Pelnerel.Claysdk.Api.Error.ClayException exception)
		{
			const string __id = "onFailure.(Lcom/pelnerel/claysdk/api/error/ClayException;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Object) exception).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (exception);
		}

		public unsafe void OnPeripheralFound ()
		{
			const string __id = "onPeripheralFound.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		public unsafe void OnSuccess ()
		{
			const string __id = "onSuccess.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

	}
#endif
}

namespace Com.Pelnerel.Claysdk.Internal.Keystore {

	/// <java-name>
	/// com/pelnerel/claysdk/internal/keystore/IClayKeystoreWrapper
	/// </java-name>
	[global::Android.Runtime.Register ("com/pelnerel/claysdk/internal/keystore/IClayKeystoreWrapper", "", "Com.Pelnerel.Claysdk.Internal.Keystore.IClayKeystoreWrapperInvoker")]
	public interface IClayKeystoreWrapper : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		global::Javax.Crypto.Cipher? Cipher {
			/// <java-name>
			/// getCipher
			/// </java-name>
			[global::Android.Runtime.Register ("getCipher", "()Ljavax/crypto/Cipher;", "GetGetCipherHandler:Com.Pelnerel.Claysdk.Internal.Keystore.IClayKeystoreWrapperInvoker, PelneRel.SDK.Droid")] get;
		}

		global::Java.Security.KeyStore? Keystore {
			/// <java-name>
			/// getKeystore
			/// </java-name>
			[global::Android.Runtime.Register ("getKeystore", "()Ljava/security/KeyStore;", "GetGetKeystoreHandler:Com.Pelnerel.Claysdk.Internal.Keystore.IClayKeystoreWrapperInvoker, PelneRel.SDK.Droid")] get;
		}

		/// <java-name>
		/// decrypt
		/// </java-name>
		[global::Android.Runtime.Register ("decrypt", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetDecrypt_Ljava_lang_String_Ljava_lang_String_Handler:Com.Pelnerel.Claysdk.Internal.Keystore.IClayKeystoreWrapperInvoker, PelneRel.SDK.Droid")]
		string? Decrypt (string? inputString, string? alias);

		/// <java-name>
		/// encrypt
		/// </java-name>
		[global::Android.Runtime.Register ("encrypt", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetEncrypt_Ljava_lang_String_Ljava_lang_String_Handler:Com.Pelnerel.Claysdk.Internal.Keystore.IClayKeystoreWrapperInvoker, PelneRel.SDK.Droid")]
		string? Encrypt (string? inputString, string? alias);
	}

	[global::Android.Runtime.Register ("com/pelnerel/claysdk/internal/keystore/IClayKeystoreWrapper", DoNotGenerateAcw=true)]
	internal class IClayKeystoreWrapperInvoker : global::Java.Lang.Object, IClayKeystoreWrapper {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelnerel/claysdk/internal/keystore/IClayKeystoreWrapper", typeof (IClayKeystoreWrapperInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public IClayKeystoreWrapperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public static IClayKeystoreWrapper? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IClayKeystoreWrapper> (handle, transfer);
		}

		static Delegate? cb_getCipher;
#pragma warning disable 0169
		static Delegate GetGetCipherHandler ()
		{
			if (cb_getCipher is null)
				cb_getCipher = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCipher);
			return cb_getCipher;
		}

		static IntPtr n_GetCipher (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Internal.Keystore.IClayKeystoreWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The returned local reference goes to Java, which then owns it.
			return JNIEnv.ToLocalJniHandle (__this.Cipher);
		}
#pragma warning restore 0169

		public unsafe global::Javax.Crypto.Cipher? Cipher {
			get {
				const string __id = "getCipher.()Ljavax/crypto/Cipher;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is taken over by the wrapper, or released if the
				// wrapper already exists.
				return global::Java.Lang.Object.GetObject<global::Javax.Crypto.Cipher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getKeystore;
#pragma warning disable 0169
		static Delegate GetGetKeystoreHandler ()
		{
			if (cb_getKeystore is null)
				cb_getKeystore = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKeystore);
			return cb_getKeystore;
		}

		static IntPtr n_GetKeystore (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Internal.Keystore.IClayKeystoreWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Keystore);
		}
#pragma warning restore 0169

		public unsafe global::Java.Security.KeyStore? Keystore {
			get {
				const string __id = "getKeystore.()Ljava/security/KeyStore;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Security.KeyStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_decrypt_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDecrypt_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_decrypt_Ljava_lang_String_Ljava_lang_String_ is null)
				cb_decrypt_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Decrypt_Ljava_lang_String_Ljava_lang_String_);
			return cb_decrypt_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_Decrypt_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inputString, IntPtr native_alias)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Internal.Keystore.IClayKeystoreWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? inputString = JNIEnv.GetString (native_inputString, JniHandleOwnership.DoNotTransfer);
			string? alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer);
			var __rm = __this.Decrypt (inputString, alias);
			return JNIEnv.NewString (__rm);
		}
#pragma warning restore 0169

		/// <summary>
		/// Both strings are created before the call and deleted after it returns. The result
		/// reference is released when it is converted.
		/// </summary>
		public unsafe string? Decrypt (string? inputString, string? alias)
		{
			const string __id = "decrypt.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			// A null argument is passed as a JNI null rather than as an empty string.
			IntPtr native_inputString = JNIEnv.NewString (inputString);
			IntPtr native_alias = JNIEnv.NewString (alias);
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_inputString);
			__args [1] = new JniArgumentValue (native_alias);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			JNIEnv.DeleteLocalRef (native_inputString);
			JNIEnv.DeleteLocalRef (native_alias);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_encrypt_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetEncrypt_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_encrypt_Ljava_lang_String_Ljava_lang_String_ is null)
				cb_encrypt_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Encrypt_Ljava_lang_String_Ljava_lang_String_);
			return cb_encrypt_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_Encrypt_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inputString, IntPtr native_alias)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Internal.Keystore.IClayKeystoreWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? inputString = JNIEnv.GetString (native_inputString, JniHandleOwnership.DoNotTransfer);
			string? alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer);
			var __rm = __this.Encrypt (inputString, alias);
			return JNIEnv.NewString (__rm);
		}
#pragma warning restore 0169

		public unsafe string? Encrypt (string? inputString, string? alias)
		{
			const string __id = "encrypt.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_inputString = JNIEnv.NewString (inputString);
			IntPtr native_alias = JNIEnv.NewString (alias);
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_inputString);
			__args [1] = new JniArgumentValue (native_alias);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			JNIEnv.DeleteLocalRef (native_inputString);
			JNIEnv.DeleteLocalRef (native_alias);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}

namespace Com.Pelnerel.Claysdk.Internal.Shared_preferences {

	/// <java-name>
	/// com/pelnerel/claysdk/internal/shared_preferences/ISharedPreferences
	/// </java-name>
	[global::Android.Runtime.Register ("com/pelnerel/claysdk/internal/shared_preferences/ISharedPreferences", "", "Com.Pelnerel.Claysdk.Internal.Shared_preferences.ISharedPreferencesInvoker")]
	public interface ISharedPreferences : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <java-name>
		/// getPrivateKey
		/// </java-name>
		[global::Android.Runtime.Register ("getPrivateKey", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetPrivateKey_Ljava_lang_String_Handler:Com.Pelnerel.Claysdk.Internal.Shared_preferences.ISharedPreferencesInvoker, PelneRel.SDK.Droid")]
		string? GetPrivateKey (string? installationUID);

		/// <java-name>
		/// savePrivateKey
		/// </java-name>
		[global::Android.Runtime.Register ("savePrivateKey", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSavePrivateKey_Ljava_lang_String_Ljava_lang_String_Handler:Com.Pelnerel.Claysdk.Internal.Shared_preferences.ISharedPreferencesInvoker, PelneRel.SDK.Droid")]
		void SavePrivateKey (string? privateKey, string? installationUID);
	}

	[global::Android.Runtime.Register ("com/pelnerel/claysdk/internal/shared_preferences/ISharedPreferences", DoNotGenerateAcw=true)]
	internal class ISharedPreferencesInvoker : global::Java.Lang.Object, ISharedPreferences {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelnerel/claysdk/internal/shared_preferences/ISharedPreferences", typeof (ISharedPreferencesInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public ISharedPreferencesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static Delegate? cb_getPrivateKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetPrivateKey_Ljava_lang_String_Handler ()
		{
			if (cb_getPrivateKey_Ljava_lang_String_ is null)
				cb_getPrivateKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPrivateKey_Ljava_lang_String_);
			return cb_getPrivateKey_Ljava_lang_String_;
		}

		static IntPtr n_GetPrivateKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_installationUID)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Internal.Shared_preferences.ISharedPreferences> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? installationUID = JNIEnv.GetString (native_installationUID, JniHandleOwnership.DoNotTransfer);
			var __rm = __this.GetPrivateKey (installationUID);
			return JNIEnv.NewString (__rm);
		}
#pragma warning restore 0169

		/// <summary>
		/// A null installationUID is sent as a JNI null, and a null result comes back as null.
		/// </summary>
		public unsafe string? GetPrivateKey (string? installationUID)
		{
			const string __id = "getPrivateKey.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_installationUID = JNIEnv.NewString (installationUID);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_installationUID);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			JNIEnv.DeleteLocalRef (native_installationUID);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_savePrivateKey_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSavePrivateKey_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_savePrivateKey_Ljava_lang_String_Ljava_lang_String_ is null)
				cb_savePrivateKey_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SavePrivateKey_Ljava_lang_String_Ljava_lang_String_);
			return cb_savePrivateKey_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_SavePrivateKey_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_installationUID)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Internal.Shared_preferences.ISharedPreferences> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? privateKey = JNIEnv.GetString (native_privateKey, JniHandleOwnership.DoNotTransfer);
			string? installationUID = JNIEnv.GetString (native_installationUID, JniHandleOwnership.DoNotTransfer);
			__this.SavePrivateKey (privateKey, installationUID);
		}
#pragma warning restore 0169

		/// <summary>
		/// Both local references are deleted after the call. The order of the arguments matches the
		/// Java signature: privateKey first, then installationUID.
		/// </summary>
		public unsafe void SavePrivateKey (string? privateKey, string? installationUID)
		{
			const string __id = "savePrivateKey.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_privateKey = JNIEnv.NewString (privateKey);
			IntPtr native_installationUID = JNIEnv.NewString (installationUID);
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_privateKey);
			__args [1] = new JniArgumentValue (native_installationUID);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			JNIEnv.DeleteLocalRef (native_privateKey);
			JNIEnv.DeleteLocalRef (native_installationUID);
		}

	}
}
#pragma warning restore 1591
