/*
 * ClayException binds a Java exception class to managed code. The constructor builds the Java
 * object with a ClayErrorCode argument. ErrorCode reads an int by calling Java's getErrorCode, and
 * n_GetErrorCode routes Java calls back to the managed property, so an override in a managed
 * subclass supplies the value. The outer class and the nested ErrorCodes each reach every
 * constructor, method and static field through their own static _members table, keyed by Java
 * class name and JNI signature. ErrorCodes exposes Java static int fields as read-write
 * properties, and each get or set reaches the Java field, so nothing is cached on the managed
 * side.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelnerel.Claysdk.Api.Error {

	/// <java-name>
	/// com/pelnerel/claysdk/api/error/ClayException
	/// </java-name>
	[global::Android.Runtime.Register ("com/pelnerel/claysdk/api/error/ClayException", DoNotGenerateAcw=true)]
	public class ClayException : global::Java.Lang.Exception {
		/// <summary>
		/// Filled in lazily on the first request and then reused. The static field keeps the
		/// delegate reachable for as long as native code may hold a pointer to it.
		/// </summary>
		static Delegate? cb_getErrorCode;
#pragma warning disable 0169
		/// <summary>
		/// This is named in the Register attribute on ErrorCode's getter. The runtime looks it up
		/// by that name when it registers native methods for a Java-callable subclass.
		/// </summary>
		static Delegate GetGetErrorCodeHandler ()
		{
			if (cb_getErrorCode is null)
				cb_getErrorCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetErrorCode);
			return cb_getErrorCode;
		}

		/// <summary>
		/// Java calls this with its JNI environment and a local reference to the receiver. The int
		/// result needs no marshaling and is returned as is.
		/// </summary>
		static int n_GetErrorCode (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the receiver reference belongs to the Java caller's
			// frame, so this code must not release it. GetObject returns the managed peer that is
			// bound to that Java object.
			var __this = global::Java.Lang.Object.GetObject<Com.Pelnerel.Claysdk.Api.Error.ClayException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;

			// This reads the virtual property, so a managed override, if there is one, decides
			// what Java receives.
			var __ret = __this.ErrorCode;
			return __ret;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The base Java.Lang.Object code uses this table for field and method access on this
			// class.
			get { return _members; }
		}

		internal static IntPtr class_ref {
			get {
				// This is the handle of the Java class that _members resolved from the registered
				// class name.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this reports which Java class and managed type this
			// level of the binding covers. Both values come from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java ClayException handle. The transfer
		/// argument decides whether the wrapper takes ownership of that reference.
		/// </summary>
		protected ClayException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelnerel.claysdk.api.error']/class[@name='ClayException']/constructor[@name='ClayException' and count(parameter)=1 and parameter[1][@type='com.pelnerel.claysdk.api.error.ClayErrorCode']]"
		[Register (".ctor", "(Lcom/pelnerel/claysdk/api/error/ClayErrorCode;)V", "")]
		public unsafe ClayException (Com.Pelnerel.Claysdk.Api.Error.ClayErrorCode? errorCode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is non-zero here only if the peer was
			// attached to a Java object before this body ran. In that case no second Java object
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// One JNI argument slot is allocated on the stack. It lives only for the duration
				// of this constructor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null errorCode is sent as a JNI null. Otherwise the wrapper's existing handle
				// is passed, and this constructor does not create a new reference for it.
				__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				// GetType() is passed so that, for a managed subclass, the Java class registered
				// for that subclass is constructed instead of ClayException itself.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pelnerel/claysdk/api/error/ClayErrorCode;)V", GetType (), __args);
				// The new local reference is handed to this wrapper before FinishCreateInstance
				// runs. That step works on this peer and needs the handle to be set.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// The same signature and arguments are passed again so the Java constructor that
				// takes a ClayErrorCode is the one that completes the object.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pelnerel/claysdk/api/error/ClayErrorCode;)V", (global::Java.Interop.IJavaPeerable) this, __args);
			} finally {
				// This keeps the errorCode wrapper, and the handle it owns, alive while its raw
				// handle is still in __args. Because it sits in finally, it also holds when
				// creation throws.
				global::System.GC.KeepAlive (errorCode);
			}
		}

		/// <summary>
		/// Every read makes a fresh JNI call, so the value always reflects the Java object's
		/// current state.
		/// </summary>
		public virtual unsafe int ErrorCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelnerel.claysdk.api.error']/class[@name='ClayException']/method[@name='getErrorCode' and count(parameter)=0]"
			[Register ("getErrorCode", "()I", "GetGetErrorCodeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getErrorCode.()I", this, null);
			}
		}

		/// <summary>
		/// Created once per process for the Java class name and paired with typeof(ClayException).
		/// Every JNI access in this class goes through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelnerel/claysdk/api/error/ClayException", typeof (ClayException));

		/// <summary>
		/// This class represents all the possible errors that can be thrown by the library
		/// </summary>
		/// <java-name>
		/// com/pelnerel/claysdk/api/error/ClayException$ErrorCodes
		/// </java-name>
		[global::Android.Runtime.Register ("com/pelnerel/claysdk/api/error/ClayException$ErrorCodes", DoNotGenerateAcw=true)]
		public class ErrorCodes : global::Java.Lang.Object {

			/// <java-name>
			/// AUTHENTICATION_FAILED_ERROR
			/// </java-name>
			[Register ("AUTHENTICATION_FAILED_ERROR")]
			public static int AuthenticationFailedError {
				get {
					// Each read fetches the Java static field again. The ".I" suffix declares the
					// field's JNI type as int.
					return _members.StaticFields.GetInt32Value ("AUTHENTICATION_FAILED_ERROR.I");
				}
				set {
					// The write goes straight to the Java static field, so Java code and every
					// later managed read see the new value.
					_members.StaticFields.SetValue ("AUTHENTICATION_FAILED_ERROR.I", value);
				}
			}

			/// <java-name>
			/// BLUETOOTH_FEATURE_NOT_ENABLED_ERROR
			/// </java-name>
			[Register ("BLUETOOTH_FEATURE_NOT_ENABLED_ERROR")]
			public static int BluetoothFeatureNotEnabledError {
				get {
					// This follows the same pattern as AuthenticationFailedError. Only the Java
					// field name changes, and it has to match the Java class exactly.
					return _members.StaticFields.GetInt32Value ("BLUETOOTH_FEATURE_NOT_ENABLED_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("BLUETOOTH_FEATURE_NOT_ENABLED_ERROR.I", value);
				}
			}

			/// <java-name>
			/// BLUETOOTH_NOT_INITIALIZED_ERROR
			/// </java-name>
			[Register ("BLUETOOTH_NOT_INITIALIZED_ERROR")]
			public static int BluetoothNotInitializedError {
				get {
					return _members.StaticFields.GetInt32Value ("BLUETOOTH_NOT_INITIALIZED_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("BLUETOOTH_NOT_INITIALIZED_ERROR.I", value);
				}
			}

			/// <java-name>
			/// BLUETOOTH_NOT_SUPPORTED_ERROR
			/// </java-name>
			[Register ("BLUETOOTH_NOT_SUPPORTED_ERROR")]
			public static int BluetoothNotSupportedError {
				get {
					return _members.StaticFields.GetInt32Value ("BLUETOOTH_NOT_SUPPORTED_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("BLUETOOTH_NOT_SUPPORTED_ERROR.I", value);
				}
			}

			/// <java-name>
			/// BLUETOOTH_SERVICE_NOT_FOUND_ERROR
			/// </java-name>
			[Register ("BLUETOOTH_SERVICE_NOT_FOUND_ERROR")]
			public static int BluetoothServiceNotFoundError {
				get {
					return _members.StaticFields.GetInt32Value ("BLUETOOTH_SERVICE_NOT_FOUND_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("BLUETOOTH_SERVICE_NOT_FOUND_ERROR.I", value);
				}
			}

			/// <java-name>
			/// COARSE_LOCATION_NOT_ENABLED_ERROR
			/// </java-name>
			[Register ("COARSE_LOCATION_NOT_ENABLED_ERROR")]
			public static int CoarseLocationNotEnabledError {
				get {
					return _members.StaticFields.GetInt32Value ("COARSE_LOCATION_NOT_ENABLED_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("COARSE_LOCATION_NOT_ENABLED_ERROR.I", value);
				}
			}

			/// <java-name>
			/// COARSE_LOCATION_PERMISSION_DENIED_ERROR
			/// </java-name>
			[Register ("COARSE_LOCATION_PERMISSION_DENIED_ERROR")]
			public static int CoarseLocationPermissionDeniedError {
				get {
					return _members.StaticFields.GetInt32Value ("COARSE_LOCATION_PERMISSION_DENIED_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("COARSE_LOCATION_PERMISSION_DENIED_ERROR.I", value);
				}
			}

			/// <java-name>
			/// CONNECTION_GENERAL_ERROR
			/// </java-name>
			[Register ("CONNECTION_GENERAL_ERROR")]
			public static int ConnectionGeneralError {
				get {
					return _members.StaticFields.GetInt32Value ("CONNECTION_GENERAL_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("CONNECTION_GENERAL_ERROR.I", value);
				}
			}

			/// <java-name>
			/// DISCONNECTED_GATT_SERVER_ERROR
			/// </java-name>
			[Register ("DISCONNECTED_GATT_SERVER_ERROR")]
			public static int DisconnectedGattServerError {
				get {
					return _members.StaticFields.GetInt32Value ("DISCONNECTED_GATT_SERVER_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("DISCONNECTED_GATT_SERVER_ERROR.I", value);
				}
			}

			/// <java-name>
			/// HCE_FEATURE_NOT_AVAILABLE_ERROR
			/// </java-name>
			[Register ("HCE_FEATURE_NOT_AVAILABLE_ERROR")]
			public static int HceFeatureNotAvailableError {
				get {
					return _members.StaticFields.GetInt32Value ("HCE_FEATURE_NOT_AVAILABLE_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("HCE_FEATURE_NOT_AVAILABLE_ERROR.I", value);
				}
			}

			/// <java-name>
			/// INCORRECT_MOBILE_KEY_DATA_ERROR
			/// </java-name>
			[Register ("INCORRECT_MOBILE_KEY_DATA_ERROR")]
			public static int IncorrectMobileKeyDataError {
				get {
					return _members.StaticFields.GetInt32Value ("INCORRECT_MOBILE_KEY_DATA_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("INCORRECT_MOBILE_KEY_DATA_ERROR.I", value);
				}
			}

			/// <java-name>
			/// INVALID_DATA_RECEIVED_ERROR
			/// </java-name>
			[Register ("INVALID_DATA_RECEIVED_ERROR")]
			public static int InvalidDataReceivedError {
				get {
					return _members.StaticFields.GetInt32Value ("INVALID_DATA_RECEIVED_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("INVALID_DATA_RECEIVED_ERROR.I", value);
				}
			}

			/// <java-name>
			/// INVALID_PROTOCOL_VERSION_ERROR
			/// </java-name>
			[Register ("INVALID_PROTOCOL_VERSION_ERROR")]
			public static int InvalidProtocolVersionError {
				get {
					return _members.StaticFields.GetInt32Value ("INVALID_PROTOCOL_VERSION_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("INVALID_PROTOCOL_VERSION_ERROR.I", value);
				}
			}

			/// <java-name>
			/// INVALID_SERVICE_CHARACTERISTICS_ERROR
			/// </java-name>
			[Register ("INVALID_SERVICE_CHARACTERISTICS_ERROR")]
			public static int InvalidServiceCharacteristicsError {
				get {
					return _members.StaticFields.GetInt32Value ("INVALID_SERVICE_CHARACTERISTICS_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("INVALID_SERVICE_CHARACTERISTICS_ERROR.I", value);
				}
			}

			/// <java-name>
			/// NO_SERVICES_FOUND_ERROR
			/// </java-name>
			[Register ("NO_SERVICES_FOUND_ERROR")]
			public static int NoServicesFoundError {
				get {
					return _members.StaticFields.GetInt32Value ("NO_SERVICES_FOUND_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("NO_SERVICES_FOUND_ERROR.I", value);
				}
			}

			/// <java-name>
			/// OPERATION_CANCELLED_ERROR
			/// </java-name>
			[Register ("OPERATION_CANCELLED_ERROR")]
			public static int OperationCancelledError {
				get {
					return _members.StaticFields.GetInt32Value ("OPERATION_CANCELLED_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("OPERATION_CANCELLED_ERROR.I", value);
				}
			}

			/// <java-name>
			/// PROCESS_ALREADY_RUNNING_ERROR
			/// </java-name>
			[Register ("PROCESS_ALREADY_RUNNING_ERROR")]
			public static int ProcessAlreadyRunningError {
				get {
					return _members.StaticFields.GetInt32Value ("PROCESS_ALREADY_RUNNING_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("PROCESS_ALREADY_RUNNING_ERROR.I", value);
				}
			}

			/// <java-name>
			/// TIMEOUT_REACHED_ERROR
			/// </java-name>
			[Register ("TIMEOUT_REACHED_ERROR")]
			public static int TimeoutReachedError {
				get {
					return _members.StaticFields.GetInt32Value ("TIMEOUT_REACHED_ERROR.I");
				}
				set {
					_members.StaticFields.SetValue ("TIMEOUT_REACHED_ERROR.I", value);
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// This table belongs to the nested class alone and is not shared with
				// ClayException's _members.
				get { return _members; }
			}

			internal static IntPtr class_ref {
				get {
					// This is the class handle of ClayException$ErrorCodes, not of the enclosing
					// exception class.
					return _members.JniPeerType.PeerReference.Handle;
				}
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
			/// The runtime uses this to wrap an ErrorCodes object that already exists on the Java
			/// side.
			/// </summary>
			protected ErrorCodes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelnerel.claysdk.api.error']/class[@name='ClayException.ErrorCodes']/constructor[@name='ClayException.ErrorCodes' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe ErrorCodes () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// This is the same guard as in the ClayException constructor: if a handle is
				// already attached, no Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				// The no-argument constructor "()V" is used, so null is passed in place of an
				// argument array.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// This wrapper takes ownership of the new local reference before the Java
				// constructor runs in FinishCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", (global::Java.Interop.IJavaPeerable) this, null);
			}

			/// <summary>
			/// The "$" in the name is the JVM binary name of a nested class. Lookups therefore
			/// target ClayException$ErrorCodes and not ClayException.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelnerel/claysdk/api/error/ClayException$ErrorCodes", typeof (ErrorCodes));
		}
	}
}
#pragma warning restore 1591
