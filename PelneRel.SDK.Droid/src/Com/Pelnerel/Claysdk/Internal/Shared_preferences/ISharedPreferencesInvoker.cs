/*
 * Wraps any Java object that implements the ISharedPreferences interface, so .NET code can call
 * its getPrivateKey and savePrivateKey methods. Java can also call a managed implementation
 * through the static n_ entry points. Construction first checks that the handle is an instance of
 * the interface, then keeps a global reference to the object's concrete class. Method IDs are
 * resolved against that class on first use and cached per instance, and Dispose releases the class
 * reference.
 */
using System;
using Android.Runtime;

namespace Com.Pelnerel.Claysdk.Internal.Shared_preferences {
	/// <summary>
	/// Registered under the interface's JNI name, so the runtime picks this invoker when a Java
	/// object typed as ISharedPreferences has to be surfaced in .NET.
	/// </summary>
	[global::Android.Runtime.Register ("com/pelnerel/claysdk/internal/shared_preferences/ISharedPreferences", DoNotGenerateAcw=true)]
	internal class ISharedPreferencesInvoker : global::Java.Lang.Object, global::Com.Pelnerel.Claysdk.Internal.Shared_preferences.ISharedPreferences {
		/// <summary>
		/// Keyed to the interface class; java_class_ref reads the interface class from it for the
		/// instance-of check in Validate.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pelnerel/claysdk/internal/shared_preferences/ISharedPreferences", typeof (ISharedPreferencesInvoker));

		/// <summary>
		/// Global reference to the wrapped object's own Java class. It is owned by this instance,
		/// released in Dispose and zero afterwards.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification="Type is preserved by DynamicDependency, but ILLink can't tell between the IJavaPeerable interface and the implementing type.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the concrete class of the wrapped object rather than the interface, since the
		/// actual type is only known per instance.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method", Justification="Delegate targets are preserved via MarshalMemberBuilder.GetOnXXXHandler()")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification="Type is preserved by DynamicDependency, but ILLink can't tell between the IJavaPeerable interface and the implementing type.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method", Justification="Delegate targets are preserved via MarshalMemberBuilder.GetOnXXXHandler()")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed object the runtime maps to handle, typed as the interface; transfer
		/// says what happens to the caller's reference.
		/// </summary>
		public static global::Com.Pelnerel.Claysdk.Internal.Shared_preferences.ISharedPreferences GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Claysdk.Internal.Shared_preferences.ISharedPreferences> (handle, transfer)!;
		}

		/// <summary>
		/// Runs inside the base constructor argument. A wrong handle therefore throws
		/// InvalidCastException, naming the actual Java class, before any peer state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
				    "Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type " +
				    "'com.pelnerel.claysdk.internal.shared_preferences.ISharedPreferences'.");
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference once and zeroes it, so a second Dispose skips the
		/// delete. base.Dispose runs last to release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISharedPreferencesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference so later calls can use it, then the
			// local one is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Lazily built delegate, reused by the runtime when a managed ISharedPreferences
		/// implementation is registered with Java.
		/// </summary>
		static Delegate? cb_getPrivateKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetPrivateKey_Ljava_lang_String_Handler ()
		{
			if (cb_getPrivateKey_Ljava_lang_String_ == null)
				cb_getPrivateKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPrivateKey_Ljava_lang_String_);
			return cb_getPrivateKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-.NET entry. It borrows both references with DoNotTransfer, calls the managed
		/// GetPrivateKey and hands the result back as a new Java string.
		/// </summary>
		static IntPtr n_GetPrivateKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_installationUID)
		{
			global::Com.Pelnerel.Claysdk.Internal.Shared_preferences.ISharedPreferences __this = global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Claysdk.Internal.Shared_preferences.ISharedPreferences> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? installationUID = JNIEnv.GetString (native_installationUID, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.GetPrivateKey (installationUID));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance; zero means not yet resolved.
		/// </summary>
		IntPtr id_getPrivateKey_Ljava_lang_String_;
		public unsafe string? GetPrivateKey (string? installationUID)
		{
			// Resolved on the first call only, against the object's concrete class held in
			// class_ref rather than the interface.
			if (id_getPrivateKey_Ljava_lang_String_ == IntPtr.Zero)
				id_getPrivateKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getPrivateKey", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_installationUID = JNIEnv.NewString (installationUID);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_installationUID);
			// CallObjectMethod dispatches virtually on the Java object, so the implementing
			// class's getPrivateKey runs.
			var __rm = JNIEnv.CallObjectMethod (Handle, id_getPrivateKey_Ljava_lang_String_, __args);
			// Copies the returned text and deletes that local reference.
			string? __ret = JNIEnv.GetString (__rm, JniHandleOwnership.TransferLocalRef);
			// Released only after the call, because the argument must stay valid until
			// CallObjectMethod returns.
			JNIEnv.DeleteLocalRef (native_installationUID);
			return __ret;
		}

		static Delegate? cb_savePrivateKey_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSavePrivateKey_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_savePrivateKey_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_savePrivateKey_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SavePrivateKey_Ljava_lang_String_Ljava_lang_String_);
			return cb_savePrivateKey_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Same pattern as the getPrivateKey entry, with the two strings read in Java parameter
		/// order: privateKey, then installationUID.
		/// </summary>
		static void n_SavePrivateKey_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_installationUID)
		{
			global::Com.Pelnerel.Claysdk.Internal.Shared_preferences.ISharedPreferences __this = global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Claysdk.Internal.Shared_preferences.ISharedPreferences> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? privateKey = JNIEnv.GetString (native_privateKey, JniHandleOwnership.DoNotTransfer)!;
			string? installationUID = JNIEnv.GetString (native_installationUID, JniHandleOwnership.DoNotTransfer)!;
			__this.SavePrivateKey (privateKey, installationUID);
		}
#pragma warning restore 0169

		IntPtr id_savePrivateKey_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void SavePrivateKey (string? privateKey, string? installationUID)
		{
			if (id_savePrivateKey_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_savePrivateKey_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "savePrivateKey", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_privateKey = JNIEnv.NewString (privateKey);
			IntPtr native_installationUID = JNIEnv.NewString (installationUID);
			// Argument order follows the Java signature, privateKey first and installationUID
			// second; swapping them would pass each value in the other's role.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_privateKey);
			__args [1] = new JValue (native_installationUID);
			JNIEnv.CallVoidMethod (Handle, id_savePrivateKey_Ljava_lang_String_Ljava_lang_String_, __args);
			// Both argument references are freed only after the call has returned.
			JNIEnv.DeleteLocalRef (native_privateKey);
			JNIEnv.DeleteLocalRef (native_installationUID);
		}

	}
}
