/*
 * Gives managed code access to a Java signable-request class and its SignableRequest interface
 * through JNI. Calls on GenericSignableRequest go through the shared _members table, which finds
 * Java fields and methods by name-and-descriptor strings and invokes them. When Java calls a
 * method that a managed subclass overrides, the runtime gets a delegate from the matching
 * Get…Handler method. That delegate's n_ callback finds the managed peer and forwards the call to
 * the override. The two invoker classes wrap Java objects that have no managed subclass, and every
 * wrapper releases the JNI local references it creates.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Client.Requests {
	// Maps this type to an existing Java class, so no new Java class is created for it. The Java
	// type parameter T is erased on the managed side, which is why the snapshot model appears as
	// Java.Lang.Object throughout.
	[global::Android.Runtime.Register ("com/galvivo/sdk/client/requests/GenericSignableRequest", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	#pragma warning disable SA1402
	public abstract class GenericSignableRequest : global::Java.Lang.Object, global::Com.Galvivo.Sdk.Client.Requests.ISignableRequest {
#pragma warning restore SA1402
		// These nine cached delegates serve Java-to-managed calls, one per overridable Java
		// method. Each stays null until its Get…Handler first runs, is then built once, and is
		// reused for every later registration.
		static Delegate? cb_getRequestModel;
		static Delegate? cb_getSignatures;
		static Delegate? cb_appendSignature_Ljava_lang_String_arrayB;
		static Delegate? cb_exportRequest;
		static Delegate? cb_extractSnapshotModel;
		static Delegate? cb_getSnapshot;
		static Delegate? cb_importRequest_Ljava_lang_String_;
		static Delegate? cb_init_Ljava_lang_Object_;
		static Delegate? cb_takeSnapshot;

		// Reads and writes the Java field acceptedSignatures, a java.util.Map, through JNI on
		// every access. The managed side keeps no copy of its own.
		[global::Android.Runtime.RegisterAttribute ("acceptedSignatures")]
		protected global::System.Collections.IDictionary AcceptedSignatures {
			get {
				// The id is the field name, a dot and the JNI type descriptor. It must match the
				// Java field exactly, or the lookup fails at runtime.
				const string __id = "acceptedSignatures.Ljava/util/Map;";

				var __rm = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands the local reference from GetObjectValue to the wrapper,
				// so this getter needs no separate DeleteLocalRef.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "acceptedSignatures.Ljava/util/Map;";

				// Converts the managed dictionary into a local reference to a Java map, which is
				// what SetValue needs.
				var native_value = Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// The Java field holds its own reference after SetValue, so the local one is
					// freed here. The finally block frees it even when SetValue throws, which
					// stops local references from building up in long JNI frames.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Backs the Java field snapshotModel, whose type is erased to Object.
		[global::Android.Runtime.RegisterAttribute ("snapshotModel")]
		protected global::Java.Lang.Object? SnapshotModel {
			get {
				const string __id = "snapshotModel.Ljava/lang/Object;";

				var __rm = _members.InstanceFields.GetObjectValue (__id, this);
				// Returns the existing managed peer for the Java object, or a new Java.Lang.Object
				// wrapper if there is none.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "snapshotModel.Ljava/lang/Object;";

				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Backs the Java byte[] field takenSnapshot.
		[global::Android.Runtime.RegisterAttribute ("takenSnapshot")]
		protected IList<byte>? TakenSnapshot {
			get {
				const string __id = "takenSnapshot.[B";

				var __rm = _members.InstanceFields.GetObjectValue (__id, this);
				// The result wraps the Java array rather than copying it into a managed byte[].
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "takenSnapshot.[B";

				// Converts the managed byte list into a local reference to a Java byte array for
				// the store that follows.
				var native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Backs the Java String field validationToken.
		[global::Android.Runtime.RegisterAttribute ("validationToken")]
		protected string? ValidationToken {
			get {
				const string __id = "validationToken.Ljava/lang/String;";

				var __rm = _members.InstanceFields.GetObjectValue (__id, this);
				// Copies the Java string into a managed string; a null field gives null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "validationToken.Ljava/lang/String;";

				// Creates a new Java string from the value; a null value gives a null handle, so
				// the field becomes null.
				var native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Holds the per-class lookup table for this Java class path and managed type. It resolves
		// each id string to a field or method ID and caches the result, so every member in this
		// class shares it.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/client/requests/GenericSignableRequest", typeof (GenericSignableRequest));
		// Gives the handle of the Java class that _members resolved.
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// The runtime calls this to wrap a Java object that already exists. The transfer argument
		// says whether the wrapper takes ownership of the reference it is given.
		protected GenericSignableRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// The Register attribute on RequestModel's getter names this method. The runtime calls it
		// to bind getRequestModel to a managed override. JNINativeWrapper wraps the callback so
		// that exceptions are handled at the JNI boundary.
		static Delegate GetGetRequestModelHandler ()
		{
			if (cb_getRequestModel == null)
				cb_getRequestModel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestModel);
			return cb_getRequestModel;
		}

		// Entry point when Java calls getRequestModel on an object with a managed subclass.
		// DoNotTransfer is used because the this reference belongs to the JNI caller.
		static IntPtr n_GetRequestModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference, which the Java caller takes over; a null model gives
			// a null handle.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.RequestModel);
		}

		// Reading this property calls Java getRequestModel virtually, so a Java subclass's version
		// runs unless the threshold rule above picks the non-virtual path.
		public virtual unsafe global::Com.Galvivo.Sdk.Client.Model.Dto.SignableRequestModel? RequestModel {
			[Register ("getRequestModel", "()Lcom/galvivo/sdk/client/model/dto/SignableRequestModel;", "GetGetRequestModelHandler")]
			get {
				const string __id = "getRequestModel.()Lcom/galvivo/sdk/client/model/dto/SignableRequestModel;";

				// Passes null for the argument pointer because the Java method takes no
				// parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Model.Dto.SignableRequestModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSignaturesHandler ()
		{
			if (cb_getSignatures == null)
				cb_getSignatures = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignatures);
			return cb_getSignatures;
		}

		// Turns the managed override's dictionary into a Java map local reference for the Java
		// caller.
		static IntPtr n_GetSignatures (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, byte[]>.ToLocalJniHandle (__this.Signatures);
		}

		// Each read calls Java getSignatures and wraps the returned map, keyed by string with
		// byte[] values. The null-forgiving operator only silences the compiler; it does not check
		// the result.
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, byte[]> Signatures {
			[Register ("getSignatures", "()Ljava/util/Map;", "GetGetSignaturesHandler")]
			get {
				const string __id = "getSignatures.()Ljava/util/Map;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string, byte[]>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate GetAppendSignature_Ljava_lang_String_arrayBHandler ()
		{
			if (cb_appendSignature_Ljava_lang_String_arrayB == null)
				cb_appendSignature_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AppendSignature_Ljava_lang_String_arrayB);
			return cb_appendSignature_Ljava_lang_String_arrayB;
		}

		// Copies the Java string and byte array into managed values and calls the override. It
		// then copies the managed array back into the Java array, so byte changes made by the
		// override reach the Java caller.
		static void n_AppendSignature_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_cardId, IntPtr native_signature)
		{
			global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? cardId = global::Android.Runtime.JNIEnv.GetString (native_cardId, JniHandleOwnership.DoNotTransfer);
			byte[]? signature = (byte[]?)global::Android.Runtime.JNIEnv.GetArray (native_signature, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The null-forgiving operators only silence warnings; a null sent from Java still
			// arrives as null.
			__this.AppendSignature (cardId!, signature!);
			if (signature != null)
				global::Android.Runtime.JNIEnv.CopyArray (signature, native_signature);
		}

		// Metadata.xml XPath virtual method reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='GenericSignableRequest']/method[@name='appendSignature' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
		[Register ("appendSignature", "(Ljava/lang/String;[B)V", "GetAppendSignature_Ljava_lang_String_arrayBHandler")]
		public virtual unsafe void AppendSignature (string? cardId, byte[]? signature)
		{
			// Copies the managed bytes into a new Java array and calls appendSignature. Afterwards
			// it copies that Java array back into the caller's array. For example, a 64-byte
			// signature becomes a 64-byte Java array, and any bytes the Java method changes in it
			// show up in signature once the call returns.
			const string __id = "appendSignature.(Ljava/lang/String;[B)V";
			var native_cardId = JNIEnv.NewString (cardId);
			var native_signature = JNIEnv.NewArray (signature);
			try {
				// Two argument slots on the stack, in the same order as the descriptor: cardId,
				// then signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_cardId);
				__args [1] = new JniArgumentValue (native_signature);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The finally block frees both local references even when the Java method throws.
				// The copy-back also runs in that case, and it is skipped when signature is null
				// because no array was created.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cardId);
				if (signature != null) {
					JNIEnv.CopyArray (native_signature, signature);
					JNIEnv.DeleteLocalRef (native_signature);
				}
				// Keeps the managed array reachable until the call and the copy-back have
				// finished.
				global::System.GC.KeepAlive (signature);
			}
		}

		static Delegate GetExportRequestHandler ()
		{
			if (cb_exportRequest == null)
				cb_exportRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ExportRequest);
			return cb_exportRequest;
		}

		// Turns the managed override's string into a new Java string; null gives a null handle.
		static IntPtr n_ExportRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ExportRequest ());
		}

		// Metadata.xml XPath virtual method reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='GenericSignableRequest']/method[@name='exportRequest' and count(parameter)=0]"
		[Register ("exportRequest", "()Ljava/lang/String;", "GetExportRequestHandler")]
		public virtual unsafe string? ExportRequest ()
		{
			// Calls Java exportRequest and copies the result into a managed string; a Java null
			// gives null.
			const string __id = "exportRequest.()Ljava/lang/String;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetExtractSnapshotModelHandler ()
		{
			if (cb_extractSnapshotModel == null)
				cb_extractSnapshotModel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ExtractSnapshotModel);
			return cb_extractSnapshotModel;
		}

		// Hands the override's model object to Java as a new local reference.
		static IntPtr n_ExtractSnapshotModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExtractSnapshotModel ());
		}

		// Metadata.xml XPath virtual method reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='GenericSignableRequest']/method[@name='extractSnapshotModel' and count(parameter)=0]"
		[Register ("extractSnapshotModel", "()Ljava/lang/Object;", "GetExtractSnapshotModelHandler")]
		public virtual unsafe global::Java.Lang.Object? ExtractSnapshotModel ()
		{
			// The return type is Object because T is erased.
			const string __id = "extractSnapshotModel.()Ljava/lang/Object;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Binds Java getSnapshot to a managed override.
		static Delegate GetGetSnapshotHandler ()
		{
			if (cb_getSnapshot == null)
				cb_getSnapshot = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSnapshot);
			return cb_getSnapshot;
		}

		static IntPtr n_GetSnapshot (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed bytes into a new Java array; later changes to either array do not
			// affect the other.
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetSnapshot ());
		}

		// Metadata.xml XPath virtual method reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='GenericSignableRequest']/method[@name='getSnapshot' and count(parameter)=0]"
		[Register ("getSnapshot", "()[B", "GetGetSnapshotHandler")]
		public virtual unsafe byte[]? GetSnapshot ()
		{
			const string __id = "getSnapshot.()[B";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies the Java byte array into a new managed array. TransferLocalRef lets GetArray
			// release the returned reference.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetImportRequest_Ljava_lang_String_Handler ()
		{
			if (cb_importRequest_Ljava_lang_String_ == null)
				cb_importRequest_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ImportRequest_Ljava_lang_String_);
			return cb_importRequest_Ljava_lang_String_;
		}

		// Copies the Java string argument and forwards it to the managed override of
		// ImportRequest.
		static void n_ImportRequest_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_exportedRequest)
		{
			global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? exportedRequest = global::Android.Runtime.JNIEnv.GetString (native_exportedRequest, JniHandleOwnership.DoNotTransfer);
			__this.ImportRequest (exportedRequest!);
		}

		// Metadata.xml XPath virtual method reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='GenericSignableRequest']/method[@name='importRequest' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("importRequest", "(Ljava/lang/String;)V", "GetImportRequest_Ljava_lang_String_Handler")]
		protected virtual unsafe void ImportRequest (string? exportedRequest)
		{
			const string __id = "importRequest.(Ljava/lang/String;)V";
			var native_exportedRequest = JNIEnv.NewString (exportedRequest);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_exportedRequest);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the argument's local reference whether or not importRequest throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_exportedRequest);
			}
		}

		static Delegate GetInit_Ljava_lang_Object_Handler ()
		{
			if (cb_init_Ljava_lang_Object_ == null)
				cb_init_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Init_Ljava_lang_Object_);
			return cb_init_Ljava_lang_Object_;
		}

		// Wraps the Java argument as a managed object without taking ownership, then forwards it
		// to the managed Init override.
		static void n_Init_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_snapshotModel)
		{
			global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? snapshotModel = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_snapshotModel, JniHandleOwnership.DoNotTransfer);
			__this.Init (snapshotModel!);
		}

		// Metadata.xml XPath virtual method reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='GenericSignableRequest']/method[@name='init' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("init", "(Ljava/lang/Object;)V", "GetInit_Ljava_lang_Object_Handler")]
		protected virtual unsafe void Init (global::Java.Lang.Object? snapshotModel)
		{
			const string __id = "init.(Ljava/lang/Object;)V";
			// Makes a local reference for the call, which is released in the finally block.
			var native_snapshotModel = JNIEnv.ToLocalJniHandle (snapshotModel);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_snapshotModel);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_snapshotModel);
				// Keeps snapshotModel reachable until the Java call has returned.
				global::System.GC.KeepAlive (snapshotModel);
			}
		}

		static Delegate GetTakeSnapshotHandler ()
		{
			if (cb_takeSnapshot == null)
				cb_takeSnapshot = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_TakeSnapshot);
			return cb_takeSnapshot;
		}

		// Copies the override's byte array into a new Java array for the caller.
		static IntPtr n_TakeSnapshot (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewArray (__this.TakeSnapshot ());
		}

		// Metadata.xml XPath virtual method reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='GenericSignableRequest']/method[@name='takeSnapshot' and count(parameter)=0]"
		[Register ("takeSnapshot", "()[B", "GetTakeSnapshotHandler")]
		protected virtual unsafe byte[]? TakeSnapshot ()
		{
			// Protected, like ImportRequest and Init. The result is copied into a new managed
			// array, and a Java null gives null.
			const string __id = "takeSnapshot.()[B";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
	}

	/// <summary>
	/// A concrete type the runtime can use to wrap Java objects of the abstract class when no more
	/// specific managed type is registered.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/client/requests/GenericSignableRequest", DoNotGenerateAcw=true)]
	internal class GenericSignableRequestInvoker : GenericSignableRequest {

		public GenericSignableRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Registering this table with the invoker type makes ThresholdType match the invoker
		/// itself. As a result, inherited calls go to the Java implementation virtually.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/client/requests/GenericSignableRequest", typeof (GenericSignableRequestInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}

	/// <summary>
	/// Wraps Java objects that are known only through the SignableRequest interface. It calls them
	/// through raw JNI method IDs rather than through _members.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/client/requests/SignableRequest", DoNotGenerateAcw=true)]
	internal class ISignableRequestInvoker : global::Java.Lang.Object, ISignableRequest {
		/// <summary>
		/// class_ref is a global reference to the wrapped object's own runtime class, not the
		/// interface. The three IDs start at zero and are looked up on that class the first time
		/// each method is used.
		/// </summary>
		IntPtr class_ref;
		IntPtr id_getSignatures;
		IntPtr id_appendSignature_Ljava_lang_String_arrayB;
		IntPtr id_getSnapshot;
		/// <summary>
		/// This table describes the interface, not the object's own class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/client/requests/SignableRequest", typeof (ISignableRequestInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Returns the object's actual class, so threshold checks compare against the concrete
			// Java type.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Gives the interface class, which Validate uses to check instances.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hides the inherited GetObject so that the result is typed as the interface.
		/// </summary>
		public static new ISignableRequest? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ISignableRequest> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument list, so a handle whose object does not
		/// implement the interface is rejected before the wrapper is built. The exception message
		/// names both the actual Java class and the interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.sdk.client.requests.SignableRequest"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference. Zeroing it means a second Dispose does not delete
		/// it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference, which only lives as long as the current JNI
		/// frame. It is promoted to a global one so the method lookups below can use it later, and
		/// the local one is freed at once.
		/// </summary>
		public ISignableRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getSignatures;
#pragma warning disable 0169
		static Delegate GetGetSignaturesHandler ()
		{
			if (cb_getSignatures == null)
				cb_getSignatures = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignatures);
			return cb_getSignatures;
		}

		/// <summary>
		/// Java-to-managed entry for managed classes that implement ISignableRequest directly.
		/// </summary>
		static IntPtr n_GetSignatures (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Client.Requests.ISignableRequest __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.ISignableRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaDictionary<string, byte[]>.ToLocalJniHandle (__this.Signatures);
		}
#pragma warning restore 0169

		/// <summary>
		/// Looks up the method ID once per instance and reuses it afterwards. The local reference
		/// from CallObjectMethod is handed to the dictionary wrapper.
		/// </summary>
		public global::System.Collections.Generic.IDictionary<string, byte[]> Signatures {
			get {
				if (id_getSignatures == IntPtr.Zero)
					id_getSignatures = JNIEnv.GetMethodID (class_ref, "getSignatures", "()Ljava/util/Map;");
				return global::Android.Runtime.JavaDictionary<string, byte[]>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSignatures), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_appendSignature_Ljava_lang_String_arrayB;
#pragma warning disable 0169
		static Delegate GetAppendSignature_Ljava_lang_String_arrayBHandler ()
		{
			if (cb_appendSignature_Ljava_lang_String_arrayB == null)
				cb_appendSignature_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AppendSignature_Ljava_lang_String_arrayB);
			return cb_appendSignature_Ljava_lang_String_arrayB;
		}

		/// <summary>
		/// Like the base-class callback, this copies the managed array back into the Java array
		/// after the call, so edits made by the implementation are visible to Java.
		/// </summary>
		static void n_AppendSignature_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galvivo.Sdk.Client.Requests.ISignableRequest __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.ISignableRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.AppendSignature (p0!, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Copies p1 into a new Java array, calls the Java method, then copies the Java array back
		/// into p1. The local references are freed after the call.
		/// </summary>
		public unsafe void AppendSignature (string? p0, byte[]? p1)
		{
			if (id_appendSignature_Ljava_lang_String_arrayB == IntPtr.Zero)
				id_appendSignature_Ljava_lang_String_arrayB = JNIEnv.GetMethodID (class_ref, "appendSignature", "(Ljava/lang/String;[B)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_appendSignature_Ljava_lang_String_arrayB, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate? cb_getSnapshot;
#pragma warning disable 0169
		static Delegate GetGetSnapshotHandler ()
		{
			if (cb_getSnapshot == null)
				cb_getSnapshot = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSnapshot);
			return cb_getSnapshot;
		}

		static IntPtr n_GetSnapshot (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galvivo.Sdk.Client.Requests.ISignableRequest __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Client.Requests.ISignableRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetSnapshot ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolves the method ID on first use. The returned Java array is copied into a new
		/// managed byte[], and a Java null gives null.
		/// </summary>
		public byte[]? GetSnapshot ()
		{
			if (id_getSnapshot == IntPtr.Zero)
				id_getSnapshot = JNIEnv.GetMethodID (class_ref, "getSnapshot", "()[B");
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSnapshot), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	}
}
