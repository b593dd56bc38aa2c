// Binding types the generator left out of this folder (declared nowhere, used by ICardManager and
// IKeyManager): the com.galvivo.sdk.highlevel classes TelrorenKey, TelrorenBuffer, TelrorenCard,
// TelrorenCards and IdentityValidationToken. Written from those callers: plain managed peers.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Highlevel {
	/// <summary>
	/// Managed peer of the Java class com/galvivo/sdk/highlevel/TelrorenKey, a key the key manager
	/// generates, imports or loads.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/highlevel/TelrorenKey", DoNotGenerateAcw=true)]
	public class TelrorenKey : global::Java.Lang.Object {
		/// <summary>
		/// This holds the JNI class name together with the managed type, and the members below read
		/// from it. The string must match the Register attribute above, and typeof must name this
		/// class, or the peer binds to the wrong Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/highlevel/TelrorenKey", typeof (TelrorenKey));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The base Java.Lang.Object uses this to reach the Java members of
			// com/galvivo/sdk/highlevel/TelrorenKey.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// This is the JNI handle of the Java class resolved by _members. Together with
			// ThresholdType, it tells the base class which Java class and managed type this
			// binding stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The base class compares the runtime type against this value to tell a managed
			// subclass apart from the bound class itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor, and it is protected, so code outside the class hierarchy
		/// can't create a TelrorenKey with new. Instances come from wrapping an existing Java
		/// reference, and transfer decides whether the wrapper takes over that reference.
		/// </summary>
		protected TelrorenKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Managed peer of the Java class com/galvivo/sdk/highlevel/TelrorenBuffer, the bytes a key is
	/// imported from.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/highlevel/TelrorenBuffer", DoNotGenerateAcw=true)]
	public class TelrorenBuffer : global::Java.Lang.Object {
		/// <summary>
		/// This is the same pattern as TelrorenKey. The Java class name and typeof (TelrorenBuffer)
		/// have to change together.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/highlevel/TelrorenBuffer", typeof (TelrorenBuffer));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// This resolves the handle of com/galvivo/sdk/highlevel/TelrorenBuffer through the
			// shared static _members, so every instance sees the same class handle.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Because only this wrapping constructor exists, a TelrorenBuffer can only be obtained
		/// from a Java reference, never built empty on the managed side.
		/// </summary>
		protected TelrorenBuffer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Managed peer of the Java class com/galvivo/sdk/highlevel/TelrorenCard, a card the card
	/// manager creates, publishes or revokes.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/highlevel/TelrorenCard", DoNotGenerateAcw=true)]
	public class TelrorenCard : global::Java.Lang.Object {
		/// <summary>
		/// Each peer class keeps its own static _members. Sharing one between classes would point
		/// every class at a single Java type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/highlevel/TelrorenCard", typeof (TelrorenCard));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// This returns the class handle for com/galvivo/sdk/highlevel/TelrorenCard, which the
			// base Java.Lang.Object uses for its Java calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// transfer tells the base class how to treat javaReference; for example, a local reference
		/// handed over with TransferLocalRef is taken over by the wrapper.
		/// </summary>
		protected TelrorenCard (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Managed peer of the Java class com/galvivo/sdk/highlevel/TelrorenCards, the cards a search
	/// returns.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/highlevel/TelrorenCards", DoNotGenerateAcw=true)]
	public class TelrorenCards : global::Java.Lang.Object {
		/// <summary>
		/// DoNotGenerateAcw=true on this class means the build makes no Java callable wrapper,
		/// because the Java class TelrorenCards already exists.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/highlevel/TelrorenCards", typeof (TelrorenCards));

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
			// This is the managed type recorded in _members, namely typeof (TelrorenCards).
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// As with the other peers, the protected wrapping constructor is the only way an instance
		/// comes into being.
		/// </summary>
		protected TelrorenCards (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// Managed peer of the Java class com/galvivo/sdk/highlevel/IdentityValidationToken, which the
	/// global publish and revoke calls take.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/highlevel/IdentityValidationToken", DoNotGenerateAcw=true)]
	public class IdentityValidationToken : global::Java.Lang.Object {
		/// <summary>
		/// This must name com/galvivo/sdk/highlevel/IdentityValidationToken, matching the Register
		/// attribute on this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/highlevel/IdentityValidationToken", typeof (IdentityValidationToken));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// This is the handle of the Java class, looked up through _members.JniPeerType.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The class has no public constructor, so a token can't be made in managed code; it has to
		/// be wrapped from a Java reference.
		/// </summary>
		protected IdentityValidationToken (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
