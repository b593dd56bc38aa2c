/*
 * Lets managed code call the validate method of a Java object that implements the CardValidator
 * interface, and lets Java calls to validate reach a managed implementation. The constructor first
 * checks that the handle implements the interface. It then keeps the object's concrete class as a
 * global reference, which Validate uses to look up the method id once and cache it. Dispose
 * releases that global reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Client
{
	[global::Android.Runtime.Register ("com/galvivo/sdk/client/CardValidator", DoNotGenerateAcw=true)]
	internal class ICardValidatorInvoker : global::Java.Lang.Object, ICardValidator {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/client/CardValidator", typeof (ICardValidatorInvoker));

		static IntPtr java_class_ref {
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
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static ICardValidator GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICardValidator> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle to an object that does not implement the
		/// interface is rejected with InvalidCastException instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.galvivo.sdk.client.CardValidator'.");
			return handle;
		}

		/// <summary>
		/// Zeroing the field after the delete makes a second Dispose call skip the release instead
		/// of deleting the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICardValidatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current native
			// frame, so it is promoted to a global reference that lasts as long as this wrapper,
			// and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_validate_Lcom_galvivo_sdk_client_model_CardModel_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the marshalling delegate on the first request and hands back the same static
		/// instance on every later request.
		/// </summary>
		static Delegate GetValidate_Lcom_galvivo_sdk_client_model_CardModel_Handler ()
		{
			if (cb_validate_Lcom_galvivo_sdk_client_model_CardModel_ == null)
				cb_validate_Lcom_galvivo_sdk_client_model_CardModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Validate_Lcom_galvivo_sdk_client_model_CardModel_);
			return cb_validate_Lcom_galvivo_sdk_client_model_CardModel_;
		}

		/// <summary>
		/// Runs when Java calls validate on a managed implementation. It resolves both handles
		/// without taking ownership of them, because the Java caller still owns them, then returns
		/// the managed result as the JNI boolean.
		/// </summary>
		static bool n_Validate_Lcom_galvivo_sdk_client_model_CardModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.ICardValidator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Model.CardModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Validate (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_validate_Lcom_galvivo_sdk_client_model_CardModel_;
		public unsafe bool Validate (global::Com.Galvivo.Sdk.Client.Model.CardModel p0)
		{
			// The id is looked up against the object's own class, using the descriptor for one
			// CardModel argument and a boolean (Z) result, and is cached per instance.
			if (id_validate_Lcom_galvivo_sdk_client_model_CardModel_ == IntPtr.Zero)
				id_validate_Lcom_galvivo_sdk_client_model_CardModel_ = JNIEnv.GetMethodID (class_ref, "validate", "(Lcom/galvivo/sdk/client/model/CardModel;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_validate_Lcom_galvivo_sdk_client_model_CardModel_, __args);
			return __rm;
		}
	}
}
