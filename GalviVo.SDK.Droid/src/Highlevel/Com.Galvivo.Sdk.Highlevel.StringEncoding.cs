/*
 * Exposes a Java enum to C# as a sealed wrapper class, so managed code can reach its Base64, Hex
 * and UTF8 constants and its valueOf and values methods. Every member resolves through one shared
 * JniPeerMembers table keyed to the Java class name. Each constant property reads a static field
 * by a name-plus-signature id and wraps the returned local reference in a managed peer. ValueOf
 * turns its argument into a Java string first and releases that reference when the call ends.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Highlevel
{
	// Metadata.xml XPath enum reference: path="/api/package[@name='com.galvivo.sdk.highlevel']/enum[@name='StringEncoding']"
	[global::Android.Runtime.Register ("com/galvivo/sdk/highlevel/StringEncoding", DoNotGenerateAcw=true)]
	public sealed class StringEncoding : global::Java.Lang.Enum {
		/// <summary>
		/// The shared member table that every property and method below uses to resolve fields and
		/// methods, so the class name string must match the Java class exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galvivo/sdk/highlevel/StringEncoding", typeof (StringEncoding));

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
		/// Wraps an existing Java object; transfer tells the base class whether the wrapper takes
		/// over the reference.
		/// </summary>
		internal StringEncoding (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		[Register ("Base64")]
		public static StringEncoding Base64 {
			get {
				// The id joins the Java field name and its type signature with a dot; if either
				// disagrees with the Java side, the field lookup fails at runtime.
				const string __id = "Base64.Lcom/galvivo/sdk/highlevel/StringEncoding;";
				var __o = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from the field read to GetObject,
				// which takes charge of releasing it.
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Highlevel.StringEncoding> (__o.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Hex")]
		public static StringEncoding Hex {
			get {
				const string __id = "Hex.Lcom/galvivo/sdk/highlevel/StringEncoding;";
				var __o = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Highlevel.StringEncoding> (__o.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvivo.sdk.highlevel']/enum[@name='StringEncoding']/field[@name='UTF8']"
		[Register ("UTF8")]
		public static StringEncoding Utf8 {
			get {
				const string __id = "UTF8.Lcom/galvivo/sdk/highlevel/StringEncoding;";
				var __o = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Highlevel.StringEncoding> (__o.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.highlevel']/enum[@name='StringEncoding']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/galvivo/sdk/highlevel/StringEncoding;", "")]
		public static unsafe global::Com.Galvivo.Sdk.Highlevel.StringEncoding ValueOf (string name)
		{
			// NewString creates a JNI local reference for the name; the finally block deletes it
			// whether valueOf returns or throws.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's valueOf matches the Java constant name exactly, so "UTF8" resolves while
				// "Utf8", the C# property name, throws.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/galvivo/sdk/highlevel/StringEncoding;", __args);
				return global::Java.Lang.Object.GetObject<Com.Galvivo.Sdk.Highlevel.StringEncoding> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.highlevel']/enum[@name='StringEncoding']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/galvivo/sdk/highlevel/StringEncoding;", "")]
		public static unsafe Com.Galvivo.Sdk.Highlevel.StringEncoding[] Values ()
		{
			const string __id = "values.()[Lcom/galvivo/sdk/highlevel/StringEncoding;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray copies the returned Java array into a managed array of wrappers and takes
			// over the array's local reference.
			return (Com.Galvivo.Sdk.Highlevel.StringEncoding[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Galvivo.Sdk.Highlevel.StringEncoding));
		}
	}
}
