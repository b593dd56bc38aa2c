/*
 * Binds the Java ClaySDK class, which implements IClaySDK, and forwards getPublicKey and openDoor
 * to it. It also lets Java reach managed overrides of those two members. Calls from .NET build JNI
 * arguments, invoke the Java method through the shared _members table and convert the result back.
 * Calls from Java enter through the static n_ methods, which find the managed peer and call the
 * virtual C# member. Each Register attribute names a Get...Handler method, which the runtime uses
 * when a managed subclass is registered with Java.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Pelnerel.Claysdk.Internal {
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='ClaySDK']"
	[global::Android.Runtime.Register ("com/pelnerel/claysdk/internal/ClaySDK", DoNotGenerateAcw=true)]
	public class ClaySDK : global::Java.Lang.Object, global::Com.Pelnerel.Claysdk.Api.IClaySDK {
		/// <summary>
		/// Single per-class JNI lookup table for the ClaySDK Java class. The method IDs for
		/// getPublicKey and openDoor are cached in it under their "name.signature" ids on first
		/// use.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pelnerel/claysdk/internal/ClaySDK", typeof (ClaySDK));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification="Type is preserved by DynamicDependency, but ILLink can't tell between the IJavaPeerable interface and the implementing type.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding stands for.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method", Justification="Delegate targets are preserved via MarshalMemberBuilder.GetOnXXXHandler()")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification="Type is preserved by DynamicDependency, but ILLink can't tell between the IJavaPeerable interface and the implementing type.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method", Justification="Delegate targets are preserved via MarshalMemberBuilder.GetOnXXXHandler()")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java ClaySDK reference without creating a Java object. The runtime
		/// uses it when a Java instance must be surfaced in .NET, and managed subclasses chain to
		/// it.
		/// </summary>
		protected ClaySDK (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built lazily and kept in a static field, so the same delegate is reused and stays
		/// reachable while Java may call it.
		/// </summary>
		static Delegate? cb_getPublicKey;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on the PublicKey getter. The runtime
		/// calls it when registering native methods for a managed subclass, so Java calls to
		/// getPublicKey land in n_GetPublicKey.
		/// </summary>
		static Delegate GetGetPublicKeyHandler ()
		{
			if (cb_getPublicKey == null)
				cb_getPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPublicKey);
			return cb_getPublicKey;
		}

		/// <summary>
		/// Java-to-.NET entry. It finds the managed peer for the Java this without taking over the
		/// reference, reads the virtual PublicKey so an override runs, and returns the result as a
		/// new Java string reference.
		/// </summary>
		static IntPtr n_GetPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelnerel.Claysdk.Internal.ClaySDK __this = global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Claysdk.Internal.ClaySDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.PublicKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the key from Java on every access; nothing is cached on the managed side.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification="<Pending>")]
		public unsafe virtual string? PublicKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='ClaySDK']/method[@name='getPublicKey' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPublicKey", "()Ljava/lang/String;", "GetGetPublicKeyHandler")]
			get {
				const string __id = "getPublicKey.()Ljava/lang/String;";
				try {
					// Dispatches virtually when the instance is exactly ClaySDK. For a managed
					// subclass it calls the ClaySDK Java implementation non-virtually, so a base
					// call from an override does not loop back into that override.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef makes GetString delete the local reference after copying
					// the text, so repeated reads do not fill the JNI local reference table.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached for the same reason as cb_getPublicKey; the name encodes the Java parameter types
		/// of openDoor.
		/// </summary>
		static Delegate? cb_openDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_;
#pragma warning disable 0169
		static Delegate GetOpenDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_Handler ()
		{
			if (cb_openDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_ == null)
				cb_openDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OpenDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_);
			return cb_openDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_;
		}

		/// <summary>
		/// Reads both incoming references with DoNotTransfer, because JNI owns them for the
		/// duration of the call. It then forwards to the virtual OpenDoor, so a managed override
		/// receives the Java request.
		/// </summary>
		static void n_OpenDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mkey, IntPtr native__callback)
		{
			global::Com.Pelnerel.Claysdk.Internal.ClaySDK __this = global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Claysdk.Internal.ClaySDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? mkey = JNIEnv.GetString (native_mkey, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallback? _callback = global::Java.Lang.Object.GetObject<global::Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.OpenDoor (mkey, _callback);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java openDoor. The key is copied into a new Java string, while the callback
		/// is passed by its existing Java handle.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification="<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method", Justification="Delegate targets are preserved via MarshalMemberBuilder.GetOnXXXHandler()")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='ClaySDK']/method[@name='openDoor' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.pelnerel.claysdk.api.ILockDiscoveryCallback']]"
		[global::Android.Runtime.Register ("openDoor", "(Ljava/lang/String;Lcom/pelnerel/claysdk/api/ILockDiscoveryCallback;)V", "GetOpenDoor_Ljava_lang_String_Lcom_pelnerel_claysdk_api_ILockDiscoveryCallback_Handler")]
		public unsafe virtual void OpenDoor (string? mkey, global::Com.Pelnerel.Claysdk.Api.ILockDiscoveryCallback? callback)
		{
			const string __id = "openDoor.(Ljava/lang/String;Lcom/pelnerel/claysdk/api/ILockDiscoveryCallback;)V";
			// The local reference made here is released in the finally block even when the Java
			// call throws.
			IntPtr native_mkey = JNIEnv.NewString (mkey);
			try {
				// Two slots in the order of the Java signature: the key string first, the callback
				// second.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_mkey);
				// A null callback is passed on as a null Java reference rather than rejected here.
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Same dispatch rule as in PublicKey: virtual for an exact ClaySDK, non-virtual
				// for a managed subclass.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_mkey);
				// Keeps the managed callback from being collected while the Java call is in
				// progress, so the handle placed in __args stays valid.
				GC.KeepAlive (callback);
			}
		}
	}
}
