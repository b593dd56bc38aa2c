/*
 * Wraps Java objects of class com/galtatec/justinmobile/sdk/model/Result as managed peers, with
 * the same JNI lookup plumbing as JustinException but deriving from Java.Lang.Object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Galtatec.Justinmobile.Sdk.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.model']/class[@name='Result']"
	[global::Android.Runtime.Register ("com/galtatec/justinmobile/sdk/model/Result", DoNotGenerateAcw=true)]
	public partial class Result : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galtatec/justinmobile/sdk/model/Result", typeof (Result));

		/// <summary>
		/// Declared new to hide the class_ref inherited from Java.Lang.Object, so code in this type
		/// gets the Result class handle rather than that of java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Returns typeof (Result) as stored in _members; the runtime treats an instance whose
			// type differs from this as a managed subclass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor when it wraps a Result that comes from Java, for
		/// example the one passed to OnSuccess.
		/// </summary>
		protected Result (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
