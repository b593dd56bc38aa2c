/*
 * Binds the Java Config class and its nested Config.Keystore class, which hold key-storage
 * settings. These include names for the shared-preferences location and the stored key, the
 * keystore alias and provider name, a key lifetime value, the cipher transformation and an X.500
 * subject name. These are C# const copies of the Java fields and are compiled into callers.
 * KeyAlgorithmRSA and Keystore.IsSupported, by contrast, are read live by calling static Java
 * methods. Each class has its own _members table; the nested one is looked up under the JNI name
 * with a "$" separator.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace Com.Pelnerel.Claysdk.Internal {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='Config']"
	[global::Android.Runtime.Register("com/pelnerel/claysdk/internal/Config", DoNotGenerateAcw = true)]
	public class Config : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='Config']/field[@name='KEY_PK']"
		[global::Android.Runtime.Register("KEY_PK")]
		
		public const string KeyPk = (string) "private_key";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='Config']/field[@name='SHARED_PREFERENCES_LOCATION']"
		[global::Android.Runtime.Register("SHARED_PREFERENCES_LOCATION")]
		
		public const string SharedPreferencesLocation = (string) "com.pelnerel.sdk.encrypted_data";
		
		/// <summary>
		/// Lookup table for the outer Config Java class only; the nested Keystore class keeps a
		/// separate table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/pelnerel/claysdk/internal/Config", typeof(Config));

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

		/// <summary>
		/// Wraps an existing Java Config reference without creating a Java object.
		/// </summary>
		protected Config(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='Config']/constructor[@name='Config' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "<Pending>")]
		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe Config() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// Already set when the runtime is activating a peer for a Java object that exists. In
			// that case no new Java instance may be made.
			if (Handle != IntPtr.Zero)
				return;

			// Uses the runtime type so a managed subclass is created as its own Java class. The
			// handle is set before FinishCreateInstance, which works on this peer.
			var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "<Pending>")]
		public static unsafe string? KeyAlgorithmRSA {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='Config']/method[@name='getKeyAlgorithmRSA' and count(parameter)=0]"
			[global::Android.Runtime.Register("getKeyAlgorithmRSA", "()Ljava/lang/String;", "")]
			get {
				// Unlike the constants above, the algorithm name is fetched from Java on every
				// read.
				const string __id = "getKeyAlgorithmRSA.()Ljava/lang/String;";
				try {
					// Static call with no arguments, hence the null argument pointer.
					var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
					// Copies the text and deletes the returned local reference.
					return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='Config.Keystore']"
		[global::Android.Runtime.Register ("com/pelnerel/claysdk/internal/Config$Keystore", DoNotGenerateAcw=true)]
		public sealed class Keystore : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='Config.Keystore']/field[@name='ALIAS']"
			[global::Android.Runtime.Register ("ALIAS")]
			
			
			
			
			public const string Alias = (string) "com.pelnerel.sdk.privatekey";
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='Config.Keystore']/field[@name='ANDROID_KEY_STORE']"
			[global::Android.Runtime.Register ("ANDROID_KEY_STORE")]
			
			
			
			
			public const string AndroidKeyStore = (string) "AndroidKeyStore";
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='Config.Keystore']/field[@name='KEY_LIFETIME']"
			[global::Android.Runtime.Register ("KEY_LIFETIME")]
			
			
			
			
			public const int KeyLifetime = (int) 50;
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='Config.Keystore']/field[@name='TRANSFORMATION']"
			[global::Android.Runtime.Register ("TRANSFORMATION")]
			
			
			
			
			public const string Transformation = (string) "RSA/ECB/PKCS1Padding";
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='Config.Keystore']/field[@name='X500_PRINCIPAL_NAME']"
			[global::Android.Runtime.Register ("X500_PRINCIPAL_NAME")]
			
			
			
			
			public const string X500PrincipalName = (string) "CN=Example Access B.V., O=Android Authority, C=NL";
			
			/// <summary>
			/// Looked up under "Config$Keystore", the JNI form of a nested class name. Using the
			/// outer name here would resolve a different class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pelnerel/claysdk/internal/Config$Keystore", typeof (Config.Keystore));
			
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification="Type is preserved by DynamicDependency, but ILLink can't tell between the IJavaPeerable interface and the implementing type.")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}
			
			
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method", Justification="Delegate targets are preserved via MarshalMemberBuilder.GetOnXXXHandler()")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification="Type is preserved by DynamicDependency, but ILLink can't tell between the IJavaPeerable interface and the implementing type.")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method", Justification="Delegate targets are preserved via MarshalMemberBuilder.GetOnXXXHandler()")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}
			
			/// <summary>
			/// Wraps an existing Java Config.Keystore reference without creating a Java object.
			/// </summary>
			internal Keystore (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			
			
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='Config.Keystore']/constructor[@name='Config.Keystore' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification="<Pending>")]
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Keystore () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Nonzero only when a Java object already exists for this peer; then construction
				// stops here.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;
				
				// The three steps mirror the Config constructor and must keep the same order.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
			
			/// <summary>
			/// Calls the static Java isSupported on every read. The Java boolean comes back as a
			/// plain bool, so there is no reference to release.
			/// </summary>
			[global::System.Runtime.Versioning.SupportedOSPlatform("android24.0")]
			public static unsafe bool IsSupported {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.pelnerel.claysdk.internal']/class[@name='Config.Keystore']/method[@name='isSupported' and count(parameter)=0]"
				[global::Android.Runtime.Register ("isSupported", "()Z", "")]
				get {
					const string __id = "isSupported.()Z";
					try {
						var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
						return __rm;
					} finally {
					}
				}
			}
		}
	}
}
