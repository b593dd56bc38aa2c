/*
 * Exposes the Java RequestSigner class to managed code. Constructing one creates a Java instance
 * bound to a Crypto object, and the two signing methods forward a request and a key to the Java
 * authoritySign and selfSign. Each call packs its arguments into a stack-allocated JNI argument
 * array, passing a zero handle for any null managed object. It keeps the managed arguments alive
 * until the Java call returns. The static delegate and n_ method pairs work in the other
 * direction: when Java invokes these methods on an object backed by managed code, they resolve the
 * managed peers and call the managed methods.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Client
{
	[global::Android.Runtime.Register ("com/galvivo/sdk/client/RequestSigner", DoNotGenerateAcw=true)]
	public class RequestSigner : global::Java.Lang.Object
	{
		/// <summary>
		/// Holds the Java class name and the managed type. Constructor and method calls below go
		/// through it by their name-and-signature strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/client/RequestSigner", typeof (RequestSigner));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value tells the wrapper whether it
		/// takes ownership of the reference it is given.
		/// </summary>
		protected RequestSigner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/galvivo/sdk/crypto/Crypto;)V", "")]
		public unsafe RequestSigner (global::Com.Galvivo.Sdk.Crypto.ICrypto crypto) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/galvivo/sdk/crypto/Crypto;)V";

			// A handle that is already set means the Java object exists, so creating a second Java
			// instance here would leave one without a wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((crypto == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crypto).Handle);
				// Creates the Java object with the constructor matching the descriptor in __id,
				// passing the crypto handle as its single argument.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// TransferLocalRef hands ownership of the returned local reference to this
				// wrapper. It must happen before FinishCreateInstance, which completes
				// construction on the now-bound peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only the raw handle sits in the argument array, so crypto is kept reachable
				// until the native constructor call has finished with it.
				global::System.GC.KeepAlive (crypto);
			}
		}

		static Delegate cb_authoritySign_Lcom_galvivo_sdk_client_requests_SignableRequest_Ljava_lang_String_Lcom_galvivo_sdk_crypto_PrivateKey_;
#pragma warning disable 0169
		/// <summary>
		/// Built lazily on first request and cached in the static field for every later
		/// registration lookup.
		/// </summary>
		static Delegate GetAuthoritySign_Lcom_galvivo_sdk_client_requests_SignableRequest_Ljava_lang_String_Lcom_galvivo_sdk_crypto_PrivateKey_Handler ()
		{
			if (cb_authoritySign_Lcom_galvivo_sdk_client_requests_SignableRequest_Ljava_lang_String_Lcom_galvivo_sdk_crypto_PrivateKey_ == null)
				cb_authoritySign_Lcom_galvivo_sdk_client_requests_SignableRequest_Ljava_lang_String_Lcom_galvivo_sdk_crypto_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_AuthoritySign_Lcom_galvivo_sdk_client_requests_SignableRequest_Ljava_lang_String_Lcom_galvivo_sdk_crypto_PrivateKey_);
			return cb_authoritySign_Lcom_galvivo_sdk_client_requests_SignableRequest_Ljava_lang_String_Lcom_galvivo_sdk_crypto_PrivateKey_;
		}

		/// <summary>
		/// Called from Java with three object references, none of which it takes ownership of. The
		/// Java string for the id is copied into a managed string before the managed AuthoritySign
		/// is invoked.
		/// </summary>
		static void n_AuthoritySign_Lcom_galvivo_sdk_client_requests_SignableRequest_Ljava_lang_String_Lcom_galvivo_sdk_crypto_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_appdId, IntPtr native_appKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.RequestSigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var request = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.ISignableRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			var appdId = JNIEnv.GetString (native_appdId, JniHandleOwnership.DoNotTransfer);
			var appKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (native_appKey, JniHandleOwnership.DoNotTransfer);
			__this.AuthoritySign (request, appdId, appKey);
		}
#pragma warning restore 0169

		[Register ("authoritySign", "(Lcom/galvivo/sdk/client/requests/SignableRequest;Ljava/lang/String;Lcom/galvivo/sdk/crypto/PrivateKey;)V", "GetAuthoritySign_Lcom_galvivo_sdk_client_requests_SignableRequest_Ljava_lang_String_Lcom_galvivo_sdk_crypto_PrivateKey_Handler")]
		public virtual unsafe void AuthoritySign (global::Com.Galvivo.Sdk.Client.Requests.ISignableRequest request, string appdId, global::Com.Galvivo.Sdk.Crypto.IPrivateKey appKey)
		{
			// The method name and JNI signature together identify the Java method: a
			// SignableRequest, a String and a PrivateKey, returning void.
			const string __id = "authoritySign.(Lcom/galvivo/sdk/client/requests/SignableRequest;Ljava/lang/String;Lcom/galvivo/sdk/crypto/PrivateKey;)V";
			// Creates a Java string local reference for the id. The finally block deletes it
			// whether the call succeeds or throws, so repeated calls do not pile up local
			// references.
			IntPtr native_appdId = JNIEnv.NewString (appdId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue (native_appdId);
				__args [2] = new JniArgumentValue ((appKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appKey).Handle);
				// Arguments follow the Java parameter order: request, id string, key.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appdId);
				// Request and key travel only as raw handles, so both are kept reachable until the
				// Java call has returned.
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (appKey);
			}
		}

		static Delegate cb_selfSign_Lcom_galvivo_sdk_client_requests_SignableRequest_Lcom_galvivo_sdk_crypto_PrivateKey_;
#pragma warning disable 0169
		static Delegate GetSelfSign_Lcom_galvivo_sdk_client_requests_SignableRequest_Lcom_galvivo_sdk_crypto_PrivateKey_Handler ()
		{
			if (cb_selfSign_Lcom_galvivo_sdk_client_requests_SignableRequest_Lcom_galvivo_sdk_crypto_PrivateKey_ == null)
				cb_selfSign_Lcom_galvivo_sdk_client_requests_SignableRequest_Lcom_galvivo_sdk_crypto_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SelfSign_Lcom_galvivo_sdk_client_requests_SignableRequest_Lcom_galvivo_sdk_crypto_PrivateKey_);
			return cb_selfSign_Lcom_galvivo_sdk_client_requests_SignableRequest_Lcom_galvivo_sdk_crypto_PrivateKey_;
		}

		/// <summary>
		/// The two-argument counterpart of the authoritySign callback. It resolves the request and
		/// private key without taking ownership, then calls the managed SelfSign.
		/// </summary>
		static void n_SelfSign_Lcom_galvivo_sdk_client_requests_SignableRequest_Lcom_galvivo_sdk_crypto_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_privateKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.RequestSigner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var request = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.ISignableRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			var privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer);
			__this.SelfSign (request, privateKey);
		}
#pragma warning restore 0169

		[Register ("selfSign", "(Lcom/galvivo/sdk/client/requests/SignableRequest;Lcom/galvivo/sdk/crypto/PrivateKey;)V", "GetSelfSign_Lcom_galvivo_sdk_client_requests_SignableRequest_Lcom_galvivo_sdk_crypto_PrivateKey_Handler")]
		public virtual unsafe void SelfSign (global::Com.Galvivo.Sdk.Client.Requests.ISignableRequest request, global::Com.Galvivo.Sdk.Crypto.IPrivateKey privateKey)
		{
			// The signature takes a SignableRequest and a PrivateKey and returns void. Unlike
			// AuthoritySign, no Java string is created, so the finally block has no local
			// reference to free.
			const string __id = "selfSign.(Lcom/galvivo/sdk/client/requests/SignableRequest;Lcom/galvivo/sdk/crypto/PrivateKey;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both managed arguments reachable while the native call still uses their
				// handles.
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (privateKey);
			}
		}
	}
}
