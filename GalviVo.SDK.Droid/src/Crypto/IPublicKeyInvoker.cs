/*
 * Adapts a Java PublicKey object to the managed IPublicKey interface, and a managed IPublicKey to
 * Java callers. The constructor refuses handles whose object is not a PublicKey, then keeps a
 * global reference to the object's runtime class until Dispose. GetId and GetValue look up their
 * Java methods on that class once, cache the IDs, and copy each returned Java byte array into
 * managed memory. The static n_ callbacks serve Java calls by invoking the managed implementation
 * and returning its bytes as new Java arrays.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Crypto
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.sdk.crypto']/interface[@name='PublicKey']"
    [global::Android.Runtime.RegisterAttribute ("com/galvivo/sdk/crypto/PublicKey", DoNotGenerateAcw=true)]
    internal class IPublicKeyInvoker : global::Java.Lang.Object, global::Com.Galvivo.Sdk.Crypto.IPublicKey {
        /// <summary>
        /// Shared JNI lookups for the Java interface; java_class_ref gives the class handle used in
        /// Validate.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/crypto/PublicKey", typeof (IPublicKeyInvoker));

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
            // The wrapped object's runtime class, not the interface type; zero after Dispose.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference this instance owns, created in the constructor and released in Dispose.
        /// </summary>
        IntPtr class_ref;

        public static new IPublicKey GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IPublicKey> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Because this runs inside the base-constructor argument, a mismatched handle throws
            // InvalidCastException before the wrapper exists.
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.sdk.crypto.PublicKey"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
            // With the field zeroed, a later Dispose call does not free the same global reference
            // a second time.
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IPublicKeyInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The local class reference lasts only for the current JNI frame, so a global copy is
            // kept and the local one is released at once.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
            this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_getId;
#pragma warning disable 0169
        static Delegate GetGetIdHandler ()
        {
            // Delegate made on first use and cached from then on.
            if (cb_getId == null)
                cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
            return cb_getId;
        }

        static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
        {
            // The receiver reference stays with the Java caller, hence DoNotTransfer.
            global::Com.Galvivo.Sdk.Crypto.IPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPublicKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Copies the managed id into a new Java byte array and returns its local handle.
            return global::Android.Runtime.JNIEnv.NewArray (__this.GetId ());
        }
#pragma warning restore 0169

        IntPtr id_getId;
        public unsafe byte[] GetId ()
        {
            // First call resolves the no-argument, byte-array-returning method on the runtime
            // class; later calls reuse the cached ID.
            if (id_getId == IntPtr.Zero)
                id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()[B");
            // The returned local reference passes to GetArray, which copies the bytes into a
            // managed array and frees the reference.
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
            global::Com.Galvivo.Sdk.Crypto.IPublicKey __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IPublicKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The managed value is sent back as a newly created Java array.
            return global::Android.Runtime.JNIEnv.NewArray (__this.GetValue ());
        }
#pragma warning restore 0169

        IntPtr id_getValue;
        public unsafe byte[] GetValue ()
        {
            // Looked up lazily with a separate cached ID, as in GetId.
            if (id_getValue == IntPtr.Zero)
                id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()[B");
            return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getValue), JniHandleOwnership.TransferLocalRef, typeof (byte));
        }
    }
}
