/*
 * Wraps four Java request classes as managed peers that derive from GenericSignableRequest:
 * PublishCardRequest, PublishGlobalCardRequest, RevokeCardRequest and RevokeGlobalCardRequest.
 * Each class keeps one static JniPeerMembers, keyed by its JNI class name, and its class_ref,
 * JniPeerMembers, ThresholdClass and ThresholdType members all read through that object. Each
 * public constructor turns its managed arguments into JNI values and starts the Java instance for
 * the runtime type. It binds the returned handle to this peer, then finishes construction with the
 * matching JNI signature and frees its local references in a finally block. The protected (IntPtr,
 * JniHandleOwnership) constructors instead wrap a Java object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Client.Requests
{
    /// <summary>
    /// Managed wrapper over the Java class com/galvivo/sdk/client/requests/PublishCardRequest.
    /// DoNotGenerateAcw is set because the Java class already exists, so no Java callable wrapper
    /// is emitted for it. The name here must match the one passed to XAPeerMembers below.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("com/galvivo/sdk/client/requests/PublishCardRequest", DoNotGenerateAcw=true)]
    public class PublishCardRequest : global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest {

        /// <summary>
        /// Returns the JNI class reference that _members resolved for the PublishCardRequest Java
        /// class. The new modifier hides the inherited class_ref, so code in this type that reads
        /// class_ref gets this class and not the parent request class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object this type's peer members, so member lookups made through
        /// the base resolve against the PublishCardRequest Java class rather than the parent's.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and managed type this binding
        /// stands for. The base compares them with the runtime type to tell a plain instance of
        /// this binding from a managed subclass of it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            // Comes from the typeof argument given to XAPeerMembers, so it stays
            // PublishCardRequest even when the instance is a subclass.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists and creates no new one. transfer decides whether
        /// this peer takes over the given reference or leaves it with the caller. Both values go
        /// straight to GenericSignableRequest.
        /// </summary>
        protected PublishCardRequest (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Static, so every instance shares one lookup of the Java class and its constructors.
        /// class_ref, JniPeerMembers and ThresholdClass read from it, and ManagedPeerType comes
        /// from the typeof argument given here.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/client/requests/PublishCardRequest", typeof (PublishCardRequest));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='PublishCardRequest']/constructor[@name='PublishCardRequest' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.util.Map&lt;java.lang.String, byte[]&gt;']]"
        [Register (".ctor", "([BLjava/util/Map;)V", "")]
        public unsafe PublishCardRequest (byte[] snapshot, global::System.Collections.Generic.IDictionary<string, byte[]> signatures) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call passed IntPtr.Zero, so Handle is normally still zero at this point. A
            // nonzero handle means this peer is already bound to a Java instance, so the body
            // returns rather than creating and binding a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Copies the managed bytes into a new Java byte[] held as a local reference. The
            // finally block only copies back and releases it when snapshot is non-null.
            IntPtr native_snapshot = global::Android.Runtime.JNIEnv.NewArray (snapshot);
            // Converts the managed dictionary into a java.util.Map local reference for the Map
            // slot of the signature. The declared Java type is a Map from String to byte[].
            IntPtr native_signatures = global::Android.Runtime.JavaDictionary<string, byte[]>.ToLocalJniHandle (signatures);
            try {
                // The arguments sit in a stack buffer, one JniArgumentValue per parameter, in
                // descriptor order. "([BLjava/util/Map;)V" reads as byte[] then Map, with a void
                // return, so slot 0 is snapshot and slot 1 is signatures.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_snapshot);
                __args [1] = new JniArgumentValue (native_signatures);
                // Starts the Java instance for the runtime type from GetType() rather than a fixed
                // class, so a managed subclass is created through its own Java class. The returned
                // reference is not yet bound to anything.
                var __r = _members.InstanceMethods.StartCreateInstance ("([BLjava/util/Map;)V", GetType (), __args);
                // Binds the new reference to this peer before FinishCreateInstance, so calls made
                // back into this object during Java construction can reach the managed peer.
                // TransferLocalRef lets SetHandle take over the local reference instead of leaving
                // it for the caller to free.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Must repeat the descriptor and argument buffer given to StartCreateInstance. A
                // different descriptor would select a different Java constructor overload.
                _members.InstanceMethods.FinishCreateInstance ("([BLjava/util/Map;)V", this, __args);
            } finally {
                // When snapshot is null there is no array reference to copy from or release.
                // Otherwise any bytes the Java constructor changed in its array are copied back
                // into the caller's managed array before the local reference is deleted.
                if (snapshot != null) {
                    if (native_snapshot != IntPtr.Zero)
                        global::Android.Runtime.JNIEnv.CopyArray (native_snapshot, snapshot);
                    JNIEnv.DeleteLocalRef (native_snapshot);
                }
                // Runs both on success and when StartCreateInstance or the Java constructor threw,
                // because it sits in the finally block. Without it, each failed construction would
                // leave a Map local reference behind.
                JNIEnv.DeleteLocalRef (native_signatures);
                // Keeps the managed arguments reachable until the Java call has returned. Without
                // this, the collector could finalize them while their converted Java values are
                // still being read.
                global::System.GC.KeepAlive (snapshot);
                global::System.GC.KeepAlive (signatures);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='PublishCardRequest']/constructor[@name='PublishCardRequest' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe PublishCardRequest (string? stringifiedRequest) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The same guard as in the other constructors. A handle that is already set stops the
            // body before any Java string is created.
            if (Handle != IntPtr.Zero)
                return;

            // Builds the request from a single string. NewString copies its characters into a Java
            // string local reference, so the managed string need not stay reachable after this
            // line and has no KeepAlive below.
            IntPtr native_stringifiedRequest = JNIEnv.NewString (stringifiedRequest);
            try {
                // One slot for the descriptor "(Ljava/lang/String;)V", which picks the
                // single-String constructor among the Java overloads.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_stringifiedRequest);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
            } finally {
                // Frees the Java string whether construction succeeded or threw.
                JNIEnv.DeleteLocalRef (native_stringifiedRequest);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='PublishCardRequest']/constructor[@name='PublishCardRequest' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]']]"
        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;[B)V", "")]
        public unsafe PublishCardRequest (string? identity, string? identityType, byte[]? publicKeyData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when the peer already has a Java handle, before any of the three local
            // references are made.
            if (Handle != IntPtr.Zero)
                return;

            // identity and identityType become two Java string local references and publicKeyData
            // a Java byte[]. Each is released on its own in the finally block.
            IntPtr native_identity = JNIEnv.NewString (identity);
            IntPtr native_identityType = JNIEnv.NewString (identityType);
            IntPtr native_publicKeyData = JNIEnv.NewArray (publicKeyData);
            try {
                // Slot order follows "(Ljava/lang/String;Ljava/lang/String;[B)V": identity,
                // identityType, then publicKeyData. Swapping the two strings would still match the
                // signature but would pass the values in the wrong roles.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_identity);
                __args [1] = new JniArgumentValue (native_identityType);
                __args [2] = new JniArgumentValue (native_publicKeyData);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;[B)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;[B)V", this, __args);
            } finally {
                // The string references are released unconditionally. Only the array release below
                // is guarded by a null check on the managed argument.
                JNIEnv.DeleteLocalRef (native_identity);
                JNIEnv.DeleteLocalRef (native_identityType);
                // When publicKeyData is non-null, bytes the Java side changed during construction
                // are copied back into it before the reference is freed. A null publicKeyData
                // skips both steps.
                if (publicKeyData != null) {
                    if (native_publicKeyData != IntPtr.Zero)
                        JNIEnv.CopyArray (native_publicKeyData, publicKeyData);
                    JNIEnv.DeleteLocalRef (native_publicKeyData);
                }
                // Keeps publicKeyData reachable until after the Java call, in the same way as
                // snapshot in the first constructor.
                global::System.GC.KeepAlive (publicKeyData);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='PublishCardRequest']/constructor[@name='PublishCardRequest' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.galvivo.sdk.client.model.CardInfoModel']]"
        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;[BLcom/galvivo/sdk/client/model/CardInfoModel;)V", "")]
        public unsafe PublishCardRequest (string? identity, string? identityType, byte[]? publicKeyData, global::Com.Galvivo.Sdk.Client.Model.CardInfoModel? info) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java handle is already bound, so none of the conversions below
            // run.
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_identity = JNIEnv.NewString (identity);
            IntPtr native_identityType = JNIEnv.NewString (identityType);
            IntPtr native_publicKeyData = JNIEnv.NewArray (publicKeyData);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_identity);
                __args [1] = new JniArgumentValue (native_identityType);
                __args [2] = new JniArgumentValue (native_publicKeyData);
                // info is passed by its existing Java handle, not converted, so no local reference
                // is made for it and none is deleted in finally. A null info becomes IntPtr.Zero,
                // which the Java constructor receives as null.
                __args [3] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
                // The fourth descriptor entry, Lcom/galvivo/sdk/client/model/CardInfoModel;, must
                // match the Java type of the object whose handle sits in slot 3.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;[BLcom/galvivo/sdk/client/model/CardInfoModel;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;[BLcom/galvivo/sdk/client/model/CardInfoModel;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_identity);
                JNIEnv.DeleteLocalRef (native_identityType);
                if (publicKeyData != null) {
                    if (native_publicKeyData != IntPtr.Zero)
                        JNIEnv.CopyArray (native_publicKeyData, publicKeyData);
                    JNIEnv.DeleteLocalRef (native_publicKeyData);
                }
                global::System.GC.KeepAlive (publicKeyData);
                // Only info's raw handle sits in __args. If info were collected and finalized
                // before the call read that slot, its Java reference could already be released.
                global::System.GC.KeepAlive (info);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='PublishCardRequest']/constructor[@name='PublishCardRequest' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.galvivo.sdk.client.model.CardInfoModel'] and parameter[5][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;[BLcom/galvivo/sdk/client/model/CardInfoModel;Ljava/util/Map;)V", "")]
        public unsafe PublishCardRequest (string? identity, string? identityType, byte[]? publicKeyData, global::Com.Galvivo.Sdk.Client.Model.CardInfoModel? info, global::System.Collections.Generic.IDictionary<string, string>? customFields) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early on an already bound handle, before the Map conversion below.
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_identity = JNIEnv.NewString (identity);
            IntPtr native_identityType = JNIEnv.NewString (identityType);
            IntPtr native_publicKeyData = JNIEnv.NewArray (publicKeyData);
            // customFields becomes a java.util.Map local reference for the fifth parameter. That
            // reference is released in finally along with the string references.
            IntPtr native_customFields = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (customFields);
            try {
                // Five slots in descriptor order: identity, identityType, publicKeyData, info,
                // customFields.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (native_identity);
                __args [1] = new JniArgumentValue (native_identityType);
                __args [2] = new JniArgumentValue (native_publicKeyData);
                __args [3] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
                __args [4] = new JniArgumentValue (native_customFields);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;[BLcom/galvivo/sdk/client/model/CardInfoModel;Ljava/util/Map;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;[BLcom/galvivo/sdk/client/model/CardInfoModel;Ljava/util/Map;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_identity);
                JNIEnv.DeleteLocalRef (native_identityType);
                if (publicKeyData != null) {
                    if (native_publicKeyData != IntPtr.Zero)
                        JNIEnv.CopyArray (native_publicKeyData, publicKeyData);
                    JNIEnv.DeleteLocalRef (native_publicKeyData);
                }
                // Frees the Map reference made from customFields. The dictionary itself is kept
                // reachable below until the call is over.
                JNIEnv.DeleteLocalRef (native_customFields);
                global::System.GC.KeepAlive (publicKeyData);
                global::System.GC.KeepAlive (info);
                // customFields joins publicKeyData and info in staying reachable until the Java
                // constructor has returned.
                global::System.GC.KeepAlive (customFields);
            }
        }

    }

    /// <summary>
    /// Managed wrapper over com/galvivo/sdk/client/requests/PublishGlobalCardRequest. Its
    /// constructors mirror PublishCardRequest, with a validationToken string added after the key
    /// data.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("com/galvivo/sdk/client/requests/PublishGlobalCardRequest", DoNotGenerateAcw=true)]
    public class PublishGlobalCardRequest : global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest {

        /// <summary>
        /// JNI class reference for the PublishGlobalCardRequest Java class, hiding the parent's
        /// class_ref in the same way as in PublishCardRequest.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Routes base member lookups to the PublishGlobalCardRequest Java class through this
        /// type's own _members.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, identifies this binding so the base can tell it apart from
        /// a managed subclass.
        /// </summary>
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

        /// <summary>
        /// Wraps an existing Java PublishGlobalCardRequest reference without creating a new Java
        /// object.
        /// </summary>
        protected PublishGlobalCardRequest (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// The one shared JniPeerMembers for this type. Its JNI name is the same string given in
        /// the class's Register attribute.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/client/requests/PublishGlobalCardRequest", typeof (PublishGlobalCardRequest));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='PublishGlobalCardRequest']/constructor[@name='PublishGlobalCardRequest' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map&lt;java.lang.String, byte[]&gt;']]"
        [Register (".ctor", "([BLjava/lang/String;Ljava/util/Map;)V", "")]
        public unsafe PublishGlobalCardRequest (byte[] snapshot, string? validationToken, global::System.Collections.Generic.IDictionary<string, byte[]> signatures) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns before any conversion when this peer already holds a Java handle.
            if (Handle != IntPtr.Zero)
                return;

            // Three local references in the order of "([BLjava/lang/String;Ljava/util/Map;)V": the
            // snapshot bytes, the token string, then the signatures Map.
            IntPtr native_snapshot = global::Android.Runtime.JNIEnv.NewArray (snapshot);
            IntPtr native_validationToken = global::Android.Runtime.JNIEnv.NewString (validationToken);
            // Produces the java.util.Map for the last parameter, whose declared Java type maps
            // String keys to byte[] values.
            IntPtr native_signatures = global::Android.Runtime.JavaDictionary<string, byte[]>.ToLocalJniHandle (signatures);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_snapshot);
                __args [1] = new JniArgumentValue (native_validationToken);
                __args [2] = new JniArgumentValue (native_signatures);
                // Starts the instance for GetType(), so a subclass of this binding is created
                // through its own Java class.
                var __r = _members.InstanceMethods.StartCreateInstance ("([BLjava/lang/String;Ljava/util/Map;)V", GetType (), __args);
                // Binds the handle before the Java constructor completes, in the same order and
                // for the same reason as in PublishCardRequest.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("([BLjava/lang/String;Ljava/util/Map;)V", this, __args);
            } finally {
                // The snapshot array is copied back and freed only when a managed snapshot was
                // given. The token and Map references below are released without that check.
                if (snapshot != null) {
                    if (native_snapshot != IntPtr.Zero)
                        global::Android.Runtime.JNIEnv.CopyArray (native_snapshot, snapshot);
                    JNIEnv.DeleteLocalRef (native_snapshot);
                }
                JNIEnv.DeleteLocalRef (native_validationToken);
                JNIEnv.DeleteLocalRef (native_signatures);
                // Only the two non-string arguments are kept alive. validationToken was already
                // copied into a Java string.
                global::System.GC.KeepAlive (snapshot);
                global::System.GC.KeepAlive (signatures);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='PublishGlobalCardRequest']/constructor[@name='PublishGlobalCardRequest' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe PublishGlobalCardRequest (string? stringifiedRequest) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java handle is already bound.
            if (Handle != IntPtr.Zero)
                return;

            // Builds the request from one string. It shares the descriptor "(Ljava/lang/String;)V"
            // with the other classes here, but the call resolves against this class's _members.
            IntPtr native_stringifiedRequest = JNIEnv.NewString (stringifiedRequest);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_stringifiedRequest);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_stringifiedRequest);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='PublishGlobalCardRequest']/constructor[@name='PublishGlobalCardRequest' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='java.lang.String']]"
        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;[BLjava/lang/String;)V", "")]
        public unsafe PublishGlobalCardRequest (string? identity, string? identityType, byte[]? publicKeyData, string? validationToken) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns before the four conversions below if a handle already exists.
            if (Handle != IntPtr.Zero)
                return;

            // Four local references. The descriptor
            // "(Ljava/lang/String;Ljava/lang/String;[BLjava/lang/String;)V" places validationToken
            // last, after the key bytes.
            IntPtr native_identity = JNIEnv.NewString (identity);
            IntPtr native_identityType = JNIEnv.NewString (identityType);
            IntPtr native_publicKeyData = JNIEnv.NewArray (publicKeyData);
            IntPtr native_validationToken = JNIEnv.NewString (validationToken);
            try {
                // Slots 0 to 3 hold identity, identityType, publicKeyData and validationToken, in
                // descriptor order.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_identity);
                __args [1] = new JniArgumentValue (native_identityType);
                __args [2] = new JniArgumentValue (native_publicKeyData);
                __args [3] = new JniArgumentValue (native_validationToken);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;[BLjava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;[BLjava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_identity);
                JNIEnv.DeleteLocalRef (native_identityType);
                // Copies Java-side changes back into publicKeyData and releases the array
                // reference, but only when a managed array was passed.
                if (publicKeyData != null) {
                    if (native_publicKeyData != IntPtr.Zero)
                        JNIEnv.CopyArray (native_publicKeyData, publicKeyData);
                    JNIEnv.DeleteLocalRef (native_publicKeyData);
                }
                // The token reference is freed separately from the two identity strings but in the
                // same finally block, so it is freed on failure too.
                JNIEnv.DeleteLocalRef (native_validationToken);
                global::System.GC.KeepAlive (publicKeyData);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='PublishGlobalCardRequest']/constructor[@name='PublishGlobalCardRequest' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='com.galvivo.sdk.client.model.CardInfoModel']]"
        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;[BLjava/lang/String;Lcom/galvivo/sdk/client/model/CardInfoModel;)V", "")]
        public unsafe PublishGlobalCardRequest (string? identity, string? identityType, byte[]? publicKeyData, string? validationToken, global::Com.Galvivo.Sdk.Client.Model.CardInfoModel? info) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early on an already bound handle.
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_identity = JNIEnv.NewString (identity);
            IntPtr native_identityType = JNIEnv.NewString (identityType);
            IntPtr native_publicKeyData = JNIEnv.NewArray (publicKeyData);
            IntPtr native_validationToken = JNIEnv.NewString (validationToken);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (native_identity);
                __args [1] = new JniArgumentValue (native_identityType);
                __args [2] = new JniArgumentValue (native_publicKeyData);
                __args [3] = new JniArgumentValue (native_validationToken);
                // info sits in slot 4, after validationToken, while PublishCardRequest puts it
                // right after the key data. A null info is passed as IntPtr.Zero.
                __args [4] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
                // The descriptor ends in Lcom/galvivo/sdk/client/model/CardInfoModel;)V, which
                // matches info being the last argument in this overload.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;[BLjava/lang/String;Lcom/galvivo/sdk/client/model/CardInfoModel;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;[BLjava/lang/String;Lcom/galvivo/sdk/client/model/CardInfoModel;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_identity);
                JNIEnv.DeleteLocalRef (native_identityType);
                if (publicKeyData != null) {
                    if (native_publicKeyData != IntPtr.Zero)
                        JNIEnv.CopyArray (native_publicKeyData, publicKeyData);
                    JNIEnv.DeleteLocalRef (native_publicKeyData);
                }
                JNIEnv.DeleteLocalRef (native_validationToken);
                global::System.GC.KeepAlive (publicKeyData);
                // info must stay reachable because only its raw handle was placed in the buffer.
                global::System.GC.KeepAlive (info);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='PublishGlobalCardRequest']/constructor[@name='PublishGlobalCardRequest' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='com.galvivo.sdk.client.model.CardInfoModel'] and parameter[6][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;[BLjava/lang/String;Lcom/galvivo/sdk/client/model/CardInfoModel;Ljava/util/Map;)V", "")]
        public unsafe PublishGlobalCardRequest (string? identity, string? identityType, byte[]? publicKeyData, string? validationToken, global::Com.Galvivo.Sdk.Client.Model.CardInfoModel? info, global::System.Collections.Generic.IDictionary<string, string>? customFields) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns before any conversion when a Java handle is already bound.
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_identity = JNIEnv.NewString (identity);
            IntPtr native_identityType = JNIEnv.NewString (identityType);
            IntPtr native_publicKeyData = JNIEnv.NewArray (publicKeyData);
            IntPtr native_validationToken = JNIEnv.NewString (validationToken);
            // customFields becomes the Map for slot 5, the last parameter of this six-argument
            // overload.
            IntPtr native_customFields = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (customFields);
            try {
                // Six slots: identity, identityType, publicKeyData, validationToken, info,
                // customFields.
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue (native_identity);
                __args [1] = new JniArgumentValue (native_identityType);
                __args [2] = new JniArgumentValue (native_publicKeyData);
                __args [3] = new JniArgumentValue (native_validationToken);
                __args [4] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
                __args [5] = new JniArgumentValue (native_customFields);
                // The Java constructor is chosen by this full descriptor, so its entries must keep
                // pace with the slot order above.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;[BLjava/lang/String;Lcom/galvivo/sdk/client/model/CardInfoModel;Ljava/util/Map;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;[BLjava/lang/String;Lcom/galvivo/sdk/client/model/CardInfoModel;Ljava/util/Map;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_identity);
                JNIEnv.DeleteLocalRef (native_identityType);
                if (publicKeyData != null) {
                    if (native_publicKeyData != IntPtr.Zero)
                        JNIEnv.CopyArray (native_publicKeyData, publicKeyData);
                    JNIEnv.DeleteLocalRef (native_publicKeyData);
                }
                // Releases the token and Map local references. info needs no release because no
                // local reference was created for it.
                JNIEnv.DeleteLocalRef (native_validationToken);
                JNIEnv.DeleteLocalRef (native_customFields);
                global::System.GC.KeepAlive (publicKeyData);
                global::System.GC.KeepAlive (info);
                // The three non-string arguments stay reachable until construction has finished or
                // failed.
                global::System.GC.KeepAlive (customFields);
            }
        }

    }

    /// <summary>
    /// Managed wrapper over com/galvivo/sdk/client/requests/RevokeCardRequest. It is built either
    /// from a stringified request or from a card id plus a RevocationReason.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("com/galvivo/sdk/client/requests/RevokeCardRequest", DoNotGenerateAcw=true)]
    public class RevokeCardRequest : global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest {

        /// <summary>
        /// JNI class reference for the RevokeCardRequest Java class, read through this type's
        /// _members.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Routes base member lookups to the RevokeCardRequest Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the bound Java class so the base can tell this binding from a subclass.
        /// </summary>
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

        /// <summary>
        /// Wraps an existing Java RevokeCardRequest reference. No Java constructor runs.
        /// </summary>
        protected RevokeCardRequest (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// The JniPeerMembers shared by every RevokeCardRequest instance. Its JNI name matches the
        /// class's Register attribute.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/client/requests/RevokeCardRequest", typeof (RevokeCardRequest));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='RevokeCardRequest']/constructor[@name='RevokeCardRequest' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe RevokeCardRequest (string? stringifiedRequest) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java handle is already set.
            if (Handle != IntPtr.Zero)
                return;

            // Converts the single string into a Java string local reference, which is freed in
            // finally.
            IntPtr native_stringifiedRequest = JNIEnv.NewString (stringifiedRequest);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_stringifiedRequest);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_stringifiedRequest);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='RevokeCardRequest']/constructor[@name='RevokeCardRequest' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.galvivo.sdk.client.model.RevocationReason']]"
        [Register (".ctor", "(Ljava/lang/String;Lcom/galvivo/sdk/client/model/RevocationReason;)V", "")]
        public unsafe RevokeCardRequest (string? cardId, global::Com.Galvivo.Sdk.Client.Model.RevocationReason? reason) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns before the cardId conversion if this peer is already bound.
            if (Handle != IntPtr.Zero)
                return;

            // Only cardId becomes a new local reference in this constructor.
            IntPtr native_cardId = JNIEnv.NewString (cardId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_cardId);
                // reason is passed by its existing Java handle, the same way as info in the
                // publish requests. A null reason becomes IntPtr.Zero and reaches Java as null.
                __args [1] = new JniArgumentValue ((reason == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reason).Handle);
                // The descriptor
                // "(Ljava/lang/String;Lcom/galvivo/sdk/client/model/RevocationReason;)V" selects
                // the two-argument constructor: a String, then the RevocationReason object.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/galvivo/sdk/client/model/RevocationReason;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/galvivo/sdk/client/model/RevocationReason;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_cardId);
                // reason is kept alive rather than released, because the handle in slot 1 belongs
                // to the reason object and not to this constructor.
                global::System.GC.KeepAlive (reason);
            }
        }
    }

    /// <summary>
    /// Managed wrapper over com/galvivo/sdk/client/requests/RevokeGlobalCardRequest. It is the
    /// same as RevokeCardRequest, with a validationToken after the reason.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("com/galvivo/sdk/client/requests/RevokeGlobalCardRequest", DoNotGenerateAcw=true)]
    public class RevokeGlobalCardRequest : global::Com.Galvivo.Sdk.Client.Requests.GenericSignableRequest {

        /// <summary>
        /// JNI class reference for the RevokeGlobalCardRequest Java class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Routes base member lookups to the RevokeGlobalCardRequest Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the bound Java class for the base's subclass checks.
        /// </summary>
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

        /// <summary>
        /// Wraps an existing Java RevokeGlobalCardRequest reference without constructing a new one.
        /// </summary>
        protected RevokeGlobalCardRequest (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// The JniPeerMembers shared by every RevokeGlobalCardRequest instance.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/client/requests/RevokeGlobalCardRequest", typeof (RevokeGlobalCardRequest));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='RevokeGlobalCardRequest']/constructor[@name='RevokeGlobalCardRequest' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe RevokeGlobalCardRequest (string? stringifiedRequest) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java handle already exists.
            if (Handle != IntPtr.Zero)
                return;

            // One Java string local reference, freed in finally.
            IntPtr native_stringifiedRequest = JNIEnv.NewString (stringifiedRequest);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_stringifiedRequest);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_stringifiedRequest);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.client.requests']/class[@name='RevokeGlobalCardRequest']/constructor[@name='RevokeGlobalCardRequest' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.galvivo.sdk.client.model.RevocationReason'] and parameter[3][@type='java.lang.String']]"
        [Register (".ctor", "(Ljava/lang/String;Lcom/galvivo/sdk/client/model/RevocationReason;Ljava/lang/String;)V", "")]
        public unsafe RevokeGlobalCardRequest (string? cardId, global::Com.Galvivo.Sdk.Client.Model.RevocationReason? reason, string? validationToken) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns before any conversion when a Java handle is already bound.
            if (Handle != IntPtr.Zero)
                return;

            // cardId and validationToken each get a local reference. reason gets none, since its
            // own handle is used directly.
            IntPtr native_cardId = JNIEnv.NewString (cardId);
            IntPtr native_validationToken = JNIEnv.NewString (validationToken);
            try {
                // Order follows
                // "(Ljava/lang/String;Lcom/galvivo/sdk/client/model/RevocationReason;Ljava/lang/String;)V":
                // cardId, reason, validationToken.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_cardId);
                // A null reason is passed as IntPtr.Zero, which reaches the Java constructor as
                // null.
                __args [1] = new JniArgumentValue ((reason == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reason).Handle);
                __args [2] = new JniArgumentValue (native_validationToken);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/galvivo/sdk/client/model/RevocationReason;Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/galvivo/sdk/client/model/RevocationReason;Ljava/lang/String;)V", this, __args);
            } finally {
                // Both string references are freed, whether construction succeeded or threw.
                JNIEnv.DeleteLocalRef (native_cardId);
                JNIEnv.DeleteLocalRef (native_validationToken);
                // Keeps reason reachable until the call is over, because only its raw handle was
                // placed in slot 1.
                global::System.GC.KeepAlive (reason);
            }
        }

    }
}
