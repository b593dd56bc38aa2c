/*
 * Wraps the Java class com/galvivo/sdk/BuildConfig so .NET code can create instances and read its
 * DEBUG flag. Debug is a C# const, so reading it makes no JNI call. Every handle and type lookup
 * goes through the shared static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.sdk']/class[@name='BuildConfig']"
	[global::Android.Runtime.RegisterAttribute ("com/galvivo/sdk/BuildConfig", DoNotGenerateAcw = true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		/// <summary>
		/// Gives the JNI class handle held by _members, for code that needs the raw Java class
		/// reference.
		/// </summary>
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
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the JNI reference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/BuildConfig", typeof (BuildConfig));

		// Fields
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = true;

		// Java instance constructor(s)
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this instance, stop here so a second Java
			// object is not created.
			if (Handle != IntPtr.Zero)
				return;

			// Start, SetHandle and Finish must run in this order: the Java object is created for
			// the runtime type from GetType(), its local reference is handed over to this wrapper,
			// and only then is construction completed.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
