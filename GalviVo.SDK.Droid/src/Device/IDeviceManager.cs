/*
 * Binds a Java device-information interface so managed code can use it in both directions.
 * `IDeviceManagerInvoker` wraps Java objects: it validates the handle, keeps a global reference to
 * the object's concrete class, caches method IDs on first use, and converts each returned Java
 * string. The static `n_*` callbacks serve the reverse direction: when Java calls a getter on a
 * managed implementation, they read the managed property and return a new Java string. The
 * `Get...Handler` methods create these callbacks lazily, and the interface's `Register` attributes
 * find those methods by name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Device {
	/// <summary>
	/// Binds the Java interface com/galvivo/sdk/device/DeviceManager (the device's model, name and
	/// system), declared nowhere else; Java objects that have no managed peer are wrapped by
	/// IDeviceManagerInvoker.
	/// </summary>
	[Register ("com/galvivo/sdk/device/DeviceManager", "", "Com.Galvivo.Sdk.Device.IDeviceManagerInvoker")]
	public interface IDeviceManager : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// The third `Register` argument names a handler method and its type and assembly. Renaming
		/// `GetGetDeviceModelHandler` or the invoker class breaks this lookup, and the same holds
		/// for the three other properties.
		/// </summary>
		string DeviceModel {
			[Register ("getDeviceModel", "()Ljava/lang/String;", "GetGetDeviceModelHandler:Com.Galvivo.Sdk.Device.IDeviceManagerInvoker, GalviVo.SDK.Droid")] get;
		}

		string DeviceName {
			[Register ("getDeviceName", "()Ljava/lang/String;", "GetGetDeviceNameHandler:Com.Galvivo.Sdk.Device.IDeviceManagerInvoker, GalviVo.SDK.Droid")] get;
		}

		string SystemName {
			[Register ("getSystemName", "()Ljava/lang/String;", "GetGetSystemNameHandler:Com.Galvivo.Sdk.Device.IDeviceManagerInvoker, GalviVo.SDK.Droid")] get;
		}

		string SystemVersion {
			[Register ("getSystemVersion", "()Ljava/lang/String;", "GetGetSystemVersionHandler:Com.Galvivo.Sdk.Device.IDeviceManagerInvoker, GalviVo.SDK.Droid")] get;
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.sdk.device']/interface[@name='DeviceManager']"
	[Register ("com/galvivo/sdk/device/DeviceManager", DoNotGenerateAcw=true)]
	internal class IDeviceManagerInvoker : global::Java.Lang.Object, global::Com.Galvivo.Sdk.Device.IDeviceManager {
		/// <summary>
		/// All instances share one lookup table for the interface's Java type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/device/DeviceManager", typeof (IDeviceManagerInvoker));

		/// <summary>
		/// This is the interface class, used only to check incoming handles; `class_ref` is the
		/// concrete class of each wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike the static members, this returns the per-instance concrete class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;
		/// <summary>
		/// Returns the existing managed peer for the handle if there is one; otherwise the invoker
		/// wraps the handle.
		/// </summary>
		public static IDeviceManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDeviceManager> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// The check runs inside the base constructor call, before any wrapping. A handle whose
			// object does not implement the interface raises `InvalidCastException`, which reports
			// the actual Java class name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.sdk.device.DeviceManager"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Clearing the field after deleting the global reference means a second `Dispose`
			// skips the delete. Property getters later need `class_ref` for method lookups, so
			// they should not run after disposal.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDeviceManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// `GetObjectClass` yields a local reference, which is valid only for the current
			// native frame. It is promoted to a global reference so it can be kept, and the local
			// reference is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getDeviceModel;
#pragma warning disable 0169
		static Delegate GetGetDeviceModelHandler ()
		{
			// The delegate is built once and kept in a static field. Java then reuses the same
			// native entry point for every object.
			if (cb_getDeviceModel == null)
				cb_getDeviceModel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceModel);
			return cb_getDeviceModel;
		}

		static IntPtr n_GetDeviceModel (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` is used because Java still owns `native__this`. The returned string
			// is a new local reference that passes to the Java caller.
			global::Com.Galvivo.Sdk.Device.IDeviceManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Device.IDeviceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DeviceModel);
		}
#pragma warning restore 0169

		IntPtr id_getDeviceModel;
		public unsafe string DeviceModel {
			get {
				// The method ID is resolved against the concrete class on the first call and
				// cached per instance. Later calls skip the lookup.
				if (id_getDeviceModel == IntPtr.Zero)
					id_getDeviceModel = JNIEnv.GetMethodID (class_ref, "getDeviceModel", "()Ljava/lang/String;");
				// The returned local reference is converted to a managed string and then released
				// by `GetString`.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDeviceModel), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDeviceName;
#pragma warning disable 0169
		static Delegate GetGetDeviceNameHandler ()
		{
			if (cb_getDeviceName == null)
				cb_getDeviceName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceName);
			return cb_getDeviceName;
		}

		static IntPtr n_GetDeviceName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Device.IDeviceManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Device.IDeviceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DeviceName);
		}
#pragma warning restore 0169

		IntPtr id_getDeviceName;
		public unsafe string DeviceName {
			get {
				if (id_getDeviceName == IntPtr.Zero)
					id_getDeviceName = JNIEnv.GetMethodID (class_ref, "getDeviceName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDeviceName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSystemName;
#pragma warning disable 0169
		static Delegate GetGetSystemNameHandler ()
		{
			if (cb_getSystemName == null)
				cb_getSystemName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSystemName);
			return cb_getSystemName;
		}

		static IntPtr n_GetSystemName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Device.IDeviceManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Device.IDeviceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SystemName);
		}
#pragma warning restore 0169

		IntPtr id_getSystemName;
		public unsafe string SystemName {
			get {
				if (id_getSystemName == IntPtr.Zero)
					id_getSystemName = JNIEnv.GetMethodID (class_ref, "getSystemName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSystemName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSystemVersion;
#pragma warning disable 0169
		static Delegate GetGetSystemVersionHandler ()
		{
			if (cb_getSystemVersion == null)
				cb_getSystemVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSystemVersion);
			return cb_getSystemVersion;
		}

		static IntPtr n_GetSystemVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Device.IDeviceManager __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Device.IDeviceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SystemVersion);
		}
#pragma warning restore 0169

		IntPtr id_getSystemVersion;
		public unsafe string SystemVersion {
			get {
				if (id_getSystemVersion == IntPtr.Zero)
					id_getSystemVersion = JNIEnv.GetMethodID (class_ref, "getSystemVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSystemVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
