/*
 * Wraps a Java search-criteria object so managed code can read its identity collection, read and
 * set its identity type and card scope, add identities, and build instances through three static
 * factories. Each instance member forwards to the Java method named in its Register attribute
 * through the shared _members table. Strings and collections are turned into JNI local references
 * for each call and released afterwards. The static n_ methods carry calls the other way: when
 * Java calls an overridable method, the runtime gets a delegate from the matching Get...Handler,
 * and that delegate finds the managed peer and runs the virtual member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Galvivo.Sdk.Client.Model;

namespace Com.Galvivo.Sdk.Client.Model.Dto
{
    /// <summary>
    /// DoNotGenerateAcw means no Java wrapper class is emitted for this type, because the Java
    /// class named here already exists and is what gets bound.
    /// </summary>
    [Register("com/galvivo/sdk/client/model/dto/SearchCriteria", DoNotGenerateAcw = true)]
    public class SearchCriteria : Java.Lang.Object
    {
        /// <summary>
        /// Binds the Java class once for the whole type. Instance and static calls below look up
        /// their methods through it using "name.signature" strings, so a typo in one of those
        /// strings fails only when that member is first called.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/galvivo/sdk/client/model/dto/SearchCriteria", typeof(SearchCriteria));

        /// <summary>
        /// One cached connector delegate per overridable Java method. Each field stays null until
        /// its Get...Handler is first asked for it, and is then reused.
        /// </summary>
        static Delegate cb_getIdentities;
        static Delegate cb_getIdentityType;
        static Delegate cb_setIdentityType_Ljava_lang_String_;
        static Delegate cb_getScope;
        static Delegate cb_setScope_Lcom_galvivo_sdk_client_model_CardScope_;
        static Delegate cb_addIdentities_Ljava_util_Collection_;
        static Delegate cb_addIdentity_Ljava_lang_String_;

        /// <summary>
        /// Raw JNI class handle taken from _members, for code in this assembly that needs the Java
        /// class itself rather than an instance.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and managed type that this
        /// wrapper binds, both read from the same _members table.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists. The transfer value
        /// decides whether this wrapper takes over the given reference or leaves it with the
        /// caller.
        /// </summary>
        protected SearchCriteria(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe SearchCriteria() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already present when Java created the object first and the runtime is
            // now running the managed constructor. Returning here keeps the peer bound to one Java
            // object instead of creating a second one.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() rather than the literal class, so that a managed subclass gets its own
            // Java class allocated instead of the base one.
            var instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The handle is attached before the Java constructor runs, so any callback made during
            // construction can already find this peer. TransferLocalRef lets the object take over
            // the local reference.
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java no-argument constructor on the object allocated two lines above.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// The getIdentities Register attribute names this method as its connector. The first call
        /// builds and stores the delegate, and later calls return the stored one.
        /// </summary>
        static Delegate GetGetIdentitiesHandler()
        {
            if (cb_getIdentities == null)
                cb_getIdentities = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetIdentities));
            return cb_getIdentities;
        }

        /// <summary>
        /// Runs when Java calls getIdentities on an object whose managed type overrides Identities.
        /// The this reference is borrowed from the JNI call, hence DoNotTransfer. The returned
        /// local reference becomes Java's return value.
        /// </summary>
        static IntPtr n_GetIdentities(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<SearchCriteria>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaCollection<string>.ToLocalJniHandle(self.Identities);
        }

        public virtual unsafe ICollection<string> Identities
        {
            [Register("getIdentities", "()Ljava/util/Collection;", "GetGetIdentitiesHandler")]
            get
            {
                // Virtual dispatch, so a Java subclass override of getIdentities is honoured. The
                // result arrives as a local reference.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getIdentities.()Ljava/util/Collection;", this, null);
                // TransferLocalRef makes the returned collection wrapper own the local reference,
                // so nothing is left to delete here.
                return JavaCollection<string>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetIdentityTypeHandler()
        {
            if (cb_getIdentityType == null)
                cb_getIdentityType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetIdentityType));
            return cb_getIdentityType;
        }

        static IntPtr n_GetIdentityType(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<SearchCriteria>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Creates a new Java string from the managed value and hands it back to Java as the
            // return value of getIdentityType.
            return JNIEnv.NewString(self.IdentityType);
        }

        static Delegate GetSetIdentityType_Ljava_lang_String_Handler()
        {
            if (cb_setIdentityType_Ljava_lang_String_ == null)
                cb_setIdentityType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetIdentityType_Ljava_lang_String_));
            return cb_setIdentityType_Ljava_lang_String_;
        }

        /// <summary>
        /// Both incoming references belong to the Java caller, so neither is taken over. The string
        /// is copied into a managed string before the virtual setter is called.
        /// </summary>
        static void n_SetIdentityType_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_identityType)
        {
            var self = Java.Lang.Object.GetObject<SearchCriteria>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var identityType = JNIEnv.GetString(native_identityType, JniHandleOwnership.DoNotTransfer);
            self.IdentityType = identityType;
        }

        public virtual unsafe string IdentityType
        {
            [Register("getIdentityType", "()Ljava/lang/String;", "GetGetIdentityTypeHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getIdentityType.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setIdentityType", "(Ljava/lang/String;)V", "GetSetIdentityType_Ljava_lang_String_Handler")]
            set
            {
                // Creates a local reference that this setter owns and must release.
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    // One stack slot, matching the single parameter in the "(Ljava/lang/String;)V"
                    // signature.
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setIdentityType.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    // Runs even if the Java call throws, so repeated sets do not fill the thread's
                    // local reference table.
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        static Delegate GetGetScopeHandler()
        {
            if (cb_getScope == null)
                cb_getScope = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetScope));
            return cb_getScope;
        }

        static IntPtr n_GetScope(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<SearchCriteria>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Hands Java a local reference to the scope object's handle as the getScope return
            // value.
            return JNIEnv.ToLocalJniHandle(self.Scope);
        }

        static Delegate GetSetScope_Lcom_galvivo_sdk_client_model_CardScope_Handler()
        {
            if (cb_setScope_Lcom_galvivo_sdk_client_model_CardScope_ == null)
                cb_setScope_Lcom_galvivo_sdk_client_model_CardScope_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetScope_Lcom_galvivo_sdk_client_model_CardScope_));
            return cb_setScope_Lcom_galvivo_sdk_client_model_CardScope_;
        }

        static void n_SetScope_Lcom_galvivo_sdk_client_model_CardScope_(IntPtr jnienv, IntPtr native__this, IntPtr native_scope)
        {
            var self = Java.Lang.Object.GetObject<SearchCriteria>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming scope without taking ownership. The reference stays with the Java
            // caller.
            var scope = Java.Lang.Object.GetObject<CardScope>(native_scope, JniHandleOwnership.DoNotTransfer);
            self.Scope = scope;
        }

        public virtual unsafe CardScope Scope
        {
            [Register("getScope", "()Lcom/galvivo/sdk/client/model/CardScope;", "GetGetScopeHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getScope.()Lcom/galvivo/sdk/client/model/CardScope;", this, null);
                // The result reference is handed to the wrapper that GetObject returns.
                return Java.Lang.Object.GetObject<CardScope>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setScope", "(Lcom/galvivo/sdk/client/model/CardScope;)V", "GetSetScope_Lcom_galvivo_sdk_client_model_CardScope_Handler")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // The value's existing handle is passed directly, so no reference is created
                    // and none is deleted later. A null value becomes IntPtr.Zero, which Java
                    // receives as null.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setScope.(Lcom/galvivo/sdk/client/model/CardScope;)V", this, args);
                }
                finally
                {
                    // Keeps the managed scope wrapper, and with it the handle stored in args, from
                    // being collected before the Java call returns.
                    GC.KeepAlive(value);
                }
            }
        }

        static Delegate GetAddIdentities_Ljava_util_Collection_Handler()
        {
            if (cb_addIdentities_Ljava_util_Collection_ == null)
                cb_addIdentities_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_AddIdentities_Ljava_util_Collection_));
            return cb_addIdentities_Ljava_util_Collection_;
        }

        static void n_AddIdentities_Ljava_util_Collection_(IntPtr jnienv, IntPtr native__this, IntPtr native_identities)
        {
            var self = Java.Lang.Object.GetObject<SearchCriteria>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java collection is wrapped with DoNotTransfer because the caller still owns it.
            var identities = JavaCollection<string>.FromJniHandle(native_identities, JniHandleOwnership.DoNotTransfer);
            self.AddIdentities(identities);
        }

        [Register("addIdentities", "(Ljava/util/Collection;)V", "GetAddIdentities_Ljava_util_Collection_Handler")]
        public virtual unsafe void AddIdentities(ICollection<string> identities)
        {
            // Builds a Java collection local reference from the managed one for the duration of
            // this call.
            IntPtr nativeIdentities = JavaCollection<string>.ToLocalJniHandle(identities);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeIdentities);
                _members.InstanceMethods.InvokeVirtualVoidMethod("addIdentities.(Ljava/util/Collection;)V", this, args);
            }
            finally
            {
                // The local reference is deleted and the managed collection is kept alive until
                // the Java call has finished, even if that call throws.
                JNIEnv.DeleteLocalRef(nativeIdentities);
                GC.KeepAlive(identities);
            }
        }

        static Delegate GetAddIdentity_Ljava_lang_String_Handler()
        {
            if (cb_addIdentity_Ljava_lang_String_ == null)
                cb_addIdentity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_AddIdentity_Ljava_lang_String_));
            return cb_addIdentity_Ljava_lang_String_;
        }

        static void n_AddIdentity_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_identity)
        {
            var self = Java.Lang.Object.GetObject<SearchCriteria>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The identity string is copied out of the borrowed reference and then passed to the
            // virtual AddIdentity.
            var identity = JNIEnv.GetString(native_identity, JniHandleOwnership.DoNotTransfer);
            self.AddIdentity(identity);
        }

        [Register("addIdentity", "(Ljava/lang/String;)V", "GetAddIdentity_Ljava_lang_String_Handler")]
        public virtual unsafe void AddIdentity(string identity)
        {
            // Local reference for the one string argument. It is released in the finally block
            // below.
            IntPtr nativeIdentity = JNIEnv.NewString(identity);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeIdentity);
                _members.InstanceMethods.InvokeVirtualVoidMethod("addIdentity.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeIdentity);
            }
        }

        /// <summary>
        /// Static factory with an empty connector: static methods cannot be overridden, so there is
        /// no Get...Handler or n_ callback for it.
        /// </summary>
        [Register("byAppBundle", "(Ljava/lang/String;)Lcom/galvivo/sdk/client/model/dto/SearchCriteria;", "")]
        public static unsafe SearchCriteria ByAppBundle(string bundle)
        {
            IntPtr nativeBundle = JNIEnv.NewString(bundle);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeBundle);
                // Called on the class through StaticMethods, with no instance involved.
                var result = _members.StaticMethods.InvokeObjectMethod("byAppBundle.(Ljava/lang/String;)Lcom/galvivo/sdk/client/model/dto/SearchCriteria;", args);
                // The returned object's local reference is taken over by the wrapper that is
                // handed back to the caller.
                return Java.Lang.Object.GetObject<SearchCriteria>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeBundle);
            }
        }

        [Register("byIdentities", "(Ljava/util/Collection;)Lcom/galvivo/sdk/client/model/dto/SearchCriteria;", "")]
        public static unsafe SearchCriteria ByIdentities(ICollection<string> identities)
        {
            // Turns the managed collection into a Java collection for the call. The argument
            // reference is deleted in the finally block, and the managed collection is kept alive
            // until the call ends.
            IntPtr nativeIdentities = JavaCollection<string>.ToLocalJniHandle(identities);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeIdentities);
                var result = _members.StaticMethods.InvokeObjectMethod("byIdentities.(Ljava/util/Collection;)Lcom/galvivo/sdk/client/model/dto/SearchCriteria;", args);
                return Java.Lang.Object.GetObject<SearchCriteria>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeIdentities);
                GC.KeepAlive(identities);
            }
        }

        [Register("byIdentity", "(Ljava/lang/String;)Lcom/galvivo/sdk/client/model/dto/SearchCriteria;", "")]
        public static unsafe SearchCriteria ByIdentity(string identity)
        {
            // Same pattern as ByAppBundle, but calls the byIdentity factory with a single identity
            // string.
            IntPtr nativeIdentity = JNIEnv.NewString(identity);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeIdentity);
                var result = _members.StaticMethods.InvokeObjectMethod("byIdentity.(Ljava/lang/String;)Lcom/galvivo/sdk/client/model/dto/SearchCriteria;", args);
                return Java.Lang.Object.GetObject<SearchCriteria>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeIdentity);
            }
        }
    }
}
