// Binding types the generator left out of this folder (declared nowhere, used by
// Telroren_crypto_javaJNI and TelrorenChunkCipher): the com.galvivo.crypto classes those pass to
// Java. Written from those callers: each one is a plain managed peer of its Java class, with no
// Java members of its own bound.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto {
	/// <summary>
	/// Managed peer of the Java class com/galvivo/crypto/TelrorenAsn1Compatible, an object that
	/// converts to and from ASN.1.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/TelrorenAsn1Compatible", DoNotGenerateAcw=true)]
	public class TelrorenAsn1Compatible : global::Java.Lang.Object {
		/// <summary>
		/// This table is created once when the type is first used. Its JNI name must stay identical
		/// to the one in the Register attribute, because the attribute maps the type for the
		/// runtime while this table resolves the class for calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/TelrorenAsn1Compatible", typeof (TelrorenAsn1Compatible));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Hands the runtime the JNI class handle held by _members, so calls made for a managed
			// subclass can still reach this class's own Java implementation.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this to wrap a Java reference it receives. With no other constructor,
		/// managed code gets instances only through such wrapping or through subclasses.
		/// </summary>
		protected TelrorenAsn1Compatible (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Managed peer of the Java class com/galvivo/crypto/TelrorenCustomParams, a set of named data,
	/// integer and string parameters.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/TelrorenCustomParams", DoNotGenerateAcw=true)]
	public class TelrorenCustomParams : global::Java.Lang.Object {
		/// <summary>
		/// Each peer type keeps its own table; sharing one between types would resolve every
		/// instance against the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/TelrorenCustomParams", typeof (TelrorenCustomParams));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this type's own table rather than the base class's, so peer lookups resolve
			// com/galvivo/crypto/TelrorenCustomParams and not java/lang/Object.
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
		/// The transfer argument tells the new peer what to do with the handle. For example,
		/// TransferLocalRef makes the peer take over a local reference and delete it once it holds
		/// its own global reference, while DoNotTransfer leaves the caller's reference alone.
		/// </summary>
		protected TelrorenCustomParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Managed peer of the Java class com/galvivo/crypto/TelrorenDataSink, where a chunk cipher
	/// writes its output.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/TelrorenDataSink", DoNotGenerateAcw=true)]
	public class TelrorenDataSink : global::Java.Lang.Object {
		/// <summary>
		/// TelrorenDataSink and TelrorenDataSource each build their own table from different JNI
		/// names, so a sink is not resolved against the source class or the reverse.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/TelrorenDataSink", typeof (TelrorenDataSink));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Same handle as the table's peer type; it changes only if the JNI name in _members
			// changes.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Pairs with ThresholdClass: when an instance's type equals this value the runtime
			// calls Java virtually, and otherwise it treats the instance as a managed subclass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected and the only constructor, so managed code does not create sinks itself; it
		/// gets them as wrappers around references that Java hands over.
		/// </summary>
		protected TelrorenDataSink (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Managed peer of the Java class com/galvivo/crypto/TelrorenDataSource, where a chunk cipher
	/// reads its input.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/TelrorenDataSource", DoNotGenerateAcw=true)]
	public class TelrorenDataSource : global::Java.Lang.Object {
		/// <summary>
		/// The string uses slashes, as JNI class names require, and its case must match the Java
		/// class, since JNI lookups are case-sensitive.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/TelrorenDataSource", typeof (TelrorenDataSource));

		/// <summary>
		/// These attributes hide the plumbing property from debugger views and IntelliSense; it
		/// holds no data of its own.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reads the handle through _members on each access instead of keeping a copy in a
			// field of this class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Passes both arguments straight to Java.Lang.Object, which handles all reference
		/// ownership; this class adds no state of its own.
		/// </summary>
		protected TelrorenDataSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Managed peer of the Java class com/galvivo/crypto/TelrorenHash, a hash and HMAC calculator.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/TelrorenHash", DoNotGenerateAcw=true)]
	public class TelrorenHash : global::Java.Lang.Object {
		/// <summary>
		/// The Type passed in becomes ManagedPeerType, which ThresholdType reports. Copying this
		/// class for another Java type means changing both the string and the typeof.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/TelrorenHash", typeof (TelrorenHash));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Every instance of this type returns the same static table, so this property holds no
			// per-object data.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Resolved through the shared static table, so all instances of this type report one
			// class handle.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Also reached when Java hands back a TelrorenHash object that has no managed peer yet;
		/// the runtime builds one through this constructor.
		/// </summary>
		protected TelrorenHash (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Managed peer of the Java class com/galvivo/crypto/TelrorenPBKDF, a password-based key
	/// derivation.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/TelrorenPBKDF", DoNotGenerateAcw=true)]
	public class TelrorenPBKDF : global::Java.Lang.Object {
		/// <summary>
		/// Static readonly, so the table is fixed for the life of the process once the type
		/// initializes.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/TelrorenPBKDF", typeof (TelrorenPBKDF));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Overriding this property is what makes the runtime use
			// com/galvivo/crypto/TelrorenPBKDF for this type instead of the base class's table.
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
			// Reports typeof (TelrorenPBKDF) from the table; a managed subclass of this type
			// therefore never equals it and takes the non-virtual path.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Keeps the base constructor's contract: the reference and transfer mode come from the
		/// runtime, not from user code.
		/// </summary>
		protected TelrorenPBKDF (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Managed peer of the Java class com/galvivo/crypto/TelrorenTinyCipher, a cipher for short
	/// data.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/crypto/TelrorenTinyCipher", DoNotGenerateAcw=true)]
	public class TelrorenTinyCipher : global::Java.Lang.Object {
		/// <summary>
		/// Same pattern as the other peers in this namespace; only the JNI name and the typeof
		/// differ.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/crypto/TelrorenTinyCipher", typeof (TelrorenTinyCipher));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Exposed publicly because the runtime reads it through the peer interface, but hidden
			// from editors by the attributes above.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// A JNI class handle for com/galvivo/crypto/TelrorenTinyCipher as registered in
			// _members, not a handle to any single object.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Like the other peers here, this type has no parameterless or public constructor, so its
		/// instances come from Java references.
		/// </summary>
		protected TelrorenTinyCipher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
