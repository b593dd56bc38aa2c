/*
 * Exposes the Java BuildConfig class to .NET as a managed peer. It holds C# constants that mirror
 * the Java fields under their registered names, plus the plumbing that lets an instance wrap or
 * create a Java object. All JNI lookups go through the single static _members table, which the
 * override properties hand to the Java.Lang.Object base. Because the values are C# const, callers
 * compile them in and never read them from Java at run time, so a change here only reaches code
 * that is rebuilt.
 */
using System;
namespace Com.Pelnerel.Claysdk {
	
	
	/// <summary>
	/// DoNotGenerateAcw=true keeps the Android build from emitting a Java callable wrapper, because
	/// this type binds to an existing Java class of that JNI name rather than defining one.
	/// </summary>
	[global::Android.Runtime.Register ("com/pelnerel/claysdk/BuildConfig", DoNotGenerateAcw=true)]
	sealed public class BuildConfig : global::Java.Lang.Object {
		
		/// <summary>
		/// Created once per class. It resolves the Java class by JNI name on first use and caches
		/// it together with member IDs looked up by "name.signature" keys, so every member below
		/// shares one lookup table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pelnerel/claysdk/BuildConfig", typeof (global::Com.Pelnerel.Claysdk.BuildConfig));
		
		/// <summary>
		/// Handle of the Java class as resolved by _members. The new modifier hides the member of
		/// the same name inherited from Java.Lang.Object.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// Handing out this class's table lets the Java.Lang.Object base look up and invoke members
		/// on the BuildConfig Java class instead of on java.lang.Object.
		/// </summary>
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
		protected override nint ThresholdClass {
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
		/// Wraps an existing Java reference without creating a Java object. Transfer decides
		/// whether this peer takes over the caller's local or global reference or makes its own.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification="<Pending>")]
		[global::System.Runtime.Versioning.SupportedOSPlatform("android21.0")]
		internal BuildConfig (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		/// <summary>
		/// Creates a new Java BuildConfig through the no-argument Java constructor registered as
		/// "()V". The base receives a zero handle, so no Java object exists until the steps below
		/// run.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification="<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method", Justification="Delegate targets are preserved via MarshalMemberBuilder.GetOnXXXHandler()")]
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		[global::System.Runtime.Versioning.SupportedOSPlatform("android21.0")]
		public unsafe BuildConfig () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java created the object first and the runtime is
			// activating its managed peer. Creating a second Java instance then would leave this
			// peer bound to a different object than the one Java holds.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;
			
			// Passing the runtime type rather than typeof(BuildConfig) makes a managed subclass
			// get an instance of its own Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// TransferLocalRef lets the peer take ownership of the returned reference. The handle
			// has to be set here, because FinishCreateInstance receives this peer and works on its
			// handle.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelnerel.claysdk']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "com.pelnerel.claysdk";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelnerel.claysdk']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelnerel.claysdk']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = (bool) false;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelnerel.claysdk']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = (string) "";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelnerel.claysdk']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelnerel.claysdk']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = (string) "1.0";
	}
}
