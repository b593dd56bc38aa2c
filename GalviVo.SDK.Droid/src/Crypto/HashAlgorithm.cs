/*
 * Exposes a Java enum of hash algorithms to managed code by reading its constants and calling its
 * static methods through JNI. Every static member goes through the shared `_members` lookup table,
 * which holds the Java class name and the managed type. Each constant getter reads a Java static
 * field on every access and wraps the returned reference. `ValueOf` and `Values` call the Java
 * enum's own static methods and convert the results back into managed objects.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Crypto {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='HashAlgorithm']"
	[global::Android.Runtime.Register ("com/galvivo/sdk/crypto/HashAlgorithm", DoNotGenerateAcw=true)]
	public sealed class HashAlgorithm : global::Java.Lang.Enum {


		/// <summary>
		/// The field is looked up by its name followed by its JNI type signature.
		/// `TransferLocalRef` hands the local reference to the wrapper, which releases it, so no
		/// explicit delete follows.
		/// </summary>
		[global::Android.Runtime.Register ("MD5")]
		public static global::Com.Galvivo.Sdk.Crypto.HashAlgorithm Md5 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.HashAlgorithm> (_members.StaticFields.GetObjectValue ("MD5.Lcom/galvivo/sdk/crypto/HashAlgorithm;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		[global::Android.Runtime.Register ("SHA1")]
		public static global::Com.Galvivo.Sdk.Crypto.HashAlgorithm Sha1 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.HashAlgorithm> (_members.StaticFields.GetObjectValue ("SHA1.Lcom/galvivo/sdk/crypto/HashAlgorithm;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		[global::Android.Runtime.Register ("SHA224")]
		public static global::Com.Galvivo.Sdk.Crypto.HashAlgorithm Sha224 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.HashAlgorithm> (_members.StaticFields.GetObjectValue ("SHA224.Lcom/galvivo/sdk/crypto/HashAlgorithm;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		[global::Android.Runtime.Register ("SHA256")]
		public static global::Com.Galvivo.Sdk.Crypto.HashAlgorithm Sha256 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.HashAlgorithm> (_members.StaticFields.GetObjectValue ("SHA256.Lcom/galvivo/sdk/crypto/HashAlgorithm;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		[global::Android.Runtime.Register ("SHA384")]
		public static global::Com.Galvivo.Sdk.Crypto.HashAlgorithm Sha384 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.HashAlgorithm> (_members.StaticFields.GetObjectValue ("SHA384.Lcom/galvivo/sdk/crypto/HashAlgorithm;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		[global::Android.Runtime.Register ("SHA512")]
		public static global::Com.Galvivo.Sdk.Crypto.HashAlgorithm Sha512 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.HashAlgorithm> (_members.StaticFields.GetObjectValue ("SHA512.Lcom/galvivo/sdk/crypto/HashAlgorithm;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// This handle belongs to the Java class object that `_members` resolved, so it must not be
		/// deleted here.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold values come from `_members`, so they name this enum's Java class and this
		/// managed type, with no per-instance class lookup.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This initializer runs before any static member can be used, so every getter and method
		/// finds the Java class already resolved. The string must match the Java class path
		/// exactly, or field and method lookups fail at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/crypto/HashAlgorithm", typeof (HashAlgorithm));

		/// <summary>
		/// `GetObject` uses this constructor when it wraps an enum reference; `transfer` decides
		/// whether the new wrapper owns that reference.
		/// </summary>
		internal HashAlgorithm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='HashAlgorithm']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/galvivo/sdk/crypto/HashAlgorithm;", "")]
		public static unsafe global::Com.Galvivo.Sdk.Crypto.HashAlgorithm ValueOf (string name)
		{
			// The managed name is copied into a new Java string local reference, which is passed
			// as the single argument of `valueOf`.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/galvivo/sdk/crypto/HashAlgorithm;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.HashAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs even if `valueOf` throws on the Java side, so the string reference is
				// always released.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='HashAlgorithm']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/galvivo/sdk/crypto/HashAlgorithm;", "")]
		public static unsafe global::Com.Galvivo.Sdk.Crypto.HashAlgorithm[] Values ()
		{
			// The Java array returned by `values()` is converted element by element into a managed
			// array of this type, and the local array reference is released.
			return (global::Com.Galvivo.Sdk.Crypto.HashAlgorithm[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/galvivo/sdk/crypto/HashAlgorithm;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Galvivo.Sdk.Crypto.HashAlgorithm));
		}
	}
}
