/*
 * Exposes a Java lock-opening SDK interface, its discovery callback interface and its error-code
 * enum to managed code through JNI. Each invoker wraps one Java object. It keeps a global
 * reference to that object's runtime class, looks up each Java method ID the first time it is
 * used, packs the arguments into a stack array and makes the call. The static n_ handlers run the
 * other way: Java calls them, they find the managed implementation behind the Java handle, and
 * they forward the call to it. OpenDoor passes a key string and an ILockDiscoveryCallback, whose
 * three methods report found, success and failure. Failure carries a ClayException, and
 * ClayErrorCode reads its constants, value and lookups straight from the Java enum class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelnerel.Claysdk.Api
{
	/// <summary>
	/// <para>Interface that is responsible for dealing with IClay related SDK operations</para>
	/// <para>A single instance of the SDK can be used to deal with multiple devices/locks.</para>
	/// <para>Considering android 12 or above, make sure bluetooth connect runtime permission is taken on app side. Attaching the code snippet below in a suitable place onCreate of activity is ideal</para>
	/// <para><para> <b > ClaySDK </b> </para><para> registerForActivityResult(permissionResultContract) {</para><para> if (it == true) {</para><para> Log.d(TAG, "Permission granted") </para><para> } else {</para><para> Log.d(TAG, "Permission denied") </para><para> }</para><para> }</para><para> fun onCreate() {...</para><para> permissionResultContract.launch()}</para><para> companion object {</para><para> val permissionResultContract = object : ActivityResultContract&lt;Void?, Boolean?>() {</para><para> @CallSuper</para><para> override fun createIntent(context: Context, input: Void?): Intent {</para><para> return Intent(Settings.ACTION_APPLICATION_DETAILS_SETTINGS)</para><para> .setData(Uri.fromParts("package", context.packageName, null))</para><para> }</para><para> override fun parseResult(resultCode: Int, result: Intent?): Boolean {</para><para> return if (resultCode == Activity.RESULT_OK) result!!.getBooleanExtra("enabled", false) else false</para><para> }</para><para> }</para><para> }</para></para><para> <a href="0beaf5dd-2114-4c6d-acf1-c2bdb9eed8fd#DocumentationUrl">Documentation</a></para></summary>
	[global::Android.Runtime.Register ("com/pelnerel/claysdk/api/IClaySDK", DoNotGenerateAcw=true)]
	internal class IClaySDKInvoker : global::Java.Lang.Object, IClaySDK {
		/// <summary>
		/// Binds the Java interface name to this invoker type; java_class_ref and ThresholdType are
		/// both read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelnerel/claysdk/api/IClaySDK", typeof (IClaySDKInvoker));

		/// <summary>
		/// Class handle of the Java interface itself, used only by Validate to test that a wrapped
		/// object implements it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the wrapped object's own runtime class, not the interface class, so
			// framework lookups resolve against the concrete Java type.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. Every method ID in this invoker
		/// is looked up against it. It is IntPtr.Zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a Java handle; transfer states whether the handle's
		/// reference is handed over to the peer or left with the caller.
		/// </summary>
		public static IClaySDK? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IClaySDK> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a wrong Java type throws
		/// InvalidCastException naming the actual class before any peer is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.pelnerel.claysdk.api.IClaySDK'.");
			return handle;
		}

		/// <summary>
		/// Releases the class global reference once; zeroing the field makes a second Dispose skip
		/// the delete instead of freeing the reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IClaySDKInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is only valid in the current JNI frame,
			// so it is promoted to a global one and the local is freed to keep the local-reference
			// table from growing.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getPublicKey entry point; null until the handler
		/// getter first runs.
		/// </summary>
		static Delegate? cb_getPublicKey;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native delegate on first request and returns the same instance afterwards, so
		/// the registration reuses one delegate per process.
		/// </summary>
		static Delegate GetGetPublicKeyHandler ()
		{
			if (cb_getPublicKey == null)
				cb_getPublicKey = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPublicKey));
			return cb_getPublicKey;
		}

		/// <summary>
		/// Entry point when Java calls getPublicKey on a managed implementation. The handle is
		/// borrowed (DoNotTransfer), and the new Java string's local reference is returned to the
		/// JNI caller.
		/// </summary>
		static IntPtr n_GetPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.IClaySDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.PublicKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance because it is resolved against this instance's class_ref;
		/// IntPtr.Zero means not yet looked up.
		/// </summary>
		IntPtr id_getPublicKey;
		/// <summary>
		/// <para>Gets publicKey</para>
		/// <para>Returns a copy of the public key used by the SDK.</para>
		/// </summary>
		/// <returns>
		/// <para>The public key</para>
		/// </returns>
		/// <java-name>
		/// getPublicKey
		/// </java-name>
		public unsafe string PublicKey {
			get {
				if (id_getPublicKey == IntPtr.Zero)
					id_getPublicKey = JNIEnv.GetMethodID (class_ref, "getPublicKey", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference; TransferLocalRef lets GetString free
				// it after copying the characters into a managed string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getPublicKey), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed openDoor entry point, built once by the getter
		/// below.
		/// </summary>
		static Delegate? cb_openDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_;
#pragma warning disable 0169
		static Delegate GetOpenDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_Handler ()
		{
			if (cb_openDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_ == null)
				cb_openDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OpenDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_));
			return cb_openDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_;
		}

		/// <summary>
		/// Converts the borrowed Java string and callback handles into managed values, then
		/// forwards them to the managed OpenDoor. A zero callback handle becomes a null callback.
		/// </summary>
		static void n_OpenDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mkey, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.IClaySDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var mkey = JNIEnv.GetString (native_mkey, JniHandleOwnership.DoNotTransfer);
			var callback = (Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallback?) global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.OpenDoor (mkey, callback);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the openDoor method ID, which has signature (String,
		/// ILockDiscoveryCallback) returning void.
		/// </summary>
		IntPtr id_openDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_;
		/// <summary>
		/// <para>open Door</para>
		/// </summary>
		/// <java-name>
		/// openDoor
		/// </java-name>
		public unsafe void OpenDoor (string? mkey, Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallback? callback)
		{
			if (id_openDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_ == IntPtr.Zero)
				id_openDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_ = JNIEnv.GetMethodID (class_ref, "openDoor", "(Ljava/lang/String;Lcom/pelnerel/claysdk/api/ILockDiscoveryCallback;)V");
			// Creates a Java string local reference for the key; it is freed after the call below
			// returns.
			var native_mkey = JNIEnv.NewString (mkey);
			// Two argument slots in Java parameter order: key first, callback second.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_mkey);
			// A null managed callback is sent as a null Java reference; otherwise the handle of
			// its Java peer is passed.
			__args [1] = new JValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_openDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_, __args);
			// Frees the string's local reference, which the Java method does not take over.
			JNIEnv.DeleteLocalRef (native_mkey);
		}

	}

	/// <summary>
	/// <para><a href="0beaf5dd-2114-4c6d-acf1-c2bdb9eed8fd#DocumentationUrl">Documentation</a></para></summary>
	[global::Android.Runtime.Register ("com/pelnerel/claysdk/api/ILockDiscoveryCallback", DoNotGenerateAcw=true)]
	internal class ILockDiscoveryCallbackInvoker : global::Java.Lang.Object, ILockDiscoveryCallback {
		/// <summary>
		/// Binds the Java callback interface name to this invoker; the members below follow the
		/// same reference and caching rules as the SDK invoker above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelnerel/claysdk/api/ILockDiscoveryCallback", typeof (ILockDiscoveryCallbackInvoker));

		/// <summary>
		/// Class handle of the callback interface, used by Validate for the instance check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped callback's runtime class; the three method IDs below are
		/// resolved against it.
		/// </summary>
		IntPtr class_ref;

		public static ILockDiscoveryCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILockDiscoveryCallback> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException with the real Java class name when the handle's object does
		/// not implement the callback interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.pelnerel.claysdk.api.ILockDiscoveryCallback'.");
			return handle;
		}

		/// <summary>
		/// Frees the class global reference and zeroes it, so repeated disposal does not delete it
		/// again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILockDiscoveryCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the class local reference to a global one so it stays valid across later
			// calls on other JNI frames.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onFailure_Lcom_pelnerel_claysdk_api_error_ClayException_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate Java uses to reach a managed onFailure.
		/// </summary>
		static Delegate GetOnFailure_Lcom_pelnerel_claysdk_api_error_ClayException_Handler ()
		{
			if (cb_onFailure_Lcom_pelnerel_claysdk_api_error_ClayException_ == null)
				cb_onFailure_Lcom_pelnerel_claysdk_api_error_ClayException_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnFailure_Lcom_pelnerel_claysdk_api_error_ClayException_));
			return cb_onFailure_Lcom_pelnerel_claysdk_api_error_ClayException_;
		}

		/// <summary>
		/// Wraps the borrowed exception handle without taking ownership; a null Java exception
		/// reaches the managed OnFailure as null.
		/// </summary>
		static void n_OnFailure_Lcom_pelnerel_claysdk_api_error_ClayException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_exception)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var exception = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.Error.ClayException> (native_exception, JniHandleOwnership.DoNotTransfer);
			__this.OnFailure (exception);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the onFailure method ID, which takes a ClayException and returns
		/// void.
		/// </summary>
		IntPtr id_onFailure_Lcom_pelnerel_claysdk_api_error_ClayException_;
		/// <summary>
		/// <para>Called when IClaySDK#openDoor(mkey) fails</para>
		/// </summary>
		/// <java-name>
		/// onFailure
		/// </java-name>
		public unsafe void OnFailure (Com.Pelnerel.Claysdk.Api.Error.ClayException? exception)
		{
			if (id_onFailure_Lcom_pelnerel_claysdk_api_error_ClayException_ == IntPtr.Zero)
				id_onFailure_Lcom_pelnerel_claysdk_api_error_ClayException_ = JNIEnv.GetMethodID (class_ref, "onFailure", "(Lcom/pelnerel/claysdk/api/error/ClayException;)V");
			JValue* __args = stackalloc JValue [1];
			// The exception is cast to Java.Lang.Throwable to get its handle, since ClayException
			// is passed as a Java throwable; null becomes a null Java reference.
			__args [0] = new JValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) exception).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFailure_Lcom_pelnerel_claysdk_api_error_ClayException_, __args);
		}

		/// <summary>
		/// Cached delegate for the argument-less onPeripheralFound entry point.
		/// </summary>
		static Delegate? cb_onPeripheralFound;
#pragma warning disable 0169
		static Delegate GetOnPeripheralFoundHandler ()
		{
			if (cb_onPeripheralFound == null)
				cb_onPeripheralFound = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_OnPeripheralFound));
			return cb_onPeripheralFound;
		}

		/// <summary>
		/// Java-to-managed entry for onPeripheralFound. It takes no arguments beyond the JNI
		/// environment and the target, so it only resolves the managed object and calls it.
		/// </summary>
		static void n_OnPeripheralFound (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPeripheralFound ();
		}
#pragma warning restore 0169

		IntPtr id_onPeripheralFound;
		/// <summary>
		/// <para>Called when IClaySDK#openDoor(mkey) is in progress and the IClay is discovered</para>
		/// </summary>
		/// <java-name>
		/// onPeripheralFound
		/// </java-name>
		public unsafe void OnPeripheralFound ()
		{
			// Looks up the ()V method ID on first use against this instance's class.
			if (id_onPeripheralFound == IntPtr.Zero)
				id_onPeripheralFound = JNIEnv.GetMethodID (class_ref, "onPeripheralFound", "()V");
			// Argument-less void call, so no argument array is built.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPeripheralFound);
		}

		/// <summary>
		/// Cached delegate for the argument-less onSuccess entry point.
		/// </summary>
		static Delegate? cb_onSuccess;
#pragma warning disable 0169
		static Delegate GetOnSuccessHandler ()
		{
			if (cb_onSuccess == null)
				cb_onSuccess = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_OnSuccess));
			return cb_onSuccess;
		}

		/// <summary>
		/// Java-to-managed entry for onSuccess; resolves the borrowed handle to the managed
		/// callback and invokes it.
		/// </summary>
		static void n_OnSuccess (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSuccess ();
		}
#pragma warning restore 0169

		IntPtr id_onSuccess;
		/// <summary>
		/// <para>Called when IClaySDK#openDoor(mkey) is in progress and the peripheral is opened</para>
		/// </summary>
		/// <java-name>
		/// onSuccess
		/// </java-name>
		public unsafe void OnSuccess ()
		{
			// Same lazy ()V lookup as onPeripheralFound, cached in its own field.
			if (id_onSuccess == IntPtr.Zero)
				id_onSuccess = JNIEnv.GetMethodID (class_ref, "onSuccess", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSuccess);
		}

	}
}

namespace Com.Pelnerel.Claysdk.Api.Error
{
	/// <summary>
	/// <para>Codes that help know the type of error that the </para>
	/// <para><para> <a href="0beaf5dd-2114-4c6d-acf1-c2bdb9eed8fd#DocumentationUrl">com.pelnerel.claysdk.api.error.ClayException</a> </para> can possibly have.</para>
	/// <para><a href="0beaf5dd-2114-4c6d-acf1-c2bdb9eed8fd#DocumentationUrl">Documentation</a></para></summary>
	[global::Android.Runtime.Register ("com/pelnerel/claysdk/api/error/ClayErrorCode", DoNotGenerateAcw=true)]
	public sealed class ClayErrorCode : global::Java.Lang.Enum {
		/// <summary>
		/// Binds the Java enum class name to this managed enum type. Static fields, static methods
		/// and getValue are all resolved through it by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelnerel/claysdk/api/error/ClayErrorCode", typeof (ClayErrorCode));

		/// <summary>
		/// Unlike the invokers, the class handle here is the shared static enum class, not a
		/// per-instance global reference.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Instances come only from wrapping existing Java enum constants returned by the
		/// properties and methods below.
		/// </summary>
		internal ClayErrorCode (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// <para>Code to get the type of error</para>
		/// </summary>
		/// <returns>
		/// <para>int value which is the code</para>
		/// </returns>
		/// <java-name>
		/// getValue
		/// </java-name>
		public unsafe int Value {
			[global::Android.Runtime.Register ("getValue", "()I", "")]
			get {
				const string __id = "getValue.()I";
				// Calls the Java getValue method through the member cache keyed by name and
				// signature and returns its int result.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// <para>Error occurred while trying to decrypt the received data</para>
		/// </summary>
		/// <java-name>
		/// DECRYPT_FAILED_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("DECRYPT_FAILED_ERROR")]
		public static Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode DecryptFailedError {
			get {
				const string __id = "DECRYPT_FAILED_ERROR.Lcom/pelnerel/claysdk/api/error/ClayErrorCode;";

				// Reads the Java static field on every access, so no managed copy is kept. The
				// returned local reference is handed to GetObject with TransferLocalRef, and the
				// non-null assertion relies on Java enum constants never being null.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// <para>config.getApiPublicKey() or IClaySDK#setApiPublicKey(apiPublicKey) is empty</para>
		/// </summary>
		/// <java-name>
		/// EMPTY_API_PUBLIC_KEY
		/// </java-name>
		[global::Android.Runtime.Register ("EMPTY_API_PUBLIC_KEY")]
		public static Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode EmptyApiPublicKey {
			get {
				const string __id = "EMPTY_API_PUBLIC_KEY.Lcom/pelnerel/claysdk/api/error/ClayErrorCode;";

				// Same static-field read as DecryptFailedError, keyed by the EMPTY_API_PUBLIC_KEY
				// field and its enum-type signature.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// <para>General error caused</para>
		/// </summary>
		/// <java-name>
		/// GENERIC_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("GENERIC_ERROR")]
		public static Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode GenericError {
			get {
				const string __id = "GENERIC_ERROR.Lcom/pelnerel/claysdk/api/error/ClayErrorCode;";

				// Static-field read keyed by GENERIC_ERROR; the local reference is released
				// through the ownership transfer to the wrapper.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// <para>config.getApiPublicKey() or IClaySDK#setApiPublicKey(apiPublicKey) is invalid</para>
		/// </summary>
		/// <java-name>
		/// INVALID_API_PUBLIC_KEY
		/// </java-name>
		[global::Android.Runtime.Register ("INVALID_API_PUBLIC_KEY")]
		public static Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode InvalidApiPublicKey {
			get {
				const string __id = "INVALID_API_PUBLIC_KEY.Lcom/pelnerel/claysdk/api/error/ClayErrorCode;";

				// Static-field read keyed by INVALID_API_PUBLIC_KEY.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// <para>Incorrect mkey (data) in base64 encoding received in the params or in the scanned QR code</para>
		/// </summary>
		/// <java-name>
		/// INVALID_BASE64_MKEY
		/// </java-name>
		[global::Android.Runtime.Register ("INVALID_BASE64_MKEY")]
		public static Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode InvalidBase64Mkey {
			get {
				const string __id = "INVALID_BASE64_MKEY.Lcom/pelnerel/claysdk/api/error/ClayErrorCode;";

				// Static-field read keyed by INVALID_BASE64_MKEY.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// <para>MKey is null or empty or invalid</para>
		/// </summary>
		/// <java-name>
		/// INVALID_MKEY_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("INVALID_MKEY_ERROR")]
		public static Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode InvalidMkeyError {
			get {
				const string __id = "INVALID_MKEY_ERROR.Lcom/pelnerel/claysdk/api/error/ClayErrorCode;";

				// Static-field read keyed by INVALID_MKEY_ERROR.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// <para>Private key in the IClaySDK is invalid</para>
		/// </summary>
		/// <java-name>
		/// INVALID_PRIVATE_KEY_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("INVALID_PRIVATE_KEY_ERROR")]
		public static Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode InvalidPrivateKeyError {
			get {
				const string __id = "INVALID_PRIVATE_KEY_ERROR.Lcom/pelnerel/claysdk/api/error/ClayErrorCode;";

				// Static-field read keyed by INVALID_PRIVATE_KEY_ERROR.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// <para>Private key in IClaySDK is null or invalid</para>
		/// </summary>
		/// <java-name>
		/// PRIVATE_KEY_IS_EMPTY_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("PRIVATE_KEY_IS_EMPTY_ERROR")]
		public static Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode PrivateKeyIsEmptyError {
			get {
				const string __id = "PRIVATE_KEY_IS_EMPTY_ERROR.Lcom/pelnerel/claysdk/api/error/ClayErrorCode;";

				// Static-field read keyed by PRIVATE_KEY_IS_EMPTY_ERROR.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// <para>Private key in the IClaySDK is null</para>
		/// </summary>
		/// <java-name>
		/// PRIVATE_KEY_IS_NULL_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("PRIVATE_KEY_IS_NULL_ERROR")]
		public static Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode PrivateKeyIsNullError {
			get {
				const string __id = "PRIVATE_KEY_IS_NULL_ERROR.Lcom/pelnerel/claysdk/api/error/ClayErrorCode;";

				// Static-field read keyed by PRIVATE_KEY_IS_NULL_ERROR.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// <para>valueOf</para>
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/pelnerel/claysdk/api/error/ClayErrorCode;", "")]
		public static unsafe Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode? ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/pelnerel/claysdk/api/error/ClayErrorCode;";
			// The name goes through a Java string local reference, which the finally block frees
			// whether the call returns or throws.
			var native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's Enum.valueOf matches the exact constant name, for example
				// "GENERIC_ERROR". A name that matches no constant makes the Java side throw
				// rather than return null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// <para>values</para>
		/// </summary>
		[global::Android.Runtime.Register ("values", "()[Lcom/pelnerel/claysdk/api/error/ClayErrorCode;", "")]
		public static unsafe Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode?[] Values ()
		{
			const string __id = "values.()[Lcom/pelnerel/claysdk/api/error/ClayErrorCode;";
			// Java's values() returns a new array of every constant each time it is called, in
			// declaration order.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Copies the Java array into a managed array of wrappers; TransferLocalRef frees the
			// array's local reference after the copy.
			return (Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode));
		}

	}
}
