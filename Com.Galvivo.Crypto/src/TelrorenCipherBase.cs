/*
 * Exposes the Java class com/galvivo/crypto/TelrorenCipherBase to managed code through JNI, and
 * lets managed subclasses override its virtual methods. Calls into Java work the same way each
 * time. Arguments are packed into JniArgumentValue slots and the call goes through the shared
 * _members table. Each byte array is copied into a Java array before the call, copied back into
 * the caller's array afterwards, and its local reference is then released. Calls from Java run the
 * other way: every overridable method has a lazily cached delegate whose n_ callback wraps the
 * Java arguments as managed objects, calls the virtual method so an override runs, and writes
 * array changes back to Java. Static members call Java statics directly and have no callback path.
 */
using System;
using sys = System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/TelrorenCipherBase", DoNotGenerateAcw=true)]
	public class TelrorenCipherBase : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {


	/// <summary>
	/// Maps to the Java instance field swigCMemOwn of JNI type Z (boolean). The getter and setter
	/// go straight through _members on every access, so the managed side keeps no copy that could
	/// drift from the Java value.
	/// </summary>
	[global::Android.Runtime.Register ("swigCMemOwn")]
	protected bool SwigCMemOwn
	{
		get { return _members.InstanceFields.GetBooleanValue ("swigCMemOwn.Z", this); }
		set { _members.InstanceFields.SetValue ("swigCMemOwn.Z", this, value); }
	}

	/// <summary>
	/// The JNI handle of the Java class, the same value ThresholdClass returns. It comes from
	/// _members, so it is usable once the static field initializer has run.
	/// </summary>
	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Lets the runtime wrap a Java object that already exists. transfer says whether this wrapper
	/// takes over the given reference or leaves it with the caller, and no Java constructor runs.
	/// </summary>
	protected TelrorenCipherBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/constructor[@name='TelrorenCipherBase' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe TelrorenCipherBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle is already present when this object was given a Java peer before this body ran.
		// Creating another here would tie two Java objects to one managed instance.
		if (Handle != IntPtr.Zero)
			return;

		// Passing GetType() instead of the declared type lets a managed subclass get an instance
		// of its own Java peer class. StartCreateInstance, SetHandle and FinishCreateInstance must
		// run in this order with the same signature string, and SetHandle takes ownership of the
		// returned local reference.
		var __ret = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/constructor[@name='TelrorenCipherBase' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
	[Register (".ctor", "(JZ)V", "")]
	protected unsafe TelrorenCipherBase (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		// The two values go to Java's (JZ)V constructor: cPtr as a JNI long (J) and cMemoryOwn as
		// a boolean (Z). The stack block stays valid through both create calls.
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (cPtr);
		__args [1] = new JniArgumentValue (cMemoryOwn);
		var __ret = _members.InstanceMethods.StartCreateInstance ("(JZ)V", GetType (), __args);
		SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
	}

		/// <summary>
		/// Cached delegate for Java calls to addKeyRecipient on an object whose managed type
		/// overrides AddKeyRecipient. The Register attribute on that method names the getter below
		/// as its connector.
		/// </summary>
		static Delegate cb_addKeyRecipient_arrayBarrayB;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and reuses it afterwards. In the delegate
		/// type's name, P stands for the env and this pointers, L for each array reference and V
		/// for the void return.
		/// </summary>
		static Delegate GetAddKeyRecipient_arrayBarrayBHandler ()
		{
			if (cb_addKeyRecipient_arrayBarrayB == null)
				cb_addKeyRecipient_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddKeyRecipient_arrayBarrayB);
			return cb_addKeyRecipient_arrayBarrayB;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for native__this without taking
		/// ownership of that reference, copies both Java arrays into new managed arrays, and calls
		/// the virtual method so that an override runs.
		/// </summary>
		static void n_AddKeyRecipient_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_recipientId, IntPtr native_publicKey)
		{
			global::Com.Galvivo.Crypto.TelrorenCipherBase __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipherBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] recipientId = (byte[]) JNIEnv.GetArray (native_recipientId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] publicKey = (byte[]) JNIEnv.GetArray (native_publicKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.AddKeyRecipient (recipientId, publicKey);
			// Changes the override makes to either managed array are written back into the
			// matching Java array, so the Java caller sees them. A null array is skipped.
			if (recipientId != null)
				JNIEnv.CopyArray (recipientId, native_recipientId);
			if (publicKey != null)
				JNIEnv.CopyArray (publicKey, native_publicKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/method[@name='addKeyRecipient' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("addKeyRecipient", "([B[B)V", "GetAddKeyRecipient_arrayBarrayBHandler")]
		public virtual unsafe void AddKeyRecipient (byte[] recipientId, byte[] publicKey)
		{
			// _members uses this key to find and cache the JNI method ID. It is the Java method
			// name, a dot, and the JNI signature: here two byte arrays ([B) and a void (V) return.
			// It must match the Java declaration exactly, or the lookup fails.
			const string __id = "addKeyRecipient.([B[B)V";
			// Each managed array is copied into a new Java array, so the Java method works on
			// copies and not on the managed arrays themselves.
			IntPtr native_recipientId = JNIEnv.NewArray (recipientId);
			IntPtr native_publicKey = JNIEnv.NewArray (publicKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_recipientId);
				__args [1] = new JniArgumentValue (native_publicKey);
				// If this object is exactly TelrorenCipherBase, InvokeVirtualVoidMethod makes a
				// normal virtual Java call. For a managed subclass it calls this class's Java
				// method non-virtually, so an override that calls base does not loop back into
				// itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The finally block runs even if Java throws. Each Java copy is written back so
				// in-place changes by Java reach the caller, then its local reference is deleted
				// so repeated calls do not fill the JNI local reference table.
				if (recipientId != null) {
					JNIEnv.CopyArray (native_recipientId, recipientId);
					JNIEnv.DeleteLocalRef (native_recipientId);
				}
				if (publicKey != null) {
					JNIEnv.CopyArray (native_publicKey, publicKey);
					JNIEnv.DeleteLocalRef (native_publicKey);
				}
				// Keeps both managed arrays reachable until the copy-back has finished.
				GC.KeepAlive (recipientId);
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to addPasswordRecipient. It follows the same pattern as
		/// the key-recipient callback, with a single array.
		/// </summary>
		static Delegate cb_addPasswordRecipient_arrayB;
#pragma warning disable 0169
		static Delegate GetAddPasswordRecipient_arrayBHandler ()
		{
			if (cb_addPasswordRecipient_arrayB == null)
				cb_addPasswordRecipient_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddPasswordRecipient_arrayB);
			return cb_addPasswordRecipient_arrayB;
		}

		/// <summary>
		/// Copies the Java password array into a managed array, runs the virtual method, then
		/// copies any changes back into the Java array.
		/// </summary>
		static void n_AddPasswordRecipient_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pwd)
		{
			global::Com.Galvivo.Crypto.TelrorenCipherBase __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipherBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] pwd = (byte[]) JNIEnv.GetArray (native_pwd, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.AddPasswordRecipient (pwd);
			if (pwd != null)
				JNIEnv.CopyArray (pwd, native_pwd);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/method[@name='addPasswordRecipient' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("addPasswordRecipient", "([B)V", "GetAddPasswordRecipient_arrayBHandler")]
		public virtual unsafe void AddPasswordRecipient (byte[] pwd)
		{
			const string __id = "addPasswordRecipient.([B)V";
			// If pwd is null, the finally block skips both copy-back and release, because both are
			// guarded by the managed array not being null.
			IntPtr native_pwd = JNIEnv.NewArray (pwd);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pwd);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (pwd != null) {
					JNIEnv.CopyArray (native_pwd, pwd);
					JNIEnv.DeleteLocalRef (native_pwd);
				}
				GC.KeepAlive (pwd);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to close() on a managed subclass. Close is also this
		/// class's implementation of IAutoCloseable.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Only the environment and this come in, so there is nothing to copy back.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.TelrorenCipherBase __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipherBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// A Java exception thrown by close() surfaces as a managed exception. The finally
				// block has nothing to release because no arguments were created.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/method[@name='computeShared' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("computeShared", "([B[B)[B", "")]
		public static unsafe byte[] ComputeShared (byte[] publicKey, byte[] privateKey)
		{
			// A static call with no override path. Both arrays are copied to Java and the Java
			// static computeShared runs. The returned byte[] is copied into a new managed array,
			// and TransferLocalRef releases its local reference.
			const string __id = "computeShared.([B[B)[B";
			IntPtr native_publicKey = JNIEnv.NewArray (publicKey);
			IntPtr native_privateKey = JNIEnv.NewArray (privateKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_publicKey);
				__args [1] = new JniArgumentValue (native_privateKey);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// publicKey and privateKey are copied back and released independently, so a null
				// in one does not stop cleanup of the other.
				if (publicKey != null) {
					JNIEnv.CopyArray (native_publicKey, publicKey);
					JNIEnv.DeleteLocalRef (native_publicKey);
				}
				if (privateKey != null) {
					JNIEnv.CopyArray (native_privateKey, privateKey);
					JNIEnv.DeleteLocalRef (native_privateKey);
				}
				GC.KeepAlive (publicKey);
				GC.KeepAlive (privateKey);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/method[@name='computeShared' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]']]"
		[Register ("computeShared", "([B[B[B)[B", "")]
		public static unsafe byte[] ComputeShared (byte[] publicKey, byte[] privateKey, byte[] privateKeyPassword)
		{
			// JNI signature ([B[B[B)[B. The only difference from the two-argument overload is that
			// privateKeyPassword also goes to Java as a third byte array.
			const string __id = "computeShared.([B[B[B)[B";
			IntPtr native_publicKey = JNIEnv.NewArray (publicKey);
			IntPtr native_privateKey = JNIEnv.NewArray (privateKey);
			IntPtr native_privateKeyPassword = JNIEnv.NewArray (privateKeyPassword);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_publicKey);
				__args [1] = new JniArgumentValue (native_privateKey);
				__args [2] = new JniArgumentValue (native_privateKeyPassword);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (publicKey != null) {
					JNIEnv.CopyArray (native_publicKey, publicKey);
					JNIEnv.DeleteLocalRef (native_publicKey);
				}
				if (privateKey != null) {
					JNIEnv.CopyArray (native_privateKey, privateKey);
					JNIEnv.DeleteLocalRef (native_privateKey);
				}
				// privateKeyPassword gets the same copy-back and release as the two key arrays.
				if (privateKeyPassword != null) {
					JNIEnv.CopyArray (native_privateKeyPassword, privateKeyPassword);
					JNIEnv.DeleteLocalRef (native_privateKeyPassword);
				}
				GC.KeepAlive (publicKey);
				GC.KeepAlive (privateKey);
				GC.KeepAlive (privateKeyPassword);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to customParams() on a managed subclass. The callback
		/// returns an object reference (L).
		/// </summary>
		static Delegate cb_customParams;
#pragma warning disable 0169
		static Delegate GetCustomParamsHandler ()
		{
			if (cb_customParams == null)
				cb_customParams = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CustomParams);
			return cb_customParams;
		}

		/// <summary>
		/// The override's result is turned into a new JNI local reference, which becomes Java's
		/// return value.
		/// </summary>
		static IntPtr n_CustomParams (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.TelrorenCipherBase __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipherBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CustomParams ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/method[@name='customParams' and count(parameter)=0]"
		[Register ("customParams", "()Lcom/galvivo/crypto/TelrorenCustomParams;", "GetCustomParamsHandler")]
		public virtual unsafe global::Com.Galvivo.Crypto.TelrorenCustomParams CustomParams ()
		{
			const string __id = "customParams.()Lcom/galvivo/crypto/TelrorenCustomParams;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject reuses the managed wrapper already registered for the returned Java
				// object, or makes a new one. TransferLocalRef hands the local reference over to
				// it.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCustomParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/method[@name='defineContentInfoSize' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("defineContentInfoSize", "([B)J", "")]
		public static unsafe long DefineContentInfoSize (byte[] data)
		{
			// A static call returning a JNI long (J). data is copied to Java and back around the
			// call, as the instance methods do with their arrays.
			const string __id = "defineContentInfoSize.([B)J";
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to delete() on a managed subclass.
		/// </summary>
		static Delegate cb_delete;
#pragma warning disable 0169
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Delete);
			return cb_delete;
		}

		/// <summary>
		/// Like n_Close, it has no arguments, so it only finds the peer and calls the virtual
		/// method.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.TelrorenCipherBase __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipherBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()V", "GetDeleteHandler")]
		public virtual unsafe void Delete ()
		{
			// Takes no arguments and returns nothing, so the call is all that happens. Dispatch is
			// virtual or non-virtual as for the other instance methods.
			const string __id = "delete.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.TelrorenCipherBase']]"
		[Register ("getCPtr", "(Lcom/galvivo/crypto/TelrorenCipherBase;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Galvivo.Crypto.TelrorenCipherBase obj)
		{
			// Protected and static, so only this class and its subclasses can call Java getCPtr
			// with a TelrorenCipherBase.
			const string __id = "getCPtr.(Lcom/galvivo/crypto/TelrorenCipherBase;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null obj is passed to Java as a null reference (IntPtr.Zero) and does not
				// throw here. What comes back for it is up to the Java method.
				__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
				// Keeps obj, and so its Java handle, alive until the static call has returned.
				GC.KeepAlive (obj);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getContentInfo() on a managed subclass.
		/// </summary>
		static Delegate cb_getContentInfo;
#pragma warning disable 0169
		static Delegate GetGetContentInfoHandler ()
		{
			if (cb_getContentInfo == null)
				cb_getContentInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContentInfo);
			return cb_getContentInfo;
		}

		static IntPtr n_GetContentInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.TelrorenCipherBase __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipherBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the override's managed result into a new Java byte array. Its local
			// reference is handed back to Java as the return value.
			return JNIEnv.NewArray (__this.GetContentInfo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/method[@name='getContentInfo' and count(parameter)=0]"
		[Register ("getContentInfo", "()[B", "GetGetContentInfoHandler")]
		public virtual unsafe byte[] GetContentInfo ()
		{
			const string __id = "getContentInfo.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned Java array is copied into a managed byte[], and its local reference
				// is released after the copy.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to keyRecipientExists. The Z in the delegate type is the
		/// boolean return.
		/// </summary>
		static Delegate cb_keyRecipientExists_arrayB;
#pragma warning disable 0169
		static Delegate GetKeyRecipientExists_arrayBHandler ()
		{
			if (cb_keyRecipientExists_arrayB == null)
				cb_keyRecipientExists_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_KeyRecipientExists_arrayB);
			return cb_keyRecipientExists_arrayB;
		}

		static bool n_KeyRecipientExists_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_recipientId)
		{
			global::Com.Galvivo.Crypto.TelrorenCipherBase __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipherBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] recipientId = (byte[]) JNIEnv.GetArray (native_recipientId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is held until recipientId has been copied back into the Java array, so
			// Java sees both the answer and any change to the array.
			bool __ret = __this.KeyRecipientExists (recipientId);
			if (recipientId != null)
				JNIEnv.CopyArray (recipientId, native_recipientId);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/method[@name='keyRecipientExists' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("keyRecipientExists", "([B)Z", "GetKeyRecipientExists_arrayBHandler")]
		public virtual unsafe bool KeyRecipientExists (byte[] recipientId)
		{
			// The finally block runs before the value reaches the caller, so recipientId already
			// holds any change made by Java when the bool is received.
			const string __id = "keyRecipientExists.([B)Z";
			IntPtr native_recipientId = JNIEnv.NewArray (recipientId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_recipientId);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				if (recipientId != null) {
					JNIEnv.CopyArray (native_recipientId, recipientId);
					JNIEnv.DeleteLocalRef (native_recipientId);
				}
				GC.KeepAlive (recipientId);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to passwordRecipientExists; same shape as the
		/// key-recipient check.
		/// </summary>
		static Delegate cb_passwordRecipientExists_arrayB;
#pragma warning disable 0169
		static Delegate GetPasswordRecipientExists_arrayBHandler ()
		{
			if (cb_passwordRecipientExists_arrayB == null)
				cb_passwordRecipientExists_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_PasswordRecipientExists_arrayB);
			return cb_passwordRecipientExists_arrayB;
		}

		static bool n_PasswordRecipientExists_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
		{
			global::Com.Galvivo.Crypto.TelrorenCipherBase __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipherBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] password = (byte[]) JNIEnv.GetArray (native_password, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The copy-back comes after the override returns and before the bool goes back to
			// Java.
			bool __ret = __this.PasswordRecipientExists (password);
			if (password != null)
				JNIEnv.CopyArray (password, native_password);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/method[@name='passwordRecipientExists' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("passwordRecipientExists", "([B)Z", "GetPasswordRecipientExists_arrayBHandler")]
		public virtual unsafe bool PasswordRecipientExists (byte[] password)
		{
			// Returns Java's boolean answer. password is copied back and its local reference
			// released before the caller gets the answer.
			const string __id = "passwordRecipientExists.([B)Z";
			IntPtr native_password = JNIEnv.NewArray (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_password);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				if (password != null) {
					JNIEnv.CopyArray (native_password, password);
					JNIEnv.DeleteLocalRef (native_password);
				}
				GC.KeepAlive (password);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to removeAllRecipients() on a managed subclass.
		/// </summary>
		static Delegate cb_removeAllRecipients;
#pragma warning disable 0169
		static Delegate GetRemoveAllRecipientsHandler ()
		{
			if (cb_removeAllRecipients == null)
				cb_removeAllRecipients = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveAllRecipients);
			return cb_removeAllRecipients;
		}

		/// <summary>
		/// No arguments, so only the peer lookup and the virtual call are needed.
		/// </summary>
		static void n_RemoveAllRecipients (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.TelrorenCipherBase __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipherBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAllRecipients ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/method[@name='removeAllRecipients' and count(parameter)=0]"
		[Register ("removeAllRecipients", "()V", "GetRemoveAllRecipientsHandler")]
		public virtual unsafe void RemoveAllRecipients ()
		{
			const string __id = "removeAllRecipients.()V";
			try {
				// Nothing is marshalled. A managed subclass gets the non-virtual call to the Java
				// method, as elsewhere.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to removeKeyRecipient.
		/// </summary>
		static Delegate cb_removeKeyRecipient_arrayB;
#pragma warning disable 0169
		static Delegate GetRemoveKeyRecipient_arrayBHandler ()
		{
			if (cb_removeKeyRecipient_arrayB == null)
				cb_removeKeyRecipient_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveKeyRecipient_arrayB);
			return cb_removeKeyRecipient_arrayB;
		}

		/// <summary>
		/// Copies the Java id into a managed array for the override, then writes any changes back.
		/// </summary>
		static void n_RemoveKeyRecipient_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_recipientId)
		{
			global::Com.Galvivo.Crypto.TelrorenCipherBase __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipherBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] recipientId = (byte[]) JNIEnv.GetArray (native_recipientId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.RemoveKeyRecipient (recipientId);
			if (recipientId != null)
				JNIEnv.CopyArray (recipientId, native_recipientId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/method[@name='removeKeyRecipient' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("removeKeyRecipient", "([B)V", "GetRemoveKeyRecipient_arrayBHandler")]
		public virtual unsafe void RemoveKeyRecipient (byte[] recipientId)
		{
			const string __id = "removeKeyRecipient.([B)V";
			// recipientId is sent as a copy. The finally block writes it back and releases the
			// Java array even if Java throws.
			IntPtr native_recipientId = JNIEnv.NewArray (recipientId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_recipientId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (recipientId != null) {
					JNIEnv.CopyArray (native_recipientId, recipientId);
					JNIEnv.DeleteLocalRef (native_recipientId);
				}
				GC.KeepAlive (recipientId);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to removePasswordRecipient.
		/// </summary>
		static Delegate cb_removePasswordRecipient_arrayB;
#pragma warning disable 0169
		static Delegate GetRemovePasswordRecipient_arrayBHandler ()
		{
			if (cb_removePasswordRecipient_arrayB == null)
				cb_removePasswordRecipient_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemovePasswordRecipient_arrayB);
			return cb_removePasswordRecipient_arrayB;
		}

		/// <summary>
		/// Same pattern as n_RemoveKeyRecipient_arrayB, with the password array.
		/// </summary>
		static void n_RemovePasswordRecipient_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pwd)
		{
			global::Com.Galvivo.Crypto.TelrorenCipherBase __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipherBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] pwd = (byte[]) JNIEnv.GetArray (native_pwd, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.RemovePasswordRecipient (pwd);
			if (pwd != null)
				JNIEnv.CopyArray (pwd, native_pwd);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/method[@name='removePasswordRecipient' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("removePasswordRecipient", "([B)V", "GetRemovePasswordRecipient_arrayBHandler")]
		public virtual unsafe void RemovePasswordRecipient (byte[] pwd)
		{
			const string __id = "removePasswordRecipient.([B)V";
			// pwd is sent as a copy. If pwd is null, copy-back and release are skipped.
			IntPtr native_pwd = JNIEnv.NewArray (pwd);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pwd);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (pwd != null) {
					JNIEnv.CopyArray (native_pwd, pwd);
					JNIEnv.DeleteLocalRef (native_pwd);
				}
				GC.KeepAlive (pwd);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to setContentInfo on a managed subclass.
		/// </summary>
		static Delegate cb_setContentInfo_arrayB;
#pragma warning disable 0169
		static Delegate GetSetContentInfo_arrayBHandler ()
		{
			if (cb_setContentInfo_arrayB == null)
				cb_setContentInfo_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContentInfo_arrayB);
			return cb_setContentInfo_arrayB;
		}

		/// <summary>
		/// The override receives a managed copy of Java's array. Changes it makes are copied back
		/// afterwards.
		/// </summary>
		static void n_SetContentInfo_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_contentInfo)
		{
			global::Com.Galvivo.Crypto.TelrorenCipherBase __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenCipherBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] contentInfo = (byte[]) JNIEnv.GetArray (native_contentInfo, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetContentInfo (contentInfo);
			if (contentInfo != null)
				JNIEnv.CopyArray (contentInfo, native_contentInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenCipherBase']/method[@name='setContentInfo' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setContentInfo", "([B)V", "GetSetContentInfo_arrayBHandler")]
		public virtual unsafe void SetContentInfo (byte[] contentInfo)
		{
			const string __id = "setContentInfo.([B)V";
			// Java receives a copy of contentInfo. Later edits to the managed array do not reach
			// Java unless SetContentInfo is called again.
			IntPtr native_contentInfo = JNIEnv.NewArray (contentInfo);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_contentInfo);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (contentInfo != null) {
					JNIEnv.CopyArray (native_contentInfo, contentInfo);
					JNIEnv.DeleteLocalRef (native_contentInfo);
				}
				GC.KeepAlive (contentInfo);
			}
		}

		/// <summary>
		/// Holds the JNI class and caches method and field IDs for every member of this class. It
		/// is keyed by the Java class name and by typeof(TelrorenCipherBase), so the __id strings
		/// above are looked up against that Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/TelrorenCipherBase", typeof (TelrorenCipherBase));
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the shared _members gives Java.Lang.Object the lookups of this class
			// rather than those of a base class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports the JNI class handle of TelrorenCipherBase, the same value as class_ref, for
			// every instance including subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type registered in _members, which is TelrorenCipherBase even
			// when the instance is a subclass.
			get { return _members.ManagedPeerType; }
		}
	}
}
