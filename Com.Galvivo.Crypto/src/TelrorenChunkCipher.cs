/*
 * Lets .NET code drive a Java class that encrypts data from a TelrorenDataSource into a
 * TelrorenDataSink, and decrypts it with a recipient id plus private key or with a password. Each
 * public method packs its arguments into JNI values and calls the Java method with the matching
 * signature through the shared _members table. Each static n_ method lets Java call back into a
 * managed override. Byte arrays are copied into new Java arrays before a call and copied back
 * afterwards in both directions, so writes made on either side reach the caller. Handler methods
 * build and cache one callback delegate per overload.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Android callable wrapper is produced for this type, because
	/// the Java class it binds already exists. The registered name ties every member lookup below
	/// to that Java class.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/TelrorenChunkCipher", DoNotGenerateAcw=true)]
	public class TelrorenChunkCipher : global::Com.Galvivo.Crypto.TelrorenCipherBase, global::Java.Lang.IAutoCloseable {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenChunkCipher']/field[@name='kPreferredChunkSize']"
		[Register ("kPreferredChunkSize")]
		public static long KPreferredChunkSize {
			get {
				// There is no managed cache, so each access reads the Java static field again. The
				// ".J" suffix is the JNI type code for long, and it must match the Java field's
				// declared type or the lookup fails.
				return _members.StaticFields.GetInt64Value ("kPreferredChunkSize.J");
			}
		}

		/// <summary>
		/// This is the JNI class handle owned by _members. It stays valid for as long as that
		/// static table lives.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own _members makes base-class code resolve fields and methods
		/// against TelrorenChunkCipher, not TelrorenCipherBase.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this names the class at which member lookups stop, so the
		/// runtime can tell a plain instance from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument decides whether this peer
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected TelrorenChunkCipher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenChunkCipher']/constructor[@name='TelrorenChunkCipher' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TelrorenChunkCipher () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this peer, for example
			// when Java created it. Creating another instance here would leave an orphaned Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The three steps must stay in this order. StartCreateInstance allocates the Java
			// object, SetHandle binds it to this peer, and only then does FinishCreateInstance run
			// the Java constructor. That way, any overridden method the constructor calls back
			// into already finds this managed object.
			try {
				// The Java type to instantiate comes from GetType(), so a managed subclass gets
				// its own Java peer and not a plain TelrorenChunkCipher.
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// TransferLocalRef hands the local reference to this peer, which keeps its own
				// reference and releases the local one. A later call therefore must not delete
				// __rm.Handle again.
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenChunkCipher']/constructor[@name='TelrorenChunkCipher' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(JZ)V", "")]
		protected unsafe TelrorenChunkCipher (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This has the same early return as the parameterless constructor, for a peer whose
			// Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument block lives on the stack for just this constructor call, so no heap
				// allocation is made. The pointer must not escape the method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (cPtr);
				__args [1] = new JniArgumentValue (cMemoryOwn);
				// The "(JZ)V" signature selects the Java constructor taking a long and a boolean.
				// The two values are passed through unchanged, in that order.
				var __rm = _members.InstanceMethods.StartCreateInstance ("(JZ)V", GetType (), __args);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// This holds the callback delegate for the four-argument DecryptWithKey overload once it
		/// has been created, so later registrations reuse the same instance.
		/// </summary>
		static Delegate cb_decryptWithKey_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBarrayB;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on DecryptWithKey names this method. The runtime calls it when a
		/// managed subclass overrides that overload, so Java calls are routed to n_DecryptWithKey.
		/// </summary>
		static Delegate GetDecryptWithKey_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBarrayBHandler ()
		{
			// The delegate is built only on the first request and then returned from the static
			// field. Keeping it in a static field also keeps it reachable while Java holds the
			// native entry point.
			if (cb_decryptWithKey_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBarrayB == null)
				cb_decryptWithKey_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_DecryptWithKey_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBarrayB);
			return cb_decryptWithKey_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBarrayB;
		}

		/// <summary>
		/// Java enters here when the managed peer overrides this overload. Each IntPtr argument is
		/// a JNI reference valid only for the duration of this call.
		/// </summary>
		static void n_DecryptWithKey_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_source, IntPtr native_sink, IntPtr native_recipientId, IntPtr native_privateKey)
		{
			// DoNotTransfer is used because these references belong to the calling JNI frame. The
			// wrappers look them up without taking ownership, so the references are neither kept
			// nor deleted here.
			global::Com.Galvivo.Crypto.TelrorenChunkCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenChunkCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.TelrorenDataSource source = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenDataSource> (native_source, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.TelrorenDataSink sink = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenDataSink> (native_sink, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array into a fresh managed byte[]. Writes to recipientId or
			// privateKey therefore touch only the copy until they are copied back below.
			byte[] recipientId = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_recipientId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] privateKey = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_privateKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// This is a virtual call, so a managed override in a subclass runs here and not the
			// Java body.
			__this.DecryptWithKey (source, sink, recipientId, privateKey);
			// The managed copies are written back into the original Java arrays, so any bytes the
			// override changed become visible to the Java caller. The null checks skip arrays Java
			// passed as null.
			if (recipientId != null)
				global::Android.Runtime.JNIEnv.CopyArray (recipientId, native_recipientId);
			if (privateKey != null)
				global::Android.Runtime.JNIEnv.CopyArray (privateKey, native_privateKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenChunkCipher']/method[@name='decryptWithKey' and count(parameter)=4 and parameter[1][@type='com.galvivo.crypto.TelrorenDataSource'] and parameter[2][@type='com.galvivo.crypto.TelrorenDataSink'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
		[Register ("decryptWithKey", "(Lcom/galvivo/crypto/TelrorenDataSource;Lcom/galvivo/crypto/TelrorenDataSink;[B[B)V", "GetDecryptWithKey_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBarrayBHandler")]
		public virtual unsafe void DecryptWithKey (global::Com.Galvivo.Crypto.TelrorenDataSource source, global::Com.Galvivo.Crypto.TelrorenDataSink sink, byte[] recipientId, byte[] privateKey)
		{
			// NewArray copies each managed byte[] into a new Java array and returns a local
			// reference to it. The Java method works on these copies, not on the caller's arrays.
			IntPtr native_recipientId = global::Android.Runtime.JNIEnv.NewArray (recipientId);
			IntPtr native_privateKey = global::Android.Runtime.JNIEnv.NewArray (privateKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null source becomes a null Java reference (IntPtr.Zero). Otherwise the
				// wrapper's existing handle is passed, without creating a new reference.
				__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				__args [1] = new JniArgumentValue ((sink == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sink).Handle);
				__args [2] = new JniArgumentValue (native_recipientId);
				__args [3] = new JniArgumentValue (native_privateKey);
				// InvokeVirtualVoidMethod compares this object's runtime type with the declaring
				// type. A plain instance gets normal virtual dispatch. A subclass calling base
				// gets a non-virtual call to the Java body, so it does not loop back through
				// n_DecryptWithKey.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("decryptWithKey.(Lcom/galvivo/crypto/TelrorenDataSource;Lcom/galvivo/crypto/TelrorenDataSink;[B[B)V", this, __args);
			} finally {
				// This copy-back runs even if the Java call throws. Java's writes to the array
				// copies reach the caller's recipientId and privateKey, and the local references
				// are then deleted so they do not pile up in the current JNI frame.
				if (recipientId != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_recipientId, recipientId);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_recipientId);
				}
				if (privateKey != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_privateKey, privateKey);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_privateKey);
				}
				// Each argument is kept reachable until after the Java call and the copy-back.
				// Without this, a wrapper could be collected, and its handle released, while Java
				// still used it.
				GC.KeepAlive (source);
				GC.KeepAlive (sink);
				GC.KeepAlive (recipientId);
				GC.KeepAlive (privateKey);
			}
		}

		/// <summary>
		/// This is the cached callback delegate for the five-argument DecryptWithKey overload,
		/// which adds privateKeyPassword.
		/// </summary>
		static Delegate cb_decryptWithKey_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBarrayBarrayB;
#pragma warning disable 0169
		/// <summary>
		/// This handler is named by the five-argument DecryptWithKey's Register attribute. It is
		/// kept separate from the four-argument one because the two Java signatures differ.
		/// </summary>
		static Delegate GetDecryptWithKey_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBarrayBarrayBHandler ()
		{
			if (cb_decryptWithKey_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBarrayBarrayB == null)
				cb_decryptWithKey_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_DecryptWithKey_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBarrayBarrayB);
			return cb_decryptWithKey_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBarrayBarrayB;
		}

		/// <summary>
		/// This callback matches the four-argument one, with a third byte array for the password.
		/// </summary>
		static void n_DecryptWithKey_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBarrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_source, IntPtr native_sink, IntPtr native_recipientId, IntPtr native_privateKey, IntPtr native_privateKeyPassword)
		{
			global::Com.Galvivo.Crypto.TelrorenChunkCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenChunkCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.TelrorenDataSource source = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenDataSource> (native_source, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.TelrorenDataSink sink = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenDataSink> (native_sink, JniHandleOwnership.DoNotTransfer);
			byte[] recipientId = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_recipientId, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] privateKey = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_privateKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// privateKeyPassword gets its own managed copy, just like the other two arrays.
			byte[] privateKeyPassword = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_privateKeyPassword, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// This dispatches to the five-argument overload, so an override of the four-argument
			// overload is not reached from this Java entry point.
			__this.DecryptWithKey (source, sink, recipientId, privateKey, privateKeyPassword);
			if (recipientId != null)
				global::Android.Runtime.JNIEnv.CopyArray (recipientId, native_recipientId);
			if (privateKey != null)
				global::Android.Runtime.JNIEnv.CopyArray (privateKey, native_privateKey);
			// All three arrays are copied back one at a time, and each is skipped on its own if
			// Java passed null.
			if (privateKeyPassword != null)
				global::Android.Runtime.JNIEnv.CopyArray (privateKeyPassword, native_privateKeyPassword);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenChunkCipher']/method[@name='decryptWithKey' and count(parameter)=5 and parameter[1][@type='com.galvivo.crypto.TelrorenDataSource'] and parameter[2][@type='com.galvivo.crypto.TelrorenDataSink'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='byte[]']]"
		[Register ("decryptWithKey", "(Lcom/galvivo/crypto/TelrorenDataSource;Lcom/galvivo/crypto/TelrorenDataSink;[B[B[B)V", "GetDecryptWithKey_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBarrayBarrayBHandler")]
		public virtual unsafe void DecryptWithKey (global::Com.Galvivo.Crypto.TelrorenDataSource source, global::Com.Galvivo.Crypto.TelrorenDataSink sink, byte[] recipientId, byte[] privateKey, byte[] privateKeyPassword)
		{
			// Three separate Java arrays are created, and each is released only inside its own
			// null check in the finally block.
			IntPtr native_recipientId = global::Android.Runtime.JNIEnv.NewArray (recipientId);
			IntPtr native_privateKey = global::Android.Runtime.JNIEnv.NewArray (privateKey);
			IntPtr native_privateKeyPassword = global::Android.Runtime.JNIEnv.NewArray (privateKeyPassword);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				__args [1] = new JniArgumentValue ((sink == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sink).Handle);
				__args [2] = new JniArgumentValue (native_recipientId);
				__args [3] = new JniArgumentValue (native_privateKey);
				__args [4] = new JniArgumentValue (native_privateKeyPassword);
				// The trailing "[B[B[B)V" in the signature is what selects the five-argument Java
				// overload over the four-argument one.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("decryptWithKey.(Lcom/galvivo/crypto/TelrorenDataSource;Lcom/galvivo/crypto/TelrorenDataSink;[B[B[B)V", this, __args);
			} finally {
				if (recipientId != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_recipientId, recipientId);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_recipientId);
				}
				if (privateKey != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_privateKey, privateKey);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_privateKey);
				}
				// Password bytes get the same copy-back as the key bytes. The caller's array ends
				// up holding whatever the Java method left in its copy.
				if (privateKeyPassword != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_privateKeyPassword, privateKeyPassword);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_privateKeyPassword);
				}
				GC.KeepAlive (source);
				GC.KeepAlive (sink);
				GC.KeepAlive (recipientId);
				GC.KeepAlive (privateKey);
				GC.KeepAlive (privateKeyPassword);
			}
		}

		/// <summary>
		/// This is the cached callback delegate for DecryptWithPassword, created on first
		/// registration.
		/// </summary>
		static Delegate cb_decryptWithPassword_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on DecryptWithPassword names this method, so a managed override
		/// of that method is wired to n_DecryptWithPassword.
		/// </summary>
		static Delegate GetDecryptWithPassword_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBHandler ()
		{
			if (cb_decryptWithPassword_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayB == null)
				cb_decryptWithPassword_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_DecryptWithPassword_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayB);
			return cb_decryptWithPassword_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayB;
		}

		/// <summary>
		/// Java enters here for a managed override of decryptWithPassword. It receives the source,
		/// the sink and the password array as JNI references.
		/// </summary>
		static void n_DecryptWithPassword_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_source, IntPtr native_sink, IntPtr native_pwd)
		{
			global::Com.Galvivo.Crypto.TelrorenChunkCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenChunkCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.TelrorenDataSource source = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenDataSource> (native_source, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.TelrorenDataSink sink = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenDataSink> (native_sink, JniHandleOwnership.DoNotTransfer);
			// The Java password array is copied into a new managed array, so the override works on
			// a copy.
			byte[] pwd = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_pwd, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.DecryptWithPassword (source, sink, pwd);
			// This copy-back lets changes the override made to the password bytes reach the Java
			// caller's array.
			if (pwd != null)
				global::Android.Runtime.JNIEnv.CopyArray (pwd, native_pwd);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenChunkCipher']/method[@name='decryptWithPassword' and count(parameter)=3 and parameter[1][@type='com.galvivo.crypto.TelrorenDataSource'] and parameter[2][@type='com.galvivo.crypto.TelrorenDataSink'] and parameter[3][@type='byte[]']]"
		[Register ("decryptWithPassword", "(Lcom/galvivo/crypto/TelrorenDataSource;Lcom/galvivo/crypto/TelrorenDataSink;[B)V", "GetDecryptWithPassword_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_arrayBHandler")]
		public virtual unsafe void DecryptWithPassword (global::Com.Galvivo.Crypto.TelrorenDataSource source, global::Com.Galvivo.Crypto.TelrorenDataSink sink, byte[] pwd)
		{
			// A single Java array is needed here. It is released in the finally block only when
			// pwd is non-null.
			IntPtr native_pwd = global::Android.Runtime.JNIEnv.NewArray (pwd);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				__args [1] = new JniArgumentValue ((sink == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sink).Handle);
				__args [2] = new JniArgumentValue (native_pwd);
				// With a single byte array, the signature ends in "[B)V". Passing the wrong
				// signature string here would fail the method lookup at call time.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("decryptWithPassword.(Lcom/galvivo/crypto/TelrorenDataSource;Lcom/galvivo/crypto/TelrorenDataSink;[B)V", this, __args);
			} finally {
				// Java's final password bytes are copied back into pwd before the local reference
				// is deleted. This happens on both the normal and the exceptional path.
				if (pwd != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_pwd, pwd);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pwd);
				}
				GC.KeepAlive (source);
				GC.KeepAlive (sink);
				GC.KeepAlive (pwd);
			}
		}

		/// <summary>
		/// This is the cached callback delegate for the two-argument Encrypt overload.
		/// </summary>
		static Delegate cb_encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the two-argument Encrypt names this handler. It is used when a
		/// managed subclass overrides that overload.
		/// </summary>
		static Delegate GetEncrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_Handler ()
		{
			if (cb_encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_ == null)
				cb_encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_);
			return cb_encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_;
		}

		/// <summary>
		/// This callback carries no arrays, so nothing needs copying back after the managed call.
		/// </summary>
		static void n_Encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source, IntPtr native_sink)
		{
			global::Com.Galvivo.Crypto.TelrorenChunkCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenChunkCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.TelrorenDataSource source = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenDataSource> (native_source, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.TelrorenDataSink sink = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenDataSink> (native_sink, JniHandleOwnership.DoNotTransfer);
			// This dispatches to the two-argument managed Encrypt, where a subclass override takes
			// effect.
			__this.Encrypt (source, sink);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenChunkCipher']/method[@name='encrypt' and count(parameter)=2 and parameter[1][@type='com.galvivo.crypto.TelrorenDataSource'] and parameter[2][@type='com.galvivo.crypto.TelrorenDataSink']]"
		[Register ("encrypt", "(Lcom/galvivo/crypto/TelrorenDataSource;Lcom/galvivo/crypto/TelrorenDataSink;)V", "GetEncrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_Handler")]
		public virtual unsafe void Encrypt (global::Com.Galvivo.Crypto.TelrorenDataSource source, global::Com.Galvivo.Crypto.TelrorenDataSink sink)
		{
			// No arrays are created, so the finally block only has to keep the wrappers alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				__args [1] = new JniArgumentValue ((sink == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sink).Handle);
				// The signature "(...TelrorenDataSink;)V" names the Java overload that has neither
				// the boolean nor the long parameter.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("encrypt.(Lcom/galvivo/crypto/TelrorenDataSource;Lcom/galvivo/crypto/TelrorenDataSink;)V", this, __args);
			} finally {
				GC.KeepAlive (source);
				GC.KeepAlive (sink);
			}
		}

		/// <summary>
		/// This is the cached callback delegate for the Encrypt overload that adds the
		/// embedContentInfo flag.
		/// </summary>
		static Delegate cb_encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_Z;
#pragma warning disable 0169
		static Delegate GetEncrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_ZHandler ()
		{
			if (cb_encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_Z == null)
				cb_encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_Encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_Z);
			return cb_encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_Z;
		}

		/// <summary>
		/// embedContentInfo arrives as a plain bool, so it needs no reference lookup or release.
		/// </summary>
		static void n_Encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_source, IntPtr native_sink, bool embedContentInfo)
		{
			global::Com.Galvivo.Crypto.TelrorenChunkCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenChunkCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.TelrorenDataSource source = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenDataSource> (native_source, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.TelrorenDataSink sink = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenDataSink> (native_sink, JniHandleOwnership.DoNotTransfer);
			// The flag is passed unchanged to the three-argument managed Encrypt.
			__this.Encrypt (source, sink, embedContentInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenChunkCipher']/method[@name='encrypt' and count(parameter)=3 and parameter[1][@type='com.galvivo.crypto.TelrorenDataSource'] and parameter[2][@type='com.galvivo.crypto.TelrorenDataSink'] and parameter[3][@type='boolean']]"
		[Register ("encrypt", "(Lcom/galvivo/crypto/TelrorenDataSource;Lcom/galvivo/crypto/TelrorenDataSink;Z)V", "GetEncrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_ZHandler")]
		public virtual unsafe void Encrypt (global::Com.Galvivo.Crypto.TelrorenDataSource source, global::Com.Galvivo.Crypto.TelrorenDataSink sink, bool embedContentInfo)
		{
			// The argument block holds two references and one boolean, in the order the Java
			// signature expects.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				__args [1] = new JniArgumentValue ((sink == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sink).Handle);
				// The bool is stored as a JNI boolean, which matches the "Z" in the signature.
				__args [2] = new JniArgumentValue (embedContentInfo);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("encrypt.(Lcom/galvivo/crypto/TelrorenDataSource;Lcom/galvivo/crypto/TelrorenDataSink;Z)V", this, __args);
			} finally {
				GC.KeepAlive (source);
				GC.KeepAlive (sink);
			}
		}

		/// <summary>
		/// This is the cached callback delegate for the Encrypt overload with both embedContentInfo
		/// and preferredChunkSize.
		/// </summary>
		static Delegate cb_encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_ZJ;
#pragma warning disable 0169
		static Delegate GetEncrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_ZJHandler ()
		{
			if (cb_encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_ZJ == null)
				cb_encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_ZJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZJ_V) n_Encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_ZJ);
			return cb_encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_ZJ;
		}

		/// <summary>
		/// preferredChunkSize arrives as a JNI long, copied by value, so it needs no conversion or
		/// release.
		/// </summary>
		static void n_Encrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_ZJ (IntPtr jnienv, IntPtr native__this, IntPtr native_source, IntPtr native_sink, bool embedContentInfo, long preferredChunkSize)
		{
			global::Com.Galvivo.Crypto.TelrorenChunkCipher __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenChunkCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.TelrorenDataSource source = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenDataSource> (native_source, JniHandleOwnership.DoNotTransfer);
			global::Com.Galvivo.Crypto.TelrorenDataSink sink = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Crypto.TelrorenDataSink> (native_sink, JniHandleOwnership.DoNotTransfer);
			// Both value arguments are forwarded in their Java order to the four-argument managed
			// Encrypt.
			__this.Encrypt (source, sink, embedContentInfo, preferredChunkSize);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenChunkCipher']/method[@name='encrypt' and count(parameter)=4 and parameter[1][@type='com.galvivo.crypto.TelrorenDataSource'] and parameter[2][@type='com.galvivo.crypto.TelrorenDataSink'] and parameter[3][@type='boolean'] and parameter[4][@type='long']]"
		[Register ("encrypt", "(Lcom/galvivo/crypto/TelrorenDataSource;Lcom/galvivo/crypto/TelrorenDataSink;ZJ)V", "GetEncrypt_Lcom_galvivo_crypto_TelrorenDataSource_Lcom_galvivo_crypto_TelrorenDataSink_ZJHandler")]
		public virtual unsafe void Encrypt (global::Com.Galvivo.Crypto.TelrorenDataSource source, global::Com.Galvivo.Crypto.TelrorenDataSink sink, bool embedContentInfo, long preferredChunkSize)
		{
			// The four arguments are two references followed by a boolean and a long. Their order
			// must match "ZJ" in the signature.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				__args [1] = new JniArgumentValue ((sink == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sink).Handle);
				__args [2] = new JniArgumentValue (embedContentInfo);
				// The long is passed unchanged, and no range check is made on the managed side.
				__args [3] = new JniArgumentValue (preferredChunkSize);
				// Only the "ZJ" suffix tells this Java overload apart from the two- and
				// three-argument encrypt methods.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("encrypt.(Lcom/galvivo/crypto/TelrorenDataSource;Lcom/galvivo/crypto/TelrorenDataSink;ZJ)V", this, __args);
			} finally {
				GC.KeepAlive (source);
				GC.KeepAlive (sink);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='TelrorenChunkCipher']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.galvivo.crypto.TelrorenChunkCipher']]"
		[Register ("getCPtr", "(Lcom/galvivo/crypto/TelrorenChunkCipher;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Galvivo.Crypto.TelrorenChunkCipher obj)
		{
			// This is a static Java method, so no instance is passed and only obj fills the
			// argument block.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null obj is passed to Java as a null reference, and whatever Java returns for
				// it comes straight back.
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// The Java long result is returned unchanged as a C# long.
				return _members.StaticMethods.InvokeInt64Method ("getCPtr.(Lcom/galvivo/crypto/TelrorenChunkCipher;)J", __args);
			} finally {
				// obj is kept alive until the static call returns, so its Java handle stays valid
				// throughout.
				GC.KeepAlive (obj);
			}
		}

		/// <summary>
		/// This holds the JNI class name and the managed type used for every field, constructor and
		/// method lookup in this class. Java.Interop caches the resolved IDs by their
		/// "name.signature" strings, so each lookup is resolved only once. The class name must
		/// match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/TelrorenChunkCipher", typeof (TelrorenChunkCipher));
	}
}
