/*
 * Lets .NET code call the static Java method ClaySDKLog.logError with a tag and a Java exception.
 * No instance is involved: the only constructor is protected and wraps an existing reference.
 * Arguments become JNI values, go through the class's StaticMethods table, and the tag's temporary
 * reference is released afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Pelnerel.Claysdk.Internal {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='ClaySDKLog']"
	[global::Android.Runtime.Register("com/pelnerel/claysdk/internal/ClaySDKLog", DoNotGenerateAcw = true)]
	public class ClaySDKLog : global::Java.Lang.Object {
		/// <summary>
		/// Per-class lookup table; the logError method ID is cached here under its "name.signature"
		/// id after the first call.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/pelnerel/claysdk/internal/ClaySDKLog", typeof(ClaySDKLog));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Type is preserved by DynamicDependency, but ILLink can't tell between the IJavaPeerable interface and the implementing type.")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method", Justification = "Delegate targets are preserved via MarshalMemberBuilder.GetOnXXXHandler()")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Type is preserved by DynamicDependency, but ILLink can't tell between the IJavaPeerable interface and the implementing type.")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method", Justification = "Delegate targets are preserved via MarshalMemberBuilder.GetOnXXXHandler()")]
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ClaySDKLog(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='ClaySDKLog']/method[@name='logError' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Exception']]"
		[global::Android.Runtime.Register("logError", "(Ljava/lang/String;Ljava/lang/Exception;)V", "")]
		public static unsafe void LogError(string? tag, global::Java.Lang.Exception? e) {
			// Key in the form "name.signature"; it must match the Java method exactly or the
			// lookup fails at run time.
			const string __id = "logError.(Ljava/lang/String;Ljava/lang/Exception;)V";
			// New local reference for the tag. It is deleted in finally, because repeated log
			// calls would otherwise keep adding local references.
			IntPtr native_tag = JNIEnv.NewString(tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_tag);
				// A null exception is passed as a null Java reference. Otherwise the exception's
				// own Java handle is passed, so no copy of the Java object is made.
				__args[1] = new JniArgumentValue((e == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable)e).Handle);
				// Static invocation on the ClaySDKLog Java class, so no instance handle is
				// involved.
				_members.StaticMethods.InvokeVoidMethod(__id, __args);
			} finally {
				// Runs even when logError throws, so the tag reference is released on every path.
				JNIEnv.DeleteLocalRef(native_tag);
				// Keeps the exception's managed peer alive until the Java call returns, so its
				// handle stays valid during the call.
				GC.KeepAlive(e);
			}
		}
	}
}
