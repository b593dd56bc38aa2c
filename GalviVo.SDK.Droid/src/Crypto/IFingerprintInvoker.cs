/*
 * Wraps a Java object that implements the Fingerprint interface so managed code can use it as
 * IFingerprint. The same class also lets Java call a managed implementation of that interface. The
 * constructor checks the handle's type, then keeps a global reference to the object's runtime
 * class. GetValue and ToHex look up their Java method IDs on that class once per instance, call
 * through JNI, and copy the Java byte array or string into managed values. The n_ methods run the
 * reverse path, turning a managed implementation's results into new Java objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Sdk.Crypto
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.galvivo.sdk.crypto']/interface[@name='Fingerprint']"
    [global::Android.Runtime.RegisterAttribute ("com/galvivo/sdk/crypto/Fingerprint", DoNotGenerateAcw=true)]
    internal class IFingerprintInvoker : global::Java.Lang.Object, global::Com.Galvivo.Sdk.Crypto.IFingerprint {
        /// <summary>
        /// Caches JNI lookups for the Java interface type; java_class_ref reads its class handle
        /// for the type check in Validate.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galvivo/sdk/crypto/Fingerprint", typeof (IFingerprintInvoker));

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
            // Returns the runtime class of the wrapped object, not the interface, and is zero once
            // Dispose has run.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference owned by this instance: taken in the constructor and released only in
        /// Dispose.
        /// </summary>
        IntPtr class_ref;

        public static new IFingerprint GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IFingerprint> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Runs before the base constructor, so a handle whose object does not implement the
            // interface is rejected with InvalidCastException before any wrapper is bound to it.
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galvivo.sdk.crypto.Fingerprint"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
            // Zeroing after the delete makes a second Dispose skip it instead of freeing the same
            // global reference twice.
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IFingerprintInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference valid only in the current JNI frame, so it
            // is promoted to a global one and the local one freed at once.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
            this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_getValue;
#pragma warning disable 0169
        static Delegate GetGetValueHandler ()
        {
            // The delegate is created on first request and reused afterwards.
            if (cb_getValue == null)
                cb_getValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetValue);
            return cb_getValue;
        }

        static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
        {
            // Entered from Java: the receiver is looked up without taking ownership of its handle,
            // since the Java caller still owns that reference.
            global::Com.Galvivo.Sdk.Crypto.IFingerprint __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IFingerprint> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The managed byte array is copied into a new Java array, and its local handle is
            // returned to the caller.
            return global::Android.Runtime.JNIEnv.NewArray (__this.GetValue ());
        }
#pragma warning restore 0169

        IntPtr id_getValue;
        public unsafe byte[] GetValue ()
        {
            // The method ID is resolved on the runtime class the first time and kept per instance;
            // "()[B" means no arguments and a byte-array result.
            if (id_getValue == IntPtr.Zero)
                id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()[B");
            // TransferLocalRef hands the returned local reference to GetArray, which copies the
            // elements into a managed byte[] and releases it.
            return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getValue), JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        static Delegate cb_toHex;
#pragma warning disable 0169
        static Delegate GetToHexHandler ()
        {
            if (cb_toHex == null)
                cb_toHex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToHex);
            return cb_toHex;
        }

        static IntPtr n_ToHex (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galvivo.Sdk.Crypto.IFingerprint __this = global::Java.Lang.Object.GetObject<global::Com.Galvivo.Sdk.Crypto.IFingerprint> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The managed string becomes a new Java string whose local handle goes back to Java.
            return global::Android.Runtime.JNIEnv.NewString (__this.ToHex ());
        }
#pragma warning restore 0169

        IntPtr id_toHex;
        public unsafe string ToHex ()
        {
            // Same lazy lookup as GetValue, here for a no-argument method returning a Java string.
            if (id_toHex == IntPtr.Zero)
                id_toHex = JNIEnv.GetMethodID (class_ref, "toHex", "()Ljava/lang/String;");
            return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toHex), JniHandleOwnership.TransferLocalRef);
        }
    }
}
