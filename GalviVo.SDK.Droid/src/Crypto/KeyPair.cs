/*
 * Exposes the Java KeyPair class to managed code. Its PrivateKey and PublicKey properties call the
 * Java getters and setters through JNI. Managed code can create an empty pair or one built from a
 * public and a private key, either of which creates the matching Java object, or wrap an existing
 * Java object through the protected constructor. The properties are virtual and registered with
 * handler names, so Java calls to these getters and setters on a managed subclass come back
 * through the n_ callbacks into that subclass's overrides. Keys cross the boundary as IPrivateKey
 * and IPublicKey, passed to Java as raw handles and wrapped again with GetObject on the way back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Crypto
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='KeyPair']"
    [global::Android.Runtime.Register ("com/galvivo/sdk/crypto/KeyPair", DoNotGenerateAcw = true)]
    public class KeyPair : global::Java.Lang.Object {
        /// <summary>
        /// Binds JNI lookups to the Java KeyPair class; the accessors and constructors below name
        /// their methods to it by "name.signature" ids.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/crypto/KeyPair", typeof (KeyPair));

        internal static IntPtr class_ref {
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
            // Unlike the interface wrappers, this is the declared Java class itself, taken from
            // the shared peer members.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java KeyPair handle; transfer tells whether this object takes over
        /// that reference.
        /// </summary>
        protected KeyPair (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static Delegate cb_getPrivateKey;
#pragma warning disable 0169
        static Delegate GetGetPrivateKeyHandler ()
        {
            // Created once and cached; the getter's Register attribute names this handler method.
            if (cb_getPrivateKey == null)
                cb_getPrivateKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPrivateKey);
            return cb_getPrivateKey;
        }

        static IntPtr n_GetPrivateKey (IntPtr jnienv, IntPtr native__this)
        {
            // Runs when Java calls getPrivateKey on a managed subclass; the receiver reference
            // belongs to Java, so it is not taken over.
            global::Com.Galvivo.Sdk.Crypto.KeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.KeyPair> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The key the managed getter returns is handed back as a new local reference for the
            // Java caller.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.PrivateKey);
        }
#pragma warning restore 0169

        static Delegate cb_setPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_;
#pragma warning disable 0169
        static Delegate GetSetPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_Handler ()
        {
            if (cb_setPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_ == null)
                cb_setPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_);
            return cb_setPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_;
        }

        static void n_SetPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey)
        {
            // Both the receiver and the key argument belong to the Java caller, so each is looked
            // up with DoNotTransfer.
            global::Com.Galvivo.Sdk.Crypto.KeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.KeyPair> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Sdk.Crypto.IPrivateKey privateKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (native_privateKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The key is wrapped as IPrivateKey before the managed setter sees it.
            __this.PrivateKey = privateKey;
        }
#pragma warning restore 0169

        static Delegate cb_getPublicKey;
#pragma warning disable 0169
        static Delegate GetGetPublicKeyHandler ()
        {
            if (cb_getPublicKey == null)
                cb_getPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPublicKey);
            return cb_getPublicKey;
        }

        static IntPtr n_GetPublicKey (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Sdk.Crypto.KeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.KeyPair> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Same path as n_GetPrivateKey, for the public key.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.PublicKey);
        }
#pragma warning restore 0169

        static Delegate cb_setPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_;
#pragma warning disable 0169
        static Delegate GetSetPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_Handler ()
        {
            if (cb_setPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_ == null)
                cb_setPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_);
            return cb_setPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_;
        }

        static void n_SetPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
        {
            global::Com.Galvivo.Sdk.Crypto.KeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.KeyPair> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Com.Galvivo.Sdk.Crypto.IPublicKey publicKey = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPublicKey> (native_publicKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // As in the private-key setter, both references stay with Java and the key arrives as
            // IPublicKey.
            __this.PublicKey = publicKey;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='KeyPair']/method[@name='getPrivateKey' and count(parameter)=0]"
        public virtual unsafe global::Com.Galvivo.Sdk.Crypto.IPrivateKey PrivateKey {
            [Register ("getPrivateKey", "()Lcom/galvivo/sdk/crypto/PrivateKey;", "GetGetPrivateKeyHandler")]
            get {
                // The id joins the Java method name and its JNI signature; the peer members
                // resolve and cache the method from it.
                const string __id = "getPrivateKey.()Lcom/galvivo/sdk/crypto/PrivateKey;";
                try {
                    // Virtual dispatch, so an override in a Java subclass runs; no arguments are
                    // passed.
                    global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The wrapper takes over the returned local reference, and a Java key object
                    // is wrapped as IPrivateKey.
                    return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }

            [Register ("setPrivateKey", "(Lcom/galvivo/sdk/crypto/PrivateKey;)V", "GetSetPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_Handler")]
            set {
                const string __id = "setPrivateKey.(Lcom/galvivo/sdk/crypto/PrivateKey;)V";
                try {
                    // One argument slot on the stack, released when the setter returns.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Null is passed to Java as a null reference; any other value must derive from
                    // Java.Lang.Object, or the cast throws InvalidCastException.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the managed key reachable until the Java call returns, since only its
                    // raw handle was passed.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='KeyPair']/method[@name='getPublicKey' and count(parameter)=0]"
        public virtual unsafe global::Com.Galvivo.Sdk.Crypto.IPublicKey PublicKey {
            [Register ("getPublicKey", "()Lcom/galvivo/sdk/crypto/PublicKey;", "GetGetPublicKeyHandler")]
            get {
                const string __id = "getPublicKey.()Lcom/galvivo/sdk/crypto/PublicKey;";
                try {
                    // Called virtually with no arguments, like the private-key getter.
                    global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Takes over the returned local reference and wraps it as IPublicKey.
                    return global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPublicKey> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }

            [Register ("setPublicKey", "(Lcom/galvivo/sdk/crypto/PublicKey;)V", "GetSetPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_Handler")]
            set {
                const string __id = "setPublicKey.(Lcom/galvivo/sdk/crypto/PublicKey;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Null maps to a null Java reference; other values are cast to
                    // Java.Lang.Object for their handle.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Holds the key alive across the Java call, because Java only received its
                    // handle.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='KeyPair']/constructor[@name='KeyPair' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe KeyPair () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this instance, so the
            // constructor returns without creating another.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "()V";
            try {
                // Creates the Java object for the runtime type of this instance, which may be a
                // managed subclass rather than KeyPair itself.
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
                // SetHandle takes over the new local reference, and FinishCreateInstance runs
                // after it with this object already bound.
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, null);
            } finally {
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvivo.sdk.crypto']/class[@name='KeyPair']/constructor[@name='KeyPair' and count(parameter)=2 and parameter[1][@type='com.galvivo.sdk.crypto.PublicKey'] and parameter[2][@type='com.galvivo.sdk.crypto.PrivateKey']]"
        [Register (".ctor", "(Lcom/galvivo/sdk/crypto/PublicKey;Lcom/galvivo/sdk/crypto/PrivateKey;)V", "")]
        public unsafe KeyPair (global::Com.Galvivo.Sdk.Crypto.IPublicKey publicKey, global::Com.Galvivo.Sdk.Crypto.IPrivateKey privateKey) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java object is already bound, as in the parameterless
            // constructor.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // The slots follow the signature order, public key first and private key second;
                // either may be null.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
                __args [1] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
                const string __id = "(Lcom/galvivo/sdk/crypto/PublicKey;Lcom/galvivo/sdk/crypto/PrivateKey;)V";
                // Creates the Java object for this instance's runtime type, passing both key
                // handles.
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Both keys stay reachable until construction finishes, since Java received only
                // their raw handles.
                global::System.GC.KeepAlive (publicKey);
                global::System.GC.KeepAlive (privateKey);
            }
        }

    }
}
