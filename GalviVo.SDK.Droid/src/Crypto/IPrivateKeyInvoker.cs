/*
 * Lets managed code treat a Java PrivateKey object as IPrivateKey and lets Java call into a
 * managed IPrivateKey. Construction rejects handles of the wrong type, then pins the object's
 * runtime class with a global reference that Dispose releases. GetId and GetValue each resolve
 * their Java method on that class on first use, cache the ID per instance, and copy the returned
 * Java byte array into a managed one. The static n_ callbacks do the opposite, calling the managed
 * implementation and handing its bytes back to Java as new arrays.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Crypto
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.sdk.crypto']/interface[@name='PrivateKey']"
    [global::Android.Runtime.RegisterAttribute ("com/galvivo/sdk/crypto/PrivateKey", DoNotGenerateAcw=true)]
    internal class IPrivateKeyInvoker : global::Java.Lang.Object, global::Com.Galvivo.Sdk.Crypto.IPrivateKey {
        /// <summary>
        /// Peer members for the Java interface type, shared by all instances; java_class_ref
        /// exposes its class handle for Validate.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/crypto/PrivateKey", typeof (IPrivateKeyInvoker));

        static IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Gives the runtime class of the wrapped object rather than the interface; it reads
            // zero after Dispose.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Owned global reference, set in the constructor and deleted in Dispose.
        /// </summary>
        IntPtr class_ref;

        public static new IPrivateKey GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IPrivateKey> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Checked before the base constructor binds the handle, so an object of another type
            // raises InvalidCastException and is never wrapped.
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.sdk.crypto.PrivateKey"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
            // Clearing the field keeps a repeated Dispose from deleting the global reference
            // again.
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IPrivateKeyInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The class comes back as a local reference; it is turned into a global one for the
            // object's lifetime and the local reference is deleted immediately.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
            this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_getId;
#pragma warning disable 0169
        static Delegate GetGetIdHandler ()
        {
            // Built once on first request and then reused.
            if (cb_getId == null)
                cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
            return cb_getId;
        }

        static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
        {
            // Java owns the receiver reference, so the managed object is found with DoNotTransfer.
            global::Com.Galvivo.Sdk.Crypto.IPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The managed id bytes are copied into a fresh Java array, and its local handle is
            // returned.
            return global::Android.Runtime.JNIEnv.NewArray (__this.GetId ());
        }
#pragma warning restore 0169

        IntPtr id_getId;
        public unsafe byte[] GetId ()
        {
            // "()[B" is a no-argument method returning a byte array; the ID is looked up on the
            // runtime class once and cached in this instance.
            if (id_getId == IntPtr.Zero)
                id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()[B");
            // GetArray takes over the local reference from CallObjectMethod and copies the Java
            // elements into a managed byte[].
            return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getId), JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        static Delegate cb_getValue;
#pragma warning disable 0169
        static Delegate GetGetValueHandler ()
        {
            if (cb_getValue == null)
                cb_getValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetValue);
            return cb_getValue;
        }

        static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Sdk.Crypto.IPrivateKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPrivateKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The managed value bytes go back to Java as a new array.
            return global::Android.Runtime.JNIEnv.NewArray (__this.GetValue ());
        }
#pragma warning restore 0169

        IntPtr id_getValue;
        public unsafe byte[] GetValue ()
        {
            // Resolved lazily like GetId, with its own cached ID.
            if (id_getValue == IntPtr.Zero)
                id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()[B");
            return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getValue), JniHandleOwnership.TransferLocalRef, typeof (byte));
        }
    }
}
