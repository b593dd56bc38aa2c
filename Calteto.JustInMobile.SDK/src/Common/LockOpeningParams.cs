/*
 * Lets managed code use the Java LockOpeningParams class and its nested Builder through JNI. A
 * caller creates a Builder, either empty or seeded from existing params, and chains
 * SetOpeningMode. It then calls Build to get a LockOpeningParams, whose OpeningMode getter reads
 * the int back from Java. Each managed call looks up its Java method in the static _members table
 * of its own class, invokes it virtually and wraps the returned local reference in a managed peer.
 * The static n_* methods and their Get*Handler factories run the other way, letting Java calls
 * reach managed overrides in subclasses.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Galtatec.Justinmobile.Sdk.Common
{
    [global::Android.Runtime.Register ("com/galtatec/justinmobile/sdk/common/LockOpeningParams", DoNotGenerateAcw=true)]
    public partial class LockOpeningParams : global::Java.Lang.Object {


        /// <summary>
        /// Delegate created on the first handler request and reused for every later registration of
        /// getOpeningMode.
        /// </summary>
        static Delegate cb_getOpeningMode;
#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in the Register attribute on the OpeningMode getter, so the
        /// runtime asks this factory for the native callback when a managed subclass is registered
        /// with Java.
        /// </summary>
        static Delegate GetGetOpeningModeHandler ()
        {
            if (cb_getOpeningMode == null)
                cb_getOpeningMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOpeningMode);
            return cb_getOpeningMode;
        }

        /// <summary>
        /// Java-to-managed entry point: DoNotTransfer leaves the incoming reference owned by the
        /// JNI caller, and reading the virtual property lets a subclass override answer.
        /// </summary>
        static int n_GetOpeningMode (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galtatec.Justinmobile.Sdk.Common.LockOpeningParams __this = global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.LockOpeningParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.OpeningMode;
        }
#pragma warning restore 0169
        public virtual unsafe int OpeningMode {
            [Register ("getOpeningMode", "()I", "GetGetOpeningModeHandler")]
            get {
                // The id is "name.signature", and _members resolves the Java method ID by it, so
                // it must match the Java declaration exactly.
                const string __id = "getOpeningMode.()I";
                
                                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// JNI member table bound to this Java class name; every method and constructor lookup in
        /// LockOpeningParams goes through it, while Builder keeps its own table.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galtatec/justinmobile/sdk/common/LockOpeningParams", typeof (LockOpeningParams));
        /// <summary>
        /// Hides the base class_ref so code that uses this type gets the handle of this Java class
        /// rather than that of java.lang.Object.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Both threshold members point the base peer at this class's own entries in _members.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer decides whether the new peer takes ownership
        /// of it.
        /// </summary>
        protected LockOpeningParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register ("com/galtatec/justinmobile/sdk/common/LockOpeningParams$Builder", DoNotGenerateAcw=true)]
        public partial class Builder : global::Java.Lang.Object {
            /// <summary>
            /// Builder's own cached delegate for Java calls to build(), filled in on first request.
            /// </summary>
            static Delegate cb_build;
#pragma warning disable 0169
            static Delegate GetBuildHandler ()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
                return cb_build;
            }

            /// <summary>
            /// Runs the managed Build, which may be overridden, and converts the result to a new
            /// local JNI reference for the Java caller to own.
            /// </summary>
            static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Galtatec.Justinmobile.Sdk.Common.LockOpeningParams.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.LockOpeningParams.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.Build ());
            }
#pragma warning restore 0169

            [global::Android.Runtime.Register ("build", "()Lcom/galtatec/justinmobile/sdk/common/LockOpeningParams;", "GetBuildHandler")]
            public virtual unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.LockOpeningParams Build ()
            {
                const string __id = "build.()Lcom/galtatec/justinmobile/sdk/common/LockOpeningParams;";
                
                                // TransferLocalRef makes the returned peer responsible for the
                                // local reference that the call produced.
                                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.LockOpeningParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate cb_setOpeningMode_I;
#pragma warning disable 0169
            static Delegate GetSetOpeningMode_IHandler ()
            {
                if (cb_setOpeningMode_I == null)
                    cb_setOpeningMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetOpeningMode_I);
                return cb_setOpeningMode_I;
            }

            /// <summary>
            /// Reverse path for setOpeningMode: the int arrives unchanged from Java, and the
            /// returned builder goes back as a new local reference.
            /// </summary>
            static IntPtr n_SetOpeningMode_I (IntPtr jnienv, IntPtr native__this, int openingMode)
            {
                global::Com.Galtatec.Justinmobile.Sdk.Common.LockOpeningParams.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.LockOpeningParams.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.SetOpeningMode (openingMode));
            }
#pragma warning restore 0169

            [global::Android.Runtime.Register ("setOpeningMode", "(I)Lcom/galtatec/justinmobile/sdk/common/LockOpeningParams$Builder;", "GetSetOpeningMode_IHandler")]
            public virtual unsafe global::Com.Galtatec.Justinmobile.Sdk.Common.LockOpeningParams.Builder SetOpeningMode (int openingMode)
            {
                const string __id = "setOpeningMode.(I)Lcom/galtatec/justinmobile/sdk/common/LockOpeningParams$Builder;";
                
                    // One-slot argument array on the stack; it lives only for this call.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (openingMode);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The Java setter returns a builder, so calls chain as new
                // Builder().SetOpeningMode(mode).Build().
                return global::Java.Lang.Object.GetObject<global::Com.Galtatec.Justinmobile.Sdk.Common.LockOpeningParams.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }


            /// <summary>
            /// Separate member table for the nested Java class LockOpeningParams$Builder; Builder's
            /// method ids are resolved against it, not against the outer table.
            /// </summary>
            static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galtatec/justinmobile/sdk/common/LockOpeningParams$Builder", typeof (Builder));
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='LockOpeningParams.Builder']/constructor[@name='LockOpeningParams.Builder' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The base constructor was given IntPtr.Zero, so a non-zero Handle here means this
                // peer is already bound to a Java object and a second Java instance must not be
                // created.
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    // Passing the runtime type lets a managed subclass allocate its matching Java
                    // class. SetHandle must take the new reference before FinishCreateInstance
                    // runs the Java constructor on it.
                    JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
                    SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
                } finally {
                }
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galtatec.justinmobile.sdk.common']/class[@name='LockOpeningParams.Builder']/constructor[@name='LockOpeningParams.Builder' and count(parameter)=1 and parameter[1][@type='com.galtatec.justinmobile.sdk.common.LockOpeningParams']]"
            [Register (".ctor", "(Lcom/galtatec/justinmobile/sdk/common/LockOpeningParams;)V", "")]
            public unsafe Builder (global::Com.Galtatec.Justinmobile.Sdk.Common.LockOpeningParams lockOpeningParams) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null lockOpeningParams passes a null Java reference; what the Java
                    // constructor does with it is up to Java.
                    __args [0] = new JniArgumentValue (lockOpeningParams == null ? IntPtr.Zero : ((global::Java.Lang.Object) lockOpeningParams).Handle);
                    JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Lcom/galtatec/justinmobile/sdk/common/LockOpeningParams;)V", ((object) this).GetType (), __args);
                    SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galtatec/justinmobile/sdk/common/LockOpeningParams;)V", this, __args);
                } finally {
                    // Keeps lockOpeningParams reachable until its handle has been used by the JNI
                    // call, so collection cannot release its Java object mid-call.
                    global::System.GC.KeepAlive (lockOpeningParams);
                }
            }

        }
    }
}
