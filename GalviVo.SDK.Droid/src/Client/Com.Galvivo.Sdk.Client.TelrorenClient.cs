/*
 * Exposes a Java client class to managed code and lets managed subclasses override its methods.
 * Each public virtual method turns its managed arguments into JNI references and calls the Java
 * method of the same name through the shared _members table. It then wraps the result back into a
 * managed value and releases the references it made. In the other direction, each Register
 * attribute names a Get...Handler connector: the runtime calls it to build and cache a delegate to
 * the matching static n_ method. Java invokes that n_ method for a managed subclass's override; it
 * unwraps the JNI arguments, calls the virtual method and returns a JNI result. The two public
 * constructors create the Java instance, while the protected one wraps an instance Java already
 * holds.
 */
using Android.Runtime;
using Com.Galvivo.Sdk.Client.Model;
using Com.Galvivo.Sdk.Client.Model.Dto;
using Com.Galvivo.Sdk.Client.Requests;
using Java.Interop;
using Java.IO;
using Java.Lang;
using Java.Util;
using Org.Json;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Com.Galvivo.Sdk.Client {

	/// <summary>
	/// DoNotGenerateAcw tells the build not to emit a Java wrapper class for this type, because the
	/// named Java class already exists; managed subclasses of it still get their own generated Java
	/// class.
	/// </summary>
	[global::Android.Runtime.Register("com/galvivo/sdk/client/TelrorenClient", DoNotGenerateAcw=true)]
	public class TelrorenClient : global::Java.Lang.Object {

		/// <summary>
		/// Cached delegate for the two-string confirmIdentity callback; it stays null until the
		/// connector below is first called and is then reused for the life of the process.
		/// </summary>
		static Delegate cb_confirmIdentity_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetConfirmIdentity_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// Built on the first request only, so later lookups get back the same delegate
			// instance.
			if (cb_confirmIdentity_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_confirmIdentity_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ConfirmIdentity_Ljava_lang_String_Ljava_lang_String_);
			return cb_confirmIdentity_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java with raw JNI handles. DoNotTransfer is used for every argument because
		/// Java still owns these references for the length of the call, so the managed wrappers
		/// must not delete them.
		/// </summary>
		static IntPtr n_ConfirmIdentity_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actionId, IntPtr native_confirmationCode)
		{
			// Resolves the managed peer of the Java object, so the managed override of
			// ConfirmIdentity is what runs.
			global::Com.Galvivo.Sdk.Client.TelrorenClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string actionId = JNIEnv.GetString (native_actionId, JniHandleOwnership.DoNotTransfer);
			string confirmationCode = JNIEnv.GetString (native_confirmationCode, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new Java string, and its local reference is handed back
			// to Java as the return value.
			IntPtr __ret = JNIEnv.NewString (__this.ConfirmIdentity (actionId, confirmationCode));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same cache-and-connect pattern as above for the overload that also takes a Token;
		/// PPLLL_L means three reference arguments and a reference result.
		/// </summary>
		static Delegate cb_confirmIdentity_Ljava_lang_String_Ljava_lang_String_Lcom_galvivo_sdk_client_model_dto_Token_;
#pragma warning disable 0169
		static Delegate GetConfirmIdentity_Ljava_lang_String_Ljava_lang_String_Lcom_galvivo_sdk_client_model_dto_Token_Handler ()
		{
			if (cb_confirmIdentity_Ljava_lang_String_Ljava_lang_String_Lcom_galvivo_sdk_client_model_dto_Token_ == null)
				cb_confirmIdentity_Ljava_lang_String_Ljava_lang_String_Lcom_galvivo_sdk_client_model_dto_Token_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_ConfirmIdentity_Ljava_lang_String_Ljava_lang_String_Lcom_galvivo_sdk_client_model_dto_Token_);
			return cb_confirmIdentity_Ljava_lang_String_Ljava_lang_String_Lcom_galvivo_sdk_client_model_dto_Token_;
		}

		static IntPtr n_ConfirmIdentity_Ljava_lang_String_Ljava_lang_String_Lcom_galvivo_sdk_client_model_dto_Token_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actionId, IntPtr native_confirmationCode, IntPtr native_confirmationToken)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string actionId = JNIEnv.GetString (native_actionId, JniHandleOwnership.DoNotTransfer);
			string confirmationCode = JNIEnv.GetString (native_confirmationCode, JniHandleOwnership.DoNotTransfer);
			// The Token handle is turned into its managed peer object, while the two strings above
			// are read into managed strings.
			global::Com.Galvivo.Sdk.Client.Model.Dto.Token confirmationToken = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Model.Dto.Token> (native_confirmationToken, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.ConfirmIdentity (actionId, confirmationCode, confirmationToken));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_getCard_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// getCard connector: PPL_L, one string reference in and one CardModel reference out.
		/// </summary>
		static Delegate GetGetCard_Ljava_lang_String_Handler ()
		{
			if (cb_getCard_Ljava_lang_String_ == null)
				cb_getCard_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCard_Ljava_lang_String_);
			return cb_getCard_Ljava_lang_String_;
		}

		static IntPtr n_GetCard_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardId)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string cardId = JNIEnv.GetString (native_cardId, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Client.Model.CardModel __ret = __this.GetCard (cardId);
			// The returned CardModel is handed to Java as a local reference to its Java object.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static Delegate cb_isIdentityValid_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// isIdentityValid returns a Java boolean, so its marshal type ends in Z and the n_ method
		/// returns bool with no handle conversion.
		/// </summary>
		static Delegate GetIsIdentityValid_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_isIdentityValid_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_isIdentityValid_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_IsIdentityValid_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_isIdentityValid_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// All three string arguments are read the same way before the managed override is called.
		/// </summary>
		static bool n_IsIdentityValid_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_identity, IntPtr native_identityType, IntPtr native_validationToken)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer);
			string identityType = JNIEnv.GetString (native_identityType, JniHandleOwnership.DoNotTransfer);
			string validationToken = JNIEnv.GetString (native_validationToken, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsIdentityValid (identity, identityType, validationToken);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_publishCard_Lcom_galvivo_sdk_client_requests_PublishCardRequest_;
#pragma warning disable 0169
		/// <summary>
		/// publishCard and publishGlobalCard both use PPL_L: one request object in, one CardModel
		/// out.
		/// </summary>
		static Delegate GetPublishCard_Lcom_galvivo_sdk_client_requests_PublishCardRequest_Handler ()
		{
			if (cb_publishCard_Lcom_galvivo_sdk_client_requests_PublishCardRequest_ == null)
				cb_publishCard_Lcom_galvivo_sdk_client_requests_PublishCardRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PublishCard_Lcom_galvivo_sdk_client_requests_PublishCardRequest_);
			return cb_publishCard_Lcom_galvivo_sdk_client_requests_PublishCardRequest_;
		}

		/// <summary>
		/// The request arrives as a Java object handle and is wrapped as its managed
		/// PublishCardRequest peer before the override sees it.
		/// </summary>
		static IntPtr n_PublishCard_Lcom_galvivo_sdk_client_requests_PublishCardRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Client.Requests.PublishCardRequest request = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.PublishCardRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Client.Model.CardModel __ret = __this.PublishCard (request);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static Delegate cb_publishGlobalCard_Lcom_galvivo_sdk_client_requests_PublishGlobalCardRequest_;
#pragma warning disable 0169
		static Delegate GetPublishGlobalCard_Lcom_galvivo_sdk_client_requests_PublishGlobalCardRequest_Handler ()
		{
			if (cb_publishGlobalCard_Lcom_galvivo_sdk_client_requests_PublishGlobalCardRequest_ == null)
				cb_publishGlobalCard_Lcom_galvivo_sdk_client_requests_PublishGlobalCardRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PublishGlobalCard_Lcom_galvivo_sdk_client_requests_PublishGlobalCardRequest_);
			return cb_publishGlobalCard_Lcom_galvivo_sdk_client_requests_PublishGlobalCardRequest_;
		}

		static IntPtr n_PublishGlobalCard_Lcom_galvivo_sdk_client_requests_PublishGlobalCardRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Client.Requests.PublishGlobalCardRequest request = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.PublishGlobalCardRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Client.Model.CardModel __ret = __this.PublishGlobalCard (request);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static Delegate cb_revokeCard_Lcom_galvivo_sdk_client_requests_RevokeCardRequest_;
#pragma warning disable 0169
		/// <summary>
		/// revokeCard returns void, hence PPL_V and no return value from the n_ method.
		/// </summary>
		static Delegate GetRevokeCard_Lcom_galvivo_sdk_client_requests_RevokeCardRequest_Handler ()
		{
			if (cb_revokeCard_Lcom_galvivo_sdk_client_requests_RevokeCardRequest_ == null)
				cb_revokeCard_Lcom_galvivo_sdk_client_requests_RevokeCardRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RevokeCard_Lcom_galvivo_sdk_client_requests_RevokeCardRequest_);
			return cb_revokeCard_Lcom_galvivo_sdk_client_requests_RevokeCardRequest_;
		}

		/// <summary>
		/// Nothing is returned to Java after the managed RevokeCard runs.
		/// </summary>
		static void n_RevokeCard_Lcom_galvivo_sdk_client_requests_RevokeCardRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Client.Requests.RevokeCardRequest request = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.RevokeCardRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			__this.RevokeCard (request);
		}
#pragma warning restore 0169

		static Delegate cb_revokeGlobalCard_Lcom_galvivo_sdk_client_requests_RevokeGlobalCardRequest_;
#pragma warning disable 0169
		/// <summary>
		/// Mirrors the revokeCard connector with its own request type and the same void marshal
		/// shape.
		/// </summary>
		static Delegate GetRevokeGlobalCard_Lcom_galvivo_sdk_client_requests_RevokeGlobalCardRequest_Handler ()
		{
			if (cb_revokeGlobalCard_Lcom_galvivo_sdk_client_requests_RevokeGlobalCardRequest_ == null)
				cb_revokeGlobalCard_Lcom_galvivo_sdk_client_requests_RevokeGlobalCardRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RevokeGlobalCard_Lcom_galvivo_sdk_client_requests_RevokeGlobalCardRequest_);
			return cb_revokeGlobalCard_Lcom_galvivo_sdk_client_requests_RevokeGlobalCardRequest_;
		}

		static void n_RevokeGlobalCard_Lcom_galvivo_sdk_client_requests_RevokeGlobalCardRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Client.Requests.RevokeGlobalCardRequest request = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.RevokeGlobalCardRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			__this.RevokeGlobalCard (request);
		}
#pragma warning restore 0169

		static Delegate cb_searchCards_Lcom_galvivo_sdk_client_model_dto_SearchCriteria_;
#pragma warning disable 0169
		/// <summary>
		/// searchCards connector: one criteria object in, one java.util.List out.
		/// </summary>
		static Delegate GetSearchCards_Lcom_galvivo_sdk_client_model_dto_SearchCriteria_Handler ()
		{
			if (cb_searchCards_Lcom_galvivo_sdk_client_model_dto_SearchCriteria_ == null)
				cb_searchCards_Lcom_galvivo_sdk_client_model_dto_SearchCriteria_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SearchCards_Lcom_galvivo_sdk_client_model_dto_SearchCriteria_);
			return cb_searchCards_Lcom_galvivo_sdk_client_model_dto_SearchCriteria_;
		}

		static IntPtr n_SearchCards_Lcom_galvivo_sdk_client_model_dto_SearchCriteria_ (IntPtr jnienv, IntPtr native__this, IntPtr native_criteria)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Sdk.Client.Model.Dto.SearchCriteria criteria = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Model.Dto.SearchCriteria> (native_criteria, JniHandleOwnership.DoNotTransfer);
			IList<global::Com.Galvivo.Sdk.Client.Model.CardModel> __ret = __this.SearchCards (criteria);
			// The managed IList returned by an override is converted into a Java list handle, so
			// Java receives a java.util.List.
			return JavaList<global::Com.Galvivo.Sdk.Client.Model.CardModel>.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static Delegate cb_setCardValidator_Lcom_galvivo_sdk_client_CardValidator_;
#pragma warning disable 0169
		/// <summary>
		/// setCardValidator connector. The Java parameter type is the CardValidator interface,
		/// which is bound on the managed side as ICardValidator.
		/// </summary>
		static Delegate GetSetCardValidator_Lcom_galvivo_sdk_client_CardValidator_Handler ()
		{
			if (cb_setCardValidator_Lcom_galvivo_sdk_client_CardValidator_ == null)
				cb_setCardValidator_Lcom_galvivo_sdk_client_CardValidator_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardValidator_Lcom_galvivo_sdk_client_CardValidator_);
			return cb_setCardValidator_Lcom_galvivo_sdk_client_CardValidator_;
		}

		static void n_SetCardValidator_Lcom_galvivo_sdk_client_CardValidator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardValidator)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject resolves the interface handle to a managed ICardValidator before the
			// override receives it.
			global::Com.Galvivo.Sdk.Client.ICardValidator cardValidator = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.ICardValidator> (native_cardValidator, JniHandleOwnership.DoNotTransfer);
			__this.SetCardValidator (cardValidator);
		}
#pragma warning restore 0169

		static Delegate cb_verifyIdentity_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// verifyIdentity has two overloads, so each cache field and connector name carries the
		/// full parameter signature to keep the two apart.
		/// </summary>
		static Delegate GetVerifyIdentity_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_verifyIdentity_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_verifyIdentity_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_VerifyIdentity_Ljava_lang_String_Ljava_lang_String_);
			return cb_verifyIdentity_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_VerifyIdentity_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_identity, IntPtr native_identityType)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer);
			string identityType = JNIEnv.GetString (native_identityType, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.VerifyIdentity (identity, identityType));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_verifyIdentity_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetVerifyIdentity_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_verifyIdentity_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_verifyIdentity_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_VerifyIdentity_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_);
			return cb_verifyIdentity_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
		}

		static IntPtr n_VerifyIdentity_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_identity, IntPtr native_identityType, IntPtr native_extraFields)
		{
			global::Com.Galvivo.Sdk.Client.TelrorenClient __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.TelrorenClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string identity = JNIEnv.GetString (native_identity, JniHandleOwnership.DoNotTransfer);
			string identityType = JNIEnv.GetString (native_identityType, JniHandleOwnership.DoNotTransfer);
			// The java.util.Map handle is wrapped as an IDictionary of strings, so the override
			// can read the extra fields with ordinary dictionary calls.
			IDictionary<string, string> extraFields = JavaDictionary<string, string>.FromJniHandle (native_extraFields, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.VerifyIdentity (identity, identityType, extraFields));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binding table for the Java class, shared by all instances. Every constructor and method
		/// call below goes through it, as does every class and type lookup in this file.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/client/TelrorenClient", typeof (TelrorenClient));

		/// <summary>
		/// Raw handle of the Java class, read from the peer type that _members resolves.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from the debugger and from code completion. The binding infrastructure reads it
		/// to look up this type's Java members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java class and managed type that dispatch is
		/// measured against. An exact TelrorenClient is called virtually, while a subclass has the
		/// Java implementation called nonvirtually.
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
		/// Used by the runtime when wrapping a Java TelrorenClient that already exists, such as the
		/// instance GetObject resolves in each n_ method. transfer says whether this wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected TelrorenClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This maps to the Java constructor that takes a TelrorenClientContext.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/galvivo/sdk/client/TelrorenClientContext;)V", "")]
		public unsafe TelrorenClient (global::Com.Galvivo.Sdk.Client.TelrorenClientContext context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, for instance when the runtime
			// is activating a peer for an object Java constructed. In that case no second Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JNI argument slot on the stack, which lives only for this constructor call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// GetType() rather than typeof(TelrorenClient) lets a managed subclass get an
				// instance of its own generated Java class instead of the base one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/sdk/client/TelrorenClientContext;)V", GetType (), __args);
				// The wrapper takes over the new local reference and binds to it before
				// FinishCreateInstance completes construction with the same signature and
				// arguments.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/sdk/client/TelrorenClientContext;)V", this, __args);
			} finally {
				// Keeps context reachable while only its raw handle is in use by the Java
				// constructor call.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Creates the Java client from an access token string instead of a context; the steps are
		/// otherwise the same as the context constructor.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe TelrorenClient (string accessToken)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The token is turned into a Java string before the try, and its local reference is
			// released in finally whatever the outcome of construction.
			IntPtr native_accessToken = JNIEnv.NewString (accessToken);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_accessToken);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_accessToken);
			}
		}
		[global::Android.Runtime.Register ("confirmIdentity", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetConfirmIdentity_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string ConfirmIdentity (string actionId, string confirmationCode)
		{
			// Each string argument gets its own local reference, and all of them are freed in
			// finally even when the Java call throws.
			IntPtr native_actionId = JNIEnv.NewString (actionId);
			IntPtr native_confirmationCode = JNIEnv.NewString (confirmationCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_actionId);
				__args [1] = new JniArgumentValue (native_confirmationCode);
				// If the runtime type is exactly TelrorenClient, this dispatches virtually. For a
				// managed subclass, it calls the Java implementation nonvirtually, so an override
				// that calls base does not loop back into itself through Java.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("confirmIdentity.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// TransferLocalRef lets GetString delete the returned reference after reading it,
				// so the result needs no further cleanup; a null Java string reads as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_actionId);
				JNIEnv.DeleteLocalRef (native_confirmationCode);
			}
		}

		[global::Android.Runtime.Register ("confirmIdentity", "(Ljava/lang/String;Ljava/lang/String;Lcom/galvivo/sdk/client/model/dto/Token;)Ljava/lang/String;", "GetConfirmIdentity_Ljava_lang_String_Ljava_lang_String_Lcom_galvivo_sdk_client_model_dto_Token_Handler")]
		public virtual unsafe string ConfirmIdentity (string actionId, string confirmationCode, global::Com.Galvivo.Sdk.Client.Model.Dto.Token confirmationToken)
		{
			IntPtr native_actionId = JNIEnv.NewString (actionId);
			IntPtr native_confirmationCode = JNIEnv.NewString (confirmationCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_actionId);
				__args [1] = new JniArgumentValue (native_confirmationCode);
				// A null Token is sent as a null Java reference; otherwise its existing handle is
				// borrowed, which is why the Token is kept alive below instead of having a
				// reference deleted.
				__args [2] = new JniArgumentValue ((confirmationToken == null) ? IntPtr.Zero : ((global::Java.Lang.Object) confirmationToken).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("confirmIdentity.(Ljava/lang/String;Ljava/lang/String;Lcom/galvivo/sdk/client/model/dto/Token;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_actionId);
				JNIEnv.DeleteLocalRef (native_confirmationCode);
				global::System.GC.KeepAlive (confirmationToken);
			}
		}

		[global::Android.Runtime.Register ("getCard", "(Ljava/lang/String;)Lcom/galvivo/sdk/client/model/CardModel;", "GetGetCard_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Galvivo.Sdk.Client.Model.CardModel GetCard (string cardId)
		{
			IntPtr native_cardId = JNIEnv.NewString (cardId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cardId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCard.(Ljava/lang/String;)Lcom/galvivo/sdk/client/model/CardModel;", this, __args);
				// GetObject takes ownership of the returned local reference and gives back the
				// managed wrapper for the CardModel; a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Model.CardModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_cardId);
			}
		}

		[global::Android.Runtime.Register ("isIdentityValid", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "GetIsIdentityValid_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool IsIdentityValid (string identity, string identityType, string validationToken)
		{
			IntPtr native_identity = JNIEnv.NewString (identity);
			IntPtr native_identityType = JNIEnv.NewString (identityType);
			IntPtr native_validationToken = JNIEnv.NewString (validationToken);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_identity);
				__args [1] = new JniArgumentValue (native_identityType);
				__args [2] = new JniArgumentValue (native_validationToken);
				// A primitive boolean comes straight back from the call, so there is no result
				// reference to convert or release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isIdentityValid.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_identity);
				JNIEnv.DeleteLocalRef (native_identityType);
				JNIEnv.DeleteLocalRef (native_validationToken);
			}
		}

		[global::Android.Runtime.Register ("publishCard", "(Lcom/galvivo/sdk/client/requests/PublishCardRequest;)Lcom/galvivo/sdk/client/model/CardModel;", "GetPublishCard_Lcom_galvivo_sdk_client_requests_PublishCardRequest_Handler")]
		public virtual unsafe global::Com.Galvivo.Sdk.Client.Model.CardModel PublishCard (global::Com.Galvivo.Sdk.Client.Requests.PublishCardRequest request)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Object arguments are passed as borrowed handles, unlike strings, which need
				// their own Java strings. Nothing here has to be deleted; request only has to stay
				// alive.
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("publishCard.(Lcom/galvivo/sdk/client/requests/PublishCardRequest;)Lcom/galvivo/sdk/client/model/CardModel;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Model.CardModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (request);
			}
		}

		[global::Android.Runtime.Register ("publishGlobalCard", "(Lcom/galvivo/sdk/client/requests/PublishGlobalCardRequest;)Lcom/galvivo/sdk/client/model/CardModel;", "GetPublishGlobalCard_Lcom_galvivo_sdk_client_requests_PublishGlobalCardRequest_Handler")]
		public virtual unsafe global::Com.Galvivo.Sdk.Client.Model.CardModel PublishGlobalCard (global::Com.Galvivo.Sdk.Client.Requests.PublishGlobalCardRequest request)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same borrowed-handle pattern as PublishCard, with the global request type and
				// method signature.
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("publishGlobalCard.(Lcom/galvivo/sdk/client/requests/PublishGlobalCardRequest;)Lcom/galvivo/sdk/client/model/CardModel;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Model.CardModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (request);
			}
		}

		[global::Android.Runtime.Register ("revokeCard", "(Lcom/galvivo/sdk/client/requests/RevokeCardRequest;)V", "GetRevokeCard_Lcom_galvivo_sdk_client_requests_RevokeCardRequest_Handler")]
		public virtual unsafe void RevokeCard (global::Com.Galvivo.Sdk.Client.Requests.RevokeCardRequest request)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				// Void call, so there is no result to convert or release.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("revokeCard.(Lcom/galvivo/sdk/client/requests/RevokeCardRequest;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (request);
			}
		}

		[global::Android.Runtime.Register ("revokeGlobalCard", "(Lcom/galvivo/sdk/client/requests/RevokeGlobalCardRequest;)V", "GetRevokeGlobalCard_Lcom_galvivo_sdk_client_requests_RevokeGlobalCardRequest_Handler")]
		public virtual unsafe void RevokeGlobalCard (global::Com.Galvivo.Sdk.Client.Requests.RevokeGlobalCardRequest request)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same shape as RevokeCard, but with the global request type.
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("revokeGlobalCard.(Lcom/galvivo/sdk/client/requests/RevokeGlobalCardRequest;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (request);
			}
		}

		[global::Android.Runtime.Register ("searchCards", "(Lcom/galvivo/sdk/client/model/dto/SearchCriteria;)Ljava/util/List;", "GetSearchCards_Lcom_galvivo_sdk_client_model_dto_SearchCriteria_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Galvivo.Sdk.Client.Model.CardModel> SearchCards (global::Com.Galvivo.Sdk.Client.Model.Dto.SearchCriteria criteria)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((criteria == null) ? IntPtr.Zero : ((global::Java.Lang.Object) criteria).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("searchCards.(Lcom/galvivo/sdk/client/model/dto/SearchCriteria;)Ljava/util/List;", this, __args);
				// FromJniHandle takes ownership of the returned list reference and presents it as
				// an IList of CardModel.
				return global::Android.Runtime.JavaList<global::Com.Galvivo.Sdk.Client.Model.CardModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (criteria);
			}
		}

		[global::Android.Runtime.Register ("setCardValidator", "(Lcom/galvivo/sdk/client/CardValidator;)V", "GetSetCardValidator_Lcom_galvivo_sdk_client_CardValidator_Handler")]
		public virtual unsafe void SetCardValidator (global::Com.Galvivo.Sdk.Client.ICardValidator cardValidator)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null validator is sent to Java as a null reference; otherwise the validator's
				// own handle is borrowed for the call.
				__args [0] = new JniArgumentValue ((cardValidator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardValidator).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCardValidator.(Lcom/galvivo/sdk/client/CardValidator;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (cardValidator);
			}
		}

		[global::Android.Runtime.Register ("verifyIdentity", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetVerifyIdentity_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string VerifyIdentity (string identity, string identityType)
		{
			IntPtr native_identity = JNIEnv.NewString (identity);
			IntPtr native_identityType = JNIEnv.NewString (identityType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_identity);
				__args [1] = new JniArgumentValue (native_identityType);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("verifyIdentity.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// The Java string result is read into a managed string, and its local reference is
				// released by the TransferLocalRef read.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_identity);
				JNIEnv.DeleteLocalRef (native_identityType);
			}
		}

		[global::Android.Runtime.Register ("verifyIdentity", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)Ljava/lang/String;", "GetVerifyIdentity_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe string VerifyIdentity (string identity, string identityType, global::System.Collections.Generic.IDictionary<string, string> extraFields)
		{
			IntPtr native_identity = JNIEnv.NewString (identity);
			IntPtr native_identityType = JNIEnv.NewString (identityType);
			// The dictionary is turned into a Java Map with its own local reference, which is
			// released in finally like the two strings.
			IntPtr native_extraFields = JavaDictionary<string, string>.ToLocalJniHandle (extraFields);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_identity);
				__args [1] = new JniArgumentValue (native_identityType);
				__args [2] = new JniArgumentValue (native_extraFields);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("verifyIdentity.(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_identity);
				JNIEnv.DeleteLocalRef (native_identityType);
				JNIEnv.DeleteLocalRef (native_extraFields);
				// Keeps the managed dictionary reachable until the Java call has returned and the
				// Map reference has been deleted.
				global::System.GC.KeepAlive (extraFields);
			}
		}

	}
}
