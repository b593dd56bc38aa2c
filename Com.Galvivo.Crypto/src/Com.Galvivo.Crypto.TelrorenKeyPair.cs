/*
 * Exposes a Java key-pair class and its nested Type class to C# by forwarding their members
 * through JNI. Each wrapper member looks up its Java counterpart by name and signature in a shared
 * static _members table. It converts the C# arguments into JNI argument values, invokes the Java
 * member, and turns the returned reference or primitive back into a C# value. Byte arrays cross as
 * fresh Java arrays; their contents are copied back into the caller's arrays and their local
 * references are deleted when the call ends. Close, Delete, PrivateKey and PublicKey also have
 * static n_ callbacks, so Java can call into managed overrides. Type values are read from Java
 * static fields and are never constructed in C#.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']"
	[global::Android.Runtime.Register ("com/galvivo/crypto/TelrorenKeyPair", DoNotGenerateAcw=true)]
	public class TelrorenKeyPair : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable {
		/// <summary>
		/// The single lookup table for this Java class. It resolves and caches method, field and
		/// constructor IDs from the name-plus-signature strings that the members below pass in.
		/// Each string must match the Java declaration exactly, or the lookup fails at call time.
		/// The nested Type class keeps its own separate table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/TelrorenKeyPair", typeof (TelrorenKeyPair));

		/// <summary>
		/// Returns the raw JNI class reference held by _members. It is declared new because it
		/// hides a class_ref inherited from the base class, so code in this assembly that needs
		/// this Java type's class reference reads it here.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base Java.Lang.Object finds this type's lookup table through this property.
		/// Returning the same _members keeps base-class calls and the calls below on one cache. The
		/// attributes only hide the member from the debugger and from editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and which C# type
		/// this wrapper binds, so it can tell when a C# subclass sits above this binding. Both read
		/// from _members.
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
		/// The runtime uses this constructor, rather than callers, to wrap a Java object that
		/// already exists. javaReference is that object's JNI handle, and transfer says whether
		/// this wrapper takes over and frees the reference or leaves it with the caller. The
		/// factory methods below can reach it indirectly through GetObject.
		/// </summary>
		protected TelrorenKeyPair (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/constructor[@name='TelrorenKeyPair' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register (".ctor", "([B[B)V", "")]
		public unsafe TelrorenKeyPair (byte[] publicKey, byte[] privateKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so Handle is normally still zero here.
			// It is already set only when this instance is being built around an existing Java
			// object, and then no second Java object may be created.
			if (Handle != IntPtr.Zero)
				return;

			// Each managed key array is copied into a new Java byte[] local reference; for
			// example, a 65-byte public key becomes a 65-element Java array. These references are
			// released in the finally block because JNI local references are limited and are
			// otherwise held until the thread returns to Java.
			IntPtr native_publicKey = JNIEnv.NewArray (publicKey);
			IntPtr native_privateKey = JNIEnv.NewArray (privateKey);
			try {
				// stackalloc keeps the argument block on this method's stack frame, so it needs no
				// freeing and is valid only until the method returns. Its element count must equal
				// the number of parameters in the signature string, here two for ([B[B)V.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_publicKey);
				__args [1] = new JniArgumentValue (native_privateKey);
				// StartCreateInstance creates the Java object for the runtime type taken from
				// GetType(), which can be a C# subclass. SetHandle then binds that reference to
				// this wrapper, which takes ownership of the local reference. FinishCreateInstance
				// completes construction with the same signature and arguments. Binding before
				// finishing means a callback from the Java constructor into managed code already
				// finds this instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B[B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B[B)V", this, __args);
			} finally {
				// The null check mirrors the input, because a null managed array has no Java copy
				// to copy back or release. CopyArray writes the Java array's contents back into
				// the caller's array, so any bytes the Java constructor changed in its argument
				// show up in the caller's array afterwards.
				if (publicKey != null) {
					JNIEnv.CopyArray (native_publicKey, publicKey);
					JNIEnv.DeleteLocalRef (native_publicKey);
				}
				// Handled separately from publicKey so that one null array does not stop the other
				// from being copied back and released.
				if (privateKey != null) {
					JNIEnv.CopyArray (native_privateKey, privateKey);
					JNIEnv.DeleteLocalRef (native_privateKey);
				}

				// Keeps both arguments reachable until the call and the copy-back have finished.
				GC.KeepAlive (publicKey);
				GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/constructor[@name='TelrorenKeyPair' and count(parameter)=1 and parameter[1][@type='TelrorenKeyPair']]"
		[Register (".ctor", "(Lcom/galvivo/crypto/TelrorenKeyPair;)V", "")]
		public unsafe TelrorenKeyPair (global::Com.Galvivo.Crypto.TelrorenKeyPair other) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the byte-array constructor: an instance that is already bound to a
			// Java object does not create another.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null other is passed as IntPtr.Zero, which Java receives as a null reference.
				// Otherwise the Java object behind other is handed over by reference, and nothing
				// is copied on the managed side.
				__args [0] = new JniArgumentValue ((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object) other).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvivo/crypto/TelrorenKeyPair;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvivo/crypto/TelrorenKeyPair;)V", this, __args);
			} finally {
				// Keeps other, and with it its JNI reference, alive until the Java constructor has
				// returned. Without this, the wrapper could be collected and its reference
				// released while the call is still running.
				GC.KeepAlive (other);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/constructor[@name='TelrorenKeyPair' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected unsafe TelrorenKeyPair (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Protected constructor over a (long, boolean) Java constructor. cPtr and cMemoryOwn
			// are passed unchanged as J and Z arguments. It has no try/finally because no local
			// reference or managed argument needs releasing afterwards.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cPtr);
			__args [1] = new JniArgumentValue (cMemoryOwn);
			// Same two-phase creation as the public constructors, here keyed on the (JZ)V
			// signature.
			var __r = _members.InstanceMethods.StartCreateInstance ("(JZ)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
		}

		/// <summary>
		/// Holds the delegate for n_Close. It is built on the first request and reused afterwards,
		/// so later registrations get the same delegate instead of a new allocation.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given as the third argument of the Register
		/// attribute on Close. It uses the method when a C# subclass overrides Close and Java must
		/// be able to call that override.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Entry point for Java calling close on an object whose peer is a C# subclass.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// GetObject looks up the managed wrapper with DoNotTransfer because the reference
			// belongs to the Java caller and must not be freed here. Calling the virtual Close
			// then reaches any override.
			global::Com.Galvivo.Crypto.TelrorenKeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes the Java instance field swigCMemOwn directly through JNI field access.
		/// Nothing is cached, so each get or set crosses into Java.
		/// </summary>
		[global::Android.Runtime.Register ("swigCMemOwn")]
		protected bool SwigCMemOwn
		{
			get
			{
			    // The .Z suffix is the JNI descriptor for boolean, and it must match the Java
			    // field's declared type or the field lookup fails.
			    return _members.InstanceFields.GetBooleanValue ("swigCMemOwn.Z", this);
			}
			set
			{
			    _members.InstanceFields.SetValue ("swigCMemOwn.Z", this, value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// The call goes through _members rather than a plain JNI virtual call, so a C#
			// override that calls base.Close reaches the Java implementation instead of recursing
			// into itself. Disposing this wrapper releases only its JNI reference, so Close has to
			// be called explicitly when the Java-side close is wanted.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		}

		/// <summary>
		/// Same lazily built, reused handler as cb_close, here for Delete.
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
		/// Java-to-managed dispatch for delete. It resolves the C# peer without taking over the
		/// caller's reference and forwards to the virtual Delete.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.TelrorenKeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delete ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='delete' and count(parameter)=0]"
		[Register ("delete", "()V", "GetDeleteHandler")]
		public virtual unsafe void Delete ()
		{
			// Forwards to the Java delete method the same way Close forwards to close. What delete
			// releases is decided on the Java side.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("delete.()V", this, null);
		}

		/// <summary>
		/// Same lazily built, reused handler, here for PrivateKey. Its marshaller type returns a
		/// reference, because the Java method returns byte[].
		/// </summary>
		static Delegate cb_privateKey;
#pragma warning disable 0169
		static Delegate GetPrivateKeyHandler ()
		{
			if (cb_privateKey == null)
				cb_privateKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_PrivateKey);
			return cb_privateKey;
		}

		/// <summary>
		/// Java-to-managed path for privateKey. It runs the managed PrivateKey, possibly a C#
		/// override, and copies the returned C# array into a new Java byte[].
		/// </summary>
		static IntPtr n_PrivateKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.TelrorenKeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The new Java array's local reference is returned to the Java caller, which owns it
			// from then on, so it is not deleted here.
			return JNIEnv.NewArray (__this.PrivateKey ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='privateKey' and count(parameter)=0]"
		[Register ("privateKey", "()[B", "GetPrivateKeyHandler")]
		public virtual unsafe byte[] PrivateKey ()
		{
			// The id is the method name plus its JNI signature. ()[B means no arguments and a
			// byte[] result.
			const string __id = "privateKey.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java byte[] into a new C# byte[]. TransferLocalRef lets it
			// delete the local reference, so the caller gets an independent copy, and changing
			// that copy does not change the bytes held by the Java object.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_publicKey;
#pragma warning disable 0169
		/// <summary>
		/// Same lazily built, reused handler, here for PublicKey.
		/// </summary>
		static Delegate GetPublicKeyHandler ()
		{
			if (cb_publicKey == null)
				cb_publicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_PublicKey);
			return cb_publicKey;
		}

		/// <summary>
		/// Mirror of n_PrivateKey for publicKey: it runs the managed PublicKey and returns a new
		/// Java array built from its result.
		/// </summary>
		static IntPtr n_PublicKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Crypto.TelrorenKeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.PublicKey ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='publicKey' and count(parameter)=0]"
		[Register ("publicKey", "()[B", "GetPublicKeyHandler")]
		public virtual unsafe byte[] PublicKey ()
		{
			// Same marshalling as PrivateKey: no arguments, and a byte[] result copied into a
			// fresh C# array.
			const string __id = "publicKey.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='checkPrivateKeyPassword' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("checkPrivateKeyPassword", "([B[B)Z", "")]
		public static unsafe bool CheckPrivateKeyPassword (byte[] key, byte[] pwd)
		{
			// A static call, so no instance is involved, and the key and password come only from
			// these two arrays. Both arrays are copied into Java local references before the try
			// block.
			IntPtr native_key = JNIEnv.NewArray (key);
			IntPtr native_pwd = JNIEnv.NewArray (pwd);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_pwd);
				// InvokeBooleanMethod returns the Java boolean already converted to a C# bool, so
				// the result has no reference to release. The finally block still runs after the
				// return value has been computed.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("checkPrivateKeyPassword.([B[B)Z", __args);
				return __rm;
			} finally {
				// The cleanup copies back, deletes each local reference, then keeps the managed
				// arrays alive. For a 16-byte pwd, the 16 bytes of its Java array are written over
				// the caller's 16 bytes even if Java left them unchanged.
				if (key != null) {
					JNIEnv.CopyArray (native_key, key);
					JNIEnv.DeleteLocalRef (native_key);
				}
				if (pwd != null) {
					JNIEnv.CopyArray (native_pwd, pwd);
					JNIEnv.DeleteLocalRef (native_pwd);
				}

				GC.KeepAlive (key);
				GC.KeepAlive (pwd);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='decryptPrivateKey' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("decryptPrivateKey", "([B[B)[B", "")]
		public static unsafe byte[] DecryptPrivateKey (byte[] privateKey, byte[] privateKeyPassword)
		{
			// Decrypt, encrypt and extract below share this shape: two byte[] arguments in, one
			// new byte[] out.
			IntPtr native_privateKey = JNIEnv.NewArray (privateKey);
			IntPtr native_privateKeyPassword = JNIEnv.NewArray (privateKeyPassword);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_privateKey);
				__args [1] = new JniArgumentValue (native_privateKeyPassword);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("decryptPrivateKey.([B[B)[B", __args);
				// The result is a fresh C# array built from the returned Java array, and its local
				// reference is freed by GetArray. The inputs are still copied back afterwards, so
				// the caller's privateKey array ends up holding whatever its Java copy holds after
				// the call.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (privateKey != null) {
					JNIEnv.CopyArray (native_privateKey, privateKey);
					JNIEnv.DeleteLocalRef (native_privateKey);
				}
				// The password array gets the same copy-back as the key, so the caller's password
				// array is rewritten from its Java copy too.
				if (privateKeyPassword != null) {
					JNIEnv.CopyArray (native_privateKeyPassword, privateKeyPassword);
					JNIEnv.DeleteLocalRef (native_privateKeyPassword);
				}

				GC.KeepAlive (privateKey);
				GC.KeepAlive (privateKeyPassword);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='encryptPrivateKey' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("encryptPrivateKey", "([B[B)[B", "")]
		public static unsafe byte[] EncryptPrivateKey (byte[] privateKey, byte[] privateKeyPassword)
		{
			// Marshalling is identical to DecryptPrivateKey; only the Java method name in the
			// lookup string differs. A change to the argument handling of one should be matched in
			// the other.
			IntPtr native_privateKey = JNIEnv.NewArray (privateKey);
			IntPtr native_privateKeyPassword = JNIEnv.NewArray (privateKeyPassword);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_privateKey);
				__args [1] = new JniArgumentValue (native_privateKeyPassword);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("encryptPrivateKey.([B[B)[B", __args);
				// The returned encrypted key is a new C# array, separate from the privateKey array
				// the caller passed in.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (privateKey != null) {
					JNIEnv.CopyArray (native_privateKey, privateKey);
					JNIEnv.DeleteLocalRef (native_privateKey);
				}
				if (privateKeyPassword != null) {
					JNIEnv.CopyArray (native_privateKeyPassword, privateKeyPassword);
					JNIEnv.DeleteLocalRef (native_privateKeyPassword);
				}

				GC.KeepAlive (privateKey);
				GC.KeepAlive (privateKeyPassword);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='extractPublicKey' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("extractPublicKey", "([B[B)[B", "")]
		public static unsafe byte[] ExtractPublicKey (byte[] privateKey, byte[] privateKeyPassword)
		{
			// Takes the private key and its password and returns, as a new C# array, the bytes the
			// Java extractPublicKey produces. The arguments are marshalled exactly as in the two
			// methods above.
			IntPtr native_privateKey = JNIEnv.NewArray (privateKey);
			IntPtr native_privateKeyPassword = JNIEnv.NewArray (privateKeyPassword);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_privateKey);
				__args [1] = new JniArgumentValue (native_privateKeyPassword);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("extractPublicKey.([B[B)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (privateKey != null) {
					JNIEnv.CopyArray (native_privateKey, privateKey);
					JNIEnv.DeleteLocalRef (native_privateKey);
				}
				if (privateKeyPassword != null) {
					JNIEnv.CopyArray (native_privateKeyPassword, privateKeyPassword);
					JNIEnv.DeleteLocalRef (native_privateKeyPassword);
				}

				GC.KeepAlive (privateKey);
				GC.KeepAlive (privateKeyPassword);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='generate' and count(parameter)=1 and parameter[1][@type='TelrorenKeyPair.Type']]"
		[Register ("generate", "(Lcom/galvivo/crypto/TelrorenKeyPair$Type;)Lcom/galvivo/crypto/TelrorenKeyPair;", "")]
		public static unsafe global::Com.Galvivo.Crypto.TelrorenKeyPair Generate (global::Com.Galvivo.Crypto.TelrorenKeyPair.Type type)
		{
			// Passes the chosen Type as its existing Java object handle, and wraps the returned
			// Java object with GetObject, which takes over the local reference. For example,
			// Generate(Type.Rsa2048) sends the handle of the Java object read from the RSA_2048
			// static field by that property.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null type becomes IntPtr.Zero, which the Java method receives as a null
				// argument.
				__args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("generate.(Lcom/galvivo/crypto/TelrorenKeyPair$Type;)Lcom/galvivo/crypto/TelrorenKeyPair;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Type wrapper alive, so its JNI reference stays valid until the Java
				// call has returned.
				GC.KeepAlive (type);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='generate' and count(parameter)=2 and parameter[1][@type='TelrorenKeyPair.Type'] and parameter[2][@type='byte[]']]"
		[Register ("generate", "(Lcom/galvivo/crypto/TelrorenKeyPair$Type;[B)Lcom/galvivo/crypto/TelrorenKeyPair;", "")]
		public static unsafe global::Com.Galvivo.Crypto.TelrorenKeyPair Generate (global::Com.Galvivo.Crypto.TelrorenKeyPair.Type type, byte[] pwd)
		{
			// This overload adds one byte[] argument. pwd is copied back and its local reference
			// deleted in finally. The returned key pair needs no cleanup here because GetObject
			// owns its reference.
			IntPtr native_pwd = JNIEnv.NewArray (pwd);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				__args [1] = new JniArgumentValue (native_pwd);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("generate.(Lcom/galvivo/crypto/TelrorenKeyPair$Type;[B)Lcom/galvivo/crypto/TelrorenKeyPair;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (pwd != null) {
					JNIEnv.CopyArray (native_pwd, pwd);
					JNIEnv.DeleteLocalRef (native_pwd);
				}

				GC.KeepAlive (type);
				GC.KeepAlive (pwd);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='generateFrom' and count(parameter)=1 and parameter[1][@type='TelrorenKeyPair']]"
		[Register ("generateFrom", "(Lcom/galvivo/crypto/TelrorenKeyPair;)Lcom/galvivo/crypto/TelrorenKeyPair;", "")]
		public static unsafe global::Com.Galvivo.Crypto.TelrorenKeyPair GenerateFrom (global::Com.Galvivo.Crypto.TelrorenKeyPair donorKeyPair)
		{
			// Builds a new key pair from an existing one. The donor crosses as its Java handle,
			// not as byte arrays, so no key bytes are copied on the managed side, and a null donor
			// becomes a Java null argument.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((donorKeyPair == null) ? IntPtr.Zero : ((global::Java.Lang.Object) donorKeyPair).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("generateFrom.(Lcom/galvivo/crypto/TelrorenKeyPair;)Lcom/galvivo/crypto/TelrorenKeyPair;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (donorKeyPair);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='generateFrom' and count(parameter)=2 and parameter[1][@type='TelrorenKeyPair'] and parameter[2][@type='byte[]']]"
		[Register ("generateFrom", "(Lcom/galvivo/crypto/TelrorenKeyPair;[B)Lcom/galvivo/crypto/TelrorenKeyPair;", "")]
		public static unsafe global::Com.Galvivo.Crypto.TelrorenKeyPair GenerateFrom (global::Com.Galvivo.Crypto.TelrorenKeyPair donorKeyPair, byte[] donorPrivateKeyPassword)
		{
			// Adds the donor's private-key password as a byte[]. The donor still crosses by
			// handle, so only the password array needs copy-back and release.
			IntPtr native_donorPrivateKeyPassword = JNIEnv.NewArray (donorPrivateKeyPassword);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((donorKeyPair == null) ? IntPtr.Zero : ((global::Java.Lang.Object) donorKeyPair).Handle);
				__args [1] = new JniArgumentValue (native_donorPrivateKeyPassword);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("generateFrom.(Lcom/galvivo/crypto/TelrorenKeyPair;[B)Lcom/galvivo/crypto/TelrorenKeyPair;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (donorPrivateKeyPassword != null) {
					JNIEnv.CopyArray (native_donorPrivateKeyPassword, donorPrivateKeyPassword);
					JNIEnv.DeleteLocalRef (native_donorPrivateKeyPassword);
				}

				GC.KeepAlive (donorKeyPair);
				GC.KeepAlive (donorPrivateKeyPassword);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='generateFrom' and count(parameter)=3 and parameter[1][@type='TelrorenKeyPair'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]']]"
		[Register ("generateFrom", "(Lcom/galvivo/crypto/TelrorenKeyPair;[B[B)Lcom/galvivo/crypto/TelrorenKeyPair;", "")]
		public static unsafe global::Com.Galvivo.Crypto.TelrorenKeyPair GenerateFrom (global::Com.Galvivo.Crypto.TelrorenKeyPair donorKeyPair, byte[] donorPrivateKeyPassword, byte[] newKeyPairPassword)
		{
			// The donor goes by handle, and the two byte[] arguments are converted in parameter
			// order.
			IntPtr native_donorPrivateKeyPassword = JNIEnv.NewArray (donorPrivateKeyPassword);
			IntPtr native_newKeyPairPassword = JNIEnv.NewArray (newKeyPairPassword);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((donorKeyPair == null) ? IntPtr.Zero : ((global::Java.Lang.Object) donorKeyPair).Handle);
				// __args[1] and __args[2] must keep the order of [B[B in the signature. Swapping
				// them would hand the new password where the donor password is expected, and JNI
				// would raise no error because both are byte[].
				__args [1] = new JniArgumentValue (native_donorPrivateKeyPassword);
				__args [2] = new JniArgumentValue (native_newKeyPairPassword);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("generateFrom.(Lcom/galvivo/crypto/TelrorenKeyPair;[B[B)Lcom/galvivo/crypto/TelrorenKeyPair;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (donorPrivateKeyPassword != null) {
					JNIEnv.CopyArray (native_donorPrivateKeyPassword, donorPrivateKeyPassword);
					JNIEnv.DeleteLocalRef (native_donorPrivateKeyPassword);
				}
				if (newKeyPairPassword != null) {
					JNIEnv.CopyArray (native_newKeyPairPassword, newKeyPairPassword);
					JNIEnv.DeleteLocalRef (native_newKeyPairPassword);
				}

				GC.KeepAlive (donorKeyPair);
				GC.KeepAlive (donorPrivateKeyPassword);
				GC.KeepAlive (newKeyPairPassword);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='generateRecommended' and count(parameter)=0]"
		[Register ("generateRecommended", "()Lcom/galvivo/crypto/TelrorenKeyPair;", "")]
		public static unsafe global::Com.Galvivo.Crypto.TelrorenKeyPair GenerateRecommended ()
		{
			// The no-argument overload passes null for the argument block because its signature
			// takes nothing. It needs no try/finally, since nothing is allocated or held.
			const string __id = "generateRecommended.()Lcom/galvivo/crypto/TelrorenKeyPair;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='generateRecommended' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("generateRecommended", "([B)Lcom/galvivo/crypto/TelrorenKeyPair;", "")]
		public static unsafe global::Com.Galvivo.Crypto.TelrorenKeyPair GenerateRecommended (byte[] pwd)
		{
			// Only the password array is passed, so the key type of the returned pair is chosen
			// entirely by the Java method.
			IntPtr native_pwd = JNIEnv.NewArray (pwd);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pwd);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("generateRecommended.([B)Lcom/galvivo/crypto/TelrorenKeyPair;", __args);
				// As in the other factories, GetObject takes over the returned local reference and
				// yields the C# wrapper for it.
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (pwd != null) {
					JNIEnv.CopyArray (native_pwd, pwd);
					JNIEnv.DeleteLocalRef (native_pwd);
				}

				GC.KeepAlive (pwd);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='TelrorenKeyPair']]"
		[Register ("getCPtr", "(Lcom/galvivo/crypto/TelrorenKeyPair;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Galvivo.Crypto.TelrorenKeyPair obj)
		{
			// Returns the 64-bit value from the Java static getCPtr for obj. It is protected, so
			// only this class and its subclasses can read it.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null obj is sent as a Java null, and what comes back in that case is decided
				// by the Java method.
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeInt64Method ("getCPtr.(Lcom/galvivo/crypto/TelrorenKeyPair;)J", __args);
				return __rm;
			} finally {
				GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='isKeyPairMatch' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("isKeyPairMatch", "([B[B)Z", "")]
		public static unsafe bool IsKeyPairMatch (byte[] publicKey, byte[] privateKey)
		{
			// Checks a public key against a private key, both given purely as byte arrays. The
			// arrays keep the signature's order, public key first; swapping them in a call
			// produces no marshalling error.
			IntPtr native_publicKey = JNIEnv.NewArray (publicKey);
			IntPtr native_privateKey = JNIEnv.NewArray (privateKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_publicKey);
				__args [1] = new JniArgumentValue (native_privateKey);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isKeyPairMatch.([B[B)Z", __args);
				return __rm;
			} finally {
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

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='isKeyPairMatch' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]']]"
		[Register ("isKeyPairMatch", "([B[B[B)Z", "")]
		public static unsafe bool IsKeyPairMatch (byte[] publicKey, byte[] privateKey, byte[] privateKeyPassword)
		{
			// Overload for a private key that needs a password. The third array is marshalled and
			// cleaned up exactly like the first two, and the finally blocks handle the three
			// arrays in argument order.
			IntPtr native_publicKey = JNIEnv.NewArray (publicKey);
			IntPtr native_privateKey = JNIEnv.NewArray (privateKey);
			IntPtr native_privateKeyPassword = JNIEnv.NewArray (privateKeyPassword);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_publicKey);
				__args [1] = new JniArgumentValue (native_privateKey);
				__args [2] = new JniArgumentValue (native_privateKeyPassword);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isKeyPairMatch.([B[B[B)Z", __args);
				return __rm;
			} finally {
				if (publicKey != null) {
					JNIEnv.CopyArray (native_publicKey, publicKey);
					JNIEnv.DeleteLocalRef (native_publicKey);
				}
				if (privateKey != null) {
					JNIEnv.CopyArray (native_privateKey, privateKey);
					JNIEnv.DeleteLocalRef (native_privateKey);
				}
				if (privateKeyPassword != null) {
					JNIEnv.CopyArray (native_privateKeyPassword, privateKeyPassword);
					JNIEnv.DeleteLocalRef (native_privateKeyPassword);
				}

				GC.KeepAlive (publicKey);
				GC.KeepAlive (privateKey);
				GC.KeepAlive (privateKeyPassword);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='isPrivateKeyEncrypted' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("isPrivateKeyEncrypted", "([B)Z", "")]
		public static unsafe bool IsPrivateKeyEncrypted (byte[] privateKey)
		{
			// A single-array boolean query. The array still makes the full round trip, copied into
			// Java and then copied back, even though only a bool comes out.
			IntPtr native_privateKey = JNIEnv.NewArray (privateKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_privateKey);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isPrivateKeyEncrypted.([B)Z", __args);
				return __rm;
			} finally {
				if (privateKey != null) {
					JNIEnv.CopyArray (native_privateKey, privateKey);
					JNIEnv.DeleteLocalRef (native_privateKey);
				}

				GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='privateKeyToDER' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("privateKeyToDER", "([B)[B", "")]
		public static unsafe byte[] PrivateKeyToDER (byte[] privateKey)
		{
			// One byte[] in and one out. The result is a fresh C# array, while the input array is
			// rewritten from its Java copy afterwards.
			IntPtr native_privateKey = JNIEnv.NewArray (privateKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_privateKey);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("privateKeyToDER.([B)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (privateKey != null) {
					JNIEnv.CopyArray (native_privateKey, privateKey);
					JNIEnv.DeleteLocalRef (native_privateKey);
				}

				GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='privateKeyToDER' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("privateKeyToDER", "([B[B)[B", "")]
		public static unsafe byte[] PrivateKeyToDER (byte[] privateKey, byte[] privateKeyPassword)
		{
			// The password overload of PrivateKeyToDER: the password travels as a second byte[]
			// and is copied back and released like the key.
			IntPtr native_privateKey = JNIEnv.NewArray (privateKey);
			IntPtr native_privateKeyPassword = JNIEnv.NewArray (privateKeyPassword);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_privateKey);
				__args [1] = new JniArgumentValue (native_privateKeyPassword);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("privateKeyToDER.([B[B)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (privateKey != null) {
					JNIEnv.CopyArray (native_privateKey, privateKey);
					JNIEnv.DeleteLocalRef (native_privateKey);
				}
				if (privateKeyPassword != null) {
					JNIEnv.CopyArray (native_privateKeyPassword, privateKeyPassword);
					JNIEnv.DeleteLocalRef (native_privateKeyPassword);
				}

				GC.KeepAlive (privateKey);
				GC.KeepAlive (privateKeyPassword);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='privateKeyToPEM' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("privateKeyToPEM", "([B)[B", "")]
		public static unsafe byte[] PrivateKeyToPEM (byte[] privateKey)
		{
			// Same pattern as PrivateKeyToDER, calling the Java privateKeyToPEM. The result comes
			// back as raw bytes rather than a C# string, so any text decoding is left to the
			// caller.
			IntPtr native_privateKey = JNIEnv.NewArray (privateKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_privateKey);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("privateKeyToPEM.([B)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (privateKey != null) {
					JNIEnv.CopyArray (native_privateKey, privateKey);
					JNIEnv.DeleteLocalRef (native_privateKey);
				}

				GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='privateKeyToPEM' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register ("privateKeyToPEM", "([B[B)[B", "")]
		public static unsafe byte[] PrivateKeyToPEM (byte[] privateKey, byte[] privateKeyPassword)
		{
			// The password overload of PrivateKeyToPEM. Two input arrays are released, and one new
			// array is returned.
			IntPtr native_privateKey = JNIEnv.NewArray (privateKey);
			IntPtr native_privateKeyPassword = JNIEnv.NewArray (privateKeyPassword);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_privateKey);
				__args [1] = new JniArgumentValue (native_privateKeyPassword);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("privateKeyToPEM.([B[B)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (privateKey != null) {
					JNIEnv.CopyArray (native_privateKey, privateKey);
					JNIEnv.DeleteLocalRef (native_privateKey);
				}
				if (privateKeyPassword != null) {
					JNIEnv.CopyArray (native_privateKeyPassword, privateKeyPassword);
					JNIEnv.DeleteLocalRef (native_privateKeyPassword);
				}

				GC.KeepAlive (privateKey);
				GC.KeepAlive (privateKeyPassword);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='publicKeyToDER' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("publicKeyToDER", "([B)[B", "")]
		public static unsafe byte[] PublicKeyToDER (byte[] publicKey)
		{
			// Public-key conversion needs no password, so only one array goes in. The result is
			// built by GetArray and is independent of publicKey.
			IntPtr native_publicKey = JNIEnv.NewArray (publicKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_publicKey);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("publicKeyToDER.([B)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (publicKey != null) {
					JNIEnv.CopyArray (native_publicKey, publicKey);
					JNIEnv.DeleteLocalRef (native_publicKey);
				}

				GC.KeepAlive (publicKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='publicKeyToPEM' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("publicKeyToPEM", "([B)[B", "")]
		public static unsafe byte[] PublicKeyToPEM (byte[] publicKey)
		{
			// Same marshalling as PublicKeyToDER, calling the Java publicKeyToPEM.
			IntPtr native_publicKey = JNIEnv.NewArray (publicKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_publicKey);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("publicKeyToPEM.([B)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (publicKey != null) {
					JNIEnv.CopyArray (native_publicKey, publicKey);
					JNIEnv.DeleteLocalRef (native_publicKey);
				}

				GC.KeepAlive (publicKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair']/method[@name='resetPrivateKeyPassword' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]']]"
		[Register ("resetPrivateKeyPassword", "([B[B[B)[B", "")]
		public static unsafe byte[] ResetPrivateKeyPassword (byte[] privateKey, byte[] oldPassword, byte[] newPassword)
		{
			// Three byte[] arguments, private key, old password and new password, are converted in
			// that order to match [B[B[B.
			IntPtr native_privateKey = JNIEnv.NewArray (privateKey);
			IntPtr native_oldPassword = JNIEnv.NewArray (oldPassword);
			IntPtr native_newPassword = JNIEnv.NewArray (newPassword);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_privateKey);
				__args [1] = new JniArgumentValue (native_oldPassword);
				__args [2] = new JniArgumentValue (native_newPassword);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("resetPrivateKeyPassword.([B[B[B)[B", __args);
				// The re-encrypted key comes back as a new C# array. The caller's privateKey array
				// is not replaced by this result; it is only rewritten from its own Java copy in
				// finally.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (privateKey != null) {
					JNIEnv.CopyArray (native_privateKey, privateKey);
					JNIEnv.DeleteLocalRef (native_privateKey);
				}
				if (oldPassword != null) {
					JNIEnv.CopyArray (native_oldPassword, oldPassword);
					JNIEnv.DeleteLocalRef (native_oldPassword);
				}
				if (newPassword != null) {
					JNIEnv.CopyArray (native_newPassword, newPassword);
					JNIEnv.DeleteLocalRef (native_newPassword);
				}

				// Keeps all three argument arrays reachable until the call and their copy-back
				// have finished.
				GC.KeepAlive (privateKey);
				GC.KeepAlive (oldPassword);
				GC.KeepAlive (newPassword);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair.Type']"
		[global::Android.Runtime.Register ("com/galvivo/crypto/TelrorenKeyPair$Type", DoNotGenerateAcw=true)]
		public sealed class Type : global::Java.Lang.Object {
			/// <summary>
			/// Type keeps its own lookup table, keyed on the nested Java class name written with $.
			/// Its members resolve only against this table, not against the outer class's _members.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/TelrorenKeyPair$Type", typeof (Type));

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
			/// The constructor is internal, so code outside this assembly cannot create Type
			/// values. They come only from the static properties below or from SwigToEnum, each
			/// wrapping an existing Java object.
			/// </summary>
			internal Type (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair.Type']/method[@name='swigToEnum' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("swigToEnum", "(I)Lcom/galvivo/crypto/TelrorenKeyPair$Type;", "")]
			public static unsafe global::Com.Galvivo.Crypto.TelrorenKeyPair.Type SwigToEnum (int swigValue)
			{
				// Passes swigValue as a Java int and wraps the returned Java Type object. Which
				// integers map to which Type, and what happens for an unknown one, is decided by
				// the Java method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (swigValue);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("swigToEnum.(I)Lcom/galvivo/crypto/TelrorenKeyPair$Type;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenKeyPair.Type']/method[@name='swigValue' and count(parameter)=0]"
			[Register ("swigValue", "()I", "")]
			public unsafe int SwigValue ()
			{
				// Uses a nonvirtual call because Type is sealed, so no C# subclass can override it
				// and the Java method can be called directly.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("swigValue.()I", this, null);
			}

			/// <summary>
			/// Each property reads the Java static field with the registered name on every access,
			/// with no caching, and wraps the returned local reference through GetObject. The
			/// descriptor after the dot must name the Type class, or the field lookup fails.
			/// </summary>
			[Register ("EC_BP256R1")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type EcBp256r1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("EC_BP256R1.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EC_BP384R1")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type EcBp384r1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("EC_BP384R1.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EC_BP512R1")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type EcBp512r1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("EC_BP512R1.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EC_CURVE25519")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type EcCurve25519 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("EC_CURVE25519.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EC_SECP192K1")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type EcSecp192k1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("EC_SECP192K1.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EC_SECP192R1")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type EcSecp192r1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("EC_SECP192R1.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EC_SECP224K1")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type EcSecp224k1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("EC_SECP224K1.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EC_SECP224R1")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type EcSecp224r1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("EC_SECP224R1.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EC_SECP256K1")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type EcSecp256k1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("EC_SECP256K1.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EC_SECP256R1")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type EcSecp256r1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("EC_SECP256R1.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EC_SECP384R1")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type EcSecp384r1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("EC_SECP384R1.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EC_SECP521R1")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type EcSecp521r1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("EC_SECP521R1.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Names with the FAST_ prefix are read the same way as the others. Searches on the
			/// Java side should use the registered field name rather than the C# property name.
			/// </summary>
			[Register ("FAST_EC_ED25519")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type FastEcEd25519 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("FAST_EC_ED25519.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FAST_EC_X25519")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type FastEcX25519 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("FAST_EC_X25519.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("RSA_1024")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type Rsa1024 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("RSA_1024.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("RSA_2048")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type Rsa2048 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("RSA_2048.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The properties follow the alphabetical order of their Java field names, which is why
			/// Rsa256 sits between Rsa2048 and Rsa3072. Declaration order has no effect on lookup.
			/// </summary>
			[Register ("RSA_256")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type Rsa256 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("RSA_256.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("RSA_3072")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type Rsa3072 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("RSA_3072.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("RSA_4096")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type Rsa4096 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("RSA_4096.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("RSA_512")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type Rsa512 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("RSA_512.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Last of the static-field properties. Nothing here lists the Java fields, so a Java
			/// constant with no property of the exact field name and descriptor is not exposed in
			/// C#.
			/// </summary>
			[Register ("RSA_8192")]
			public static global::Com.Galvivo.Crypto.TelrorenKeyPair.Type Rsa8192 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenKeyPair.Type> (_members.StaticFields.GetObjectValue ("RSA_8192.Lcom/galvivo/crypto/TelrorenKeyPair$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
