/*
 * Lets .NET code use the Java card validator com/galvivo/sdk/utils/TelrorenCardValidator through
 * ICardValidator. Calls made from C# turn their arguments into JNI values and invoke the Java
 * methods by virtual dispatch. Calls made from Java reach managed overrides through the static n_
 * callbacks, whose delegates the Get…Handler methods named in the Register attributes create on
 * demand. Both directions look up the class and its methods in the one static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.sdk.utils']/class[@name='TelrorenCardValidator']"
	[global::Android.Runtime.RegisterAttribute ("com/galvivo/sdk/utils/TelrorenCardValidator", DoNotGenerateAcw = true)]
	public class TelrorenCardValidator : global::Java.Lang.Object, global::Com.Galvivo.Sdk.Client.ICardValidator {
		/// <summary>
		/// Gives the JNI class handle for the Java validator class, taken from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Used to wrap an existing Java validator; transfer decides who owns the incoming
		/// reference.
		/// </summary>
		protected TelrorenCardValidator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/utils/TelrorenCardValidator", typeof (TelrorenCardValidator));

		// Java instance constructor(s)
		[global::Android.Runtime.Register (".ctor", "(Lcom/galvivo/sdk/crypto/Crypto;)V", "")]
		public unsafe TelrorenCardValidator (global::Com.Galvivo.Sdk.Crypto.ICrypto crypto) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already-bound handle means the Java object exists, so construction is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null crypto is passed to Java as null (IntPtr.Zero). Any other value is cast
				// to Java.Lang.Object, so it must be a Java-backed instance, or the cast throws.
				__args [0] = new JniArgumentValue (crypto == null ? IntPtr.Zero : ((global::Java.Lang.Object) crypto).Handle);
				// Calls the Java constructor that takes a Crypto, adopts its local reference
				// through SetHandle, and then finishes construction using the same arguments.
				var __o = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/sdk/crypto/Crypto;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/sdk/crypto/Crypto;)V", this, __args);
			} finally {
				// Keeps crypto reachable until the JNI call returns, so its Java reference cannot
				// be released while the constructor still uses it.
				global::System.GC.KeepAlive (crypto);
			}
		}

		/// <summary>
		/// Caches the delegate that Java calls for addVerifier, so it is built once and then
		/// reused.
		/// </summary>
		static Delegate cb_addVerifier_Ljava_lang_String_arrayB;

#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on the first request, stores it in the static field, and
		/// returns the stored one afterwards.
		/// </summary>
		static Delegate GetAddVerifier_Ljava_lang_String_arrayBHandler ()
		{
			if (cb_addVerifier_Ljava_lang_String_arrayB == null)
				cb_addVerifier_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddVerifier_Ljava_lang_String_arrayB);
			return cb_addVerifier_Ljava_lang_String_arrayB;
		}

		/// <summary>
		/// Entry point when Java calls addVerifier. It wraps this object, copies the string and the
		/// byte array into managed values, and calls the virtual AddVerifier so a managed override
		/// runs. It then copies the bytes back, so any change the override made to the key reaches
		/// the Java array.
		/// </summary>
		static void n_AddVerifier_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_verifierId, IntPtr native_verifierPublicKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Utils.TelrorenCardValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string verifierId = Android.Runtime.JNIEnv.GetString (native_verifierId, JniHandleOwnership.DoNotTransfer);
			byte[] verifierPublicKey = (byte[]) Android.Runtime.JNIEnv.GetArray (native_verifierPublicKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.AddVerifier (verifierId, verifierPublicKey);
			if (verifierPublicKey != null)
				Android.Runtime.JNIEnv.CopyArray (verifierPublicKey, native_verifierPublicKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.utils']/class[@name='TelrorenCardValidator']/method[@name='addVerifier' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("addVerifier", "(Ljava/lang/String;[B)V", "GetAddVerifier_Ljava_lang_String_arrayBHandler")]
		public virtual unsafe void AddVerifier (string verifierId, byte[] verifierPublicKey)
		{
			IntPtr native_verifierId = Android.Runtime.JNIEnv.NewString (verifierId);
			// The key is copied into a new Java byte array. Changes Java makes to that copy reach
			// the caller only through the CopyArray in the finally block.
			IntPtr native_verifierPublicKey = Android.Runtime.JNIEnv.NewArray (verifierPublicKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_verifierId);
				__args [1] = new JniArgumentValue (native_verifierPublicKey);
				// Dispatches virtually on the Java side, so a Java subclass override of
				// addVerifier is the one that runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addVerifier.(Ljava/lang/String;[B)V", this, __args);
			} finally {
				// Both local references are deleted even when the call throws, so repeated calls
				// do not use up the JNI local reference table.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_verifierId);
				if (verifierPublicKey != null) {
					// Copies the Java array's contents back into verifierPublicKey, so the caller
					// sees any change Java made to the key bytes.
					Android.Runtime.JNIEnv.CopyArray (native_verifierPublicKey, verifierPublicKey);
					Android.Runtime.JNIEnv.DeleteLocalRef (native_verifierPublicKey);
				}
				// Keeps the managed array alive until the native copy and the cleanup above have
				// finished.
				global::System.GC.KeepAlive (verifierPublicKey);
			}
		}

		/// <summary>
		/// Caches the delegate that Java calls for validate.
		/// </summary>
		static Delegate cb_validate_Lcom_galvivo_sdk_client_model_CardModel_;

#pragma warning disable 0169
		static Delegate GetValidate_Lcom_galvivo_sdk_client_model_CardModel_Handler ()
		{
			if (cb_validate_Lcom_galvivo_sdk_client_model_CardModel_ == null)
				cb_validate_Lcom_galvivo_sdk_client_model_CardModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Validate_Lcom_galvivo_sdk_client_model_CardModel_);
			return cb_validate_Lcom_galvivo_sdk_client_model_CardModel_;
		}

		/// <summary>
		/// Entry point when Java calls validate. It wraps this object and the card without taking
		/// ownership of either reference, then returns the result of the managed, possibly
		/// overridden, Validate.
		/// </summary>
		static bool n_Validate_Lcom_galvivo_sdk_client_model_CardModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_card)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Utils.TelrorenCardValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var card = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Model.CardModel> (native_card, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Validate (card);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.utils']/class[@name='TelrorenCardValidator']/method[@name='validate' and count(parameter)=1 and parameter[1][@type='com.galvivo.sdk.client.model.CardModel']]"
		[global::Android.Runtime.Register ("validate", "(Lcom/galvivo/sdk/client/model/CardModel;)Z", "GetValidate_Lcom_galvivo_sdk_client_model_CardModel_Handler")]
		public virtual unsafe bool Validate (global::Com.Galvivo.Sdk.Client.Model.CardModel card)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Comparing as object tests the reference itself rather than any equality operator
				// the type defines. A null card is passed to Java as null.
				__args [0] = new JniArgumentValue ((object) card == null ? IntPtr.Zero : ((global::Java.Lang.Object) card).Handle);
				// Returns the boolean that the Java validate method produces for this card.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("validate.(Lcom/galvivo/sdk/client/model/CardModel;)Z", this, __args);
			} finally {
				// Keeps the card's wrapper alive until the Java call returns, so its handle stays
				// valid during validation.
				global::System.GC.KeepAlive (card);
			}
		}

	}
}
