// Binding type the generator left out of this folder (declared nowhere, used by TelrorenClient):
// com.galvivo.sdk.client.TelrorenClientContext. Written from that caller: a plain managed peer.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Client {
	/// <summary>
	/// Managed peer of the Java class com/galvivo/sdk/client/TelrorenClientContext, which a
	/// TelrorenClient is built from.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/client/TelrorenClientContext", DoNotGenerateAcw=true)]
	public class TelrorenClientContext : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/client/TelrorenClientContext", typeof (TelrorenClientContext));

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

		protected TelrorenClientContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
