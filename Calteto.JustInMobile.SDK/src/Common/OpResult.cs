/*
 * Lets managed code use the Java OpResult class: int result codes as constants, a nested Java enum
 * Group with four named values, and a static GetGroup that classifies a code by calling into Java.
 * The codes are C# constants, so reading them never crosses JNI. Group's static properties,
 * ValueOf, Values and GetGroup each do cross JNI through the static member table of their class,
 * and each wraps the returned local reference in a managed peer. A caller receiving an int code
 * can test it against the constants or pass it to GetGroup to learn whether Java puts it in
 * Accepted, Rejected, Failure or UnknownResult.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Galtatec.Justinmobile.Sdk.Common {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']"
	[global::Android.Runtime.Register ("com/galtatec/justinmobile/sdk/common/OpResult", DoNotGenerateAcw=true)]
	public sealed partial class OpResult : global::Java.Lang.Object {

		/// <summary>
		/// Register ties each constant to its Java field name, but the value is a C# const, so
		/// assemblies that use it embed 2 directly and see a changed Java value only after
		/// recompiling.
		/// </summary>
		[Register ("AUTH_SUCCESS_ACCESS_GRANTED")]
		public const int AuthSuccessAccessGranted = (int) 2;

		[Register ("AUTH_SUCCESS_ACCESS_REJECTED")]
		public const int AuthSuccessAccessRejected = (int) 3;

		[Register ("AUTH_SUCCESS_CANCELLED_KEY")]
		public const int AuthSuccessCancelledKey = (int) 11;

		[Register ("AUTH_SUCCESS_CLOSING_ROLLER")]
		public const int AuthSuccessClosingRoller = (int) 18;

		[Register ("AUTH_SUCCESS_DOOR_IN_OFFICE")]
		public const int AuthSuccessDoorInOffice = (int) 6;

		[Register ("AUTH_SUCCESS_END_OFFICE")]
		public const int AuthSuccessEndOffice = (int) 10;

		/// <summary>
		/// 30 is the largest code here. The codes are sparse (0, 2, 3, 6, 7, 10, 11, 14, 18, 22,
		/// 26, 30), so a table indexed by code needs 31 slots.
		/// </summary>
		[Register ("AUTH_SUCCESS_KEY_PROCESSED")]
		public const int AuthSuccessKeyProcessed = (int) 30;

		[Register ("AUTH_SUCCESS_OPENING_ROLLER")]
		public const int AuthSuccessOpeningRoller = (int) 14;

		[Register ("AUTH_SUCCESS_PIN_REQUIRED")]
		public const int AuthSuccessPinRequired = (int) 7;

		[Register ("AUTH_SUCCESS_STOP_ROLLER")]
		public const int AuthSuccessStopRoller = (int) 22;

		/// <summary>
		/// The only code equal to 0, so an int field left at its default value reads as this code.
		/// </summary>
		[Register ("AUTH_SUCCESS_UNKNOWN_RESULT")]
		public const int AuthSuccessUnknownResult = (int) 0;

		[Register ("AUTH_SUCCESS_WAIT_SECOND_CARD")]
		public const int AuthSuccessWaitSecondCard = (int) 26;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult.Group']"
		[global::Android.Runtime.Register ("com/galtatec/justinmobile/sdk/common/OpResult$Group", DoNotGenerateAcw=true)]
		public sealed partial class Group : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult.Group']/field[@name='ACCEPTED']"
			[Register ("ACCEPTED")]
			public static global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group Accepted {
				get {
					// Each access reads the Java static field through JNI again; nothing is cached
					// on the managed side.
					const string __id = "ACCEPTED.Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// TransferLocalRef passes the local reference from GetObjectValue to the peer,
					// which then handles releasing it.
					return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult.Group']/field[@name='FAILURE']"
			[Register ("FAILURE")]
			public static global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group Failure {
				get {
					const string __id = "FAILURE.Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult.Group']/field[@name='REJECTED']"
			[Register ("REJECTED")]
			public static global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group Rejected {
				get {
					const string __id = "REJECTED.Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult.Group']/field[@name='UNKNOWN_RESULT']"
			[Register ("UNKNOWN_RESULT")]
			public static global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group UnknownResult {
				get {
					const string __id = "UNKNOWN_RESULT.Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Group's own member table for the nested Java class OpResult$Group, separate from
			/// OpResult's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galtatec/justinmobile/sdk/common/OpResult$Group", typeof (Group));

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
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so managed code cannot make new Group values; every instance wraps a
			/// constant that comes from Java.
			/// </summary>
			internal Group (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult.Group']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;", "")]
			public static unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;";
				// Creates a Java string as a local reference; the finally block deletes it even
				// when valueOf throws. Java's valueOf throws for an unknown name.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Names are case-sensitive: ValueOf("ACCEPTED") gives the same Java constant
					// as Accepted, while "Accepted" matches nothing.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult.Group']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;", "")]
			public static unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group[] Values ()
			{
				// Converts the Java array from values() into a managed Group[] in Java declaration
				// order and releases the local array reference.
				return (global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group));
			}
		}

		/// <summary>
		/// Member table for OpResult itself, used by its constructor and GetGroup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galtatec/justinmobile/sdk/common/OpResult", typeof (OpResult));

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
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java OpResult reference; transfer decides ownership.
		/// </summary>
		internal OpResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/constructor[@name='OpResult' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe OpResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero Handle means this peer is already bound to a Java object, so no new Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance allocates the Java object, SetHandle binds it to this peer, and
			// only then does FinishCreateInstance run the Java constructor.
			JniObjectReference __result = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='OpResult']/method[@name='getGroup' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getGroup", "(I)Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;", "")]
		public static unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group GetGroup (int opResult)
		{
			// The code-to-group mapping lives entirely in Java; managed code only passes the int
			// and wraps the answer. For example, GetGroup(AuthSuccessAccessGranted) sends 2 and
			// returns whichever Group Java assigns to it.
			const string __id = "getGroup.(I)Lcom/galtatec/justinmobile/sdk/common/OpResult$Group;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Any int is passed through unchanged, including values that none of the constants
			// above define.
			__args [0] = new JniArgumentValue (opResult);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.OpResult.Group> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

}
