/*
 * Wraps a Java search-request object and exposes four read-write properties: a nullable confirmed
 * flag, a collection of identities, an identity type string and a card scope. Each getter and
 * setter forwards to the Java accessor named in its Register attribute through the shared _members
 * table. Overridable Java accessors call back into managed code through the n_ methods, whose
 * delegates the Get...Handler methods create and cache in the cb_ fields. Unlike SearchCriteria,
 * the identity collection is replaced as a whole through a setter, and the type has no static
 * factories.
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
    /// DoNotGenerateAcw: the Java class named here already exists, so no Java wrapper class is
    /// emitted for this type.
    /// </summary>
    [Register("com/galvivo/sdk/client/model/dto/SearchRequest", DoNotGenerateAcw = true)]
    public class SearchRequest : Java.Lang.Object
    {
        /// <summary>
        /// Method lookups for every accessor go through this one binding of the Java class, keyed
        /// by the "name.signature" strings below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/galvivo/sdk/client/model/dto/SearchRequest", typeof(SearchRequest));

        /// <summary>
        /// Connector delegates, one per overridable accessor. Each is null until its Get...Handler
        /// first runs, and is reused after that.
        /// </summary>
        static Delegate cb_getConfirmed;
        static Delegate cb_setConfirmed_Ljava_lang_Boolean_;
        static Delegate cb_getIdentities;
        static Delegate cb_setIdentities_Ljava_util_Collection_;
        static Delegate cb_getIdentityType;
        static Delegate cb_setIdentityType_Ljava_lang_String_;
        static Delegate cb_getScope;
        static Delegate cb_setScope_Lcom_galvivo_sdk_client_model_CardScope_;

        /// <summary>
        /// JNI handle of the bound Java class, read from _members.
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
        /// Wraps an existing Java object. The transfer value says whether the wrapper takes the
        /// reference over.
        /// </summary>
        protected SearchRequest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe SearchRequest() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Non-zero when Java created the object first and the runtime is running this
            // constructor afterwards. Returning avoids creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() lets a managed subclass allocate its own Java class.
            var instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The handle is set before the Java constructor runs, so callbacks made during
            // construction can resolve this peer.
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        static Delegate GetGetConfirmedHandler()
        {
            if (cb_getConfirmed == null)
                cb_getConfirmed = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetConfirmed));
            return cb_getConfirmed;
        }

        static IntPtr n_GetConfirmed(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<SearchRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Hands Java a local reference to the flag object as the getConfirmed return value.
            return JNIEnv.ToLocalJniHandle(self.Confirmed);
        }

        static Delegate GetSetConfirmed_Ljava_lang_Boolean_Handler()
        {
            if (cb_setConfirmed_Ljava_lang_Boolean_ == null)
                cb_setConfirmed_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetConfirmed_Ljava_lang_Boolean_));
            return cb_setConfirmed_Ljava_lang_Boolean_;
        }

        static void n_SetConfirmed_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_confirmed)
        {
            var self = Java.Lang.Object.GetObject<SearchRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The boxed flag is wrapped without taking over the reference, which stays with the
            // Java caller.
            var confirmed = Java.Lang.Object.GetObject<Java.Lang.Boolean>(native_confirmed, JniHandleOwnership.DoNotTransfer);
            self.Confirmed = confirmed;
        }

        /// <summary>
        /// Java.Lang.Boolean rather than bool, so the flag can be unset: the setter sends
        /// IntPtr.Zero for null.
        /// </summary>
        public virtual unsafe Java.Lang.Boolean Confirmed
        {
            [Register("getConfirmed", "()Ljava/lang/Boolean;", "GetGetConfirmedHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getConfirmed.()Ljava/lang/Boolean;", this, null);
                // The wrapper returned by GetObject takes over the result's local reference.
                return Java.Lang.Object.GetObject<Java.Lang.Boolean>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setConfirmed", "(Ljava/lang/Boolean;)V", "GetSetConfirmed_Ljava_lang_Boolean_Handler")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // The existing handle is reused, so there is no local reference to free. Null
                    // is passed to Java as a null argument.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setConfirmed.(Ljava/lang/Boolean;)V", this, args);
                }
                finally
                {
                    // Keeps the flag wrapper, and its handle, alive until setConfirmed has
                    // returned.
                    GC.KeepAlive(value);
                }
            }
        }

        static Delegate GetGetIdentitiesHandler()
        {
            if (cb_getIdentities == null)
                cb_getIdentities = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetIdentities));
            return cb_getIdentities;
        }

        static IntPtr n_GetIdentities(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<SearchRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed collection into a local reference that Java receives from
            // getIdentities.
            return JavaCollection<string>.ToLocalJniHandle(self.Identities);
        }

        static Delegate GetSetIdentities_Ljava_util_Collection_Handler()
        {
            if (cb_setIdentities_Ljava_util_Collection_ == null)
                cb_setIdentities_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetIdentities_Ljava_util_Collection_));
            return cb_setIdentities_Ljava_util_Collection_;
        }

        static void n_SetIdentities_Ljava_util_Collection_(IntPtr jnienv, IntPtr native__this, IntPtr native_identities)
        {
            var self = Java.Lang.Object.GetObject<SearchRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java collection argument with DoNotTransfer, because ownership stays with
            // the caller.
            var identities = JavaCollection<string>.FromJniHandle(native_identities, JniHandleOwnership.DoNotTransfer);
            self.Identities = identities;
        }

        public virtual unsafe ICollection<string> Identities
        {
            [Register("getIdentities", "()Ljava/util/Collection;", "GetGetIdentitiesHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getIdentities.()Ljava/util/Collection;", this, null);
                // The collection wrapper takes over the result reference.
                return JavaCollection<string>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setIdentities", "(Ljava/util/Collection;)V", "GetSetIdentities_Ljava_util_Collection_Handler")]
            set
            {
                // A Java collection built from the managed one, owned by this setter until the
                // finally block runs.
                IntPtr nativeValue = JavaCollection<string>.ToLocalJniHandle(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setIdentities.(Ljava/util/Collection;)V", this, args);
                }
                finally
                {
                    // The local reference is freed and the managed collection is kept alive until
                    // the Java setter has returned, even if it throws.
                    JNIEnv.DeleteLocalRef(nativeValue);
                    GC.KeepAlive(value);
                }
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
            var self = Java.Lang.Object.GetObject<SearchRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A new Java string becomes the getIdentityType return value.
            return JNIEnv.NewString(self.IdentityType);
        }

        static Delegate GetSetIdentityType_Ljava_lang_String_Handler()
        {
            if (cb_setIdentityType_Ljava_lang_String_ == null)
                cb_setIdentityType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetIdentityType_Ljava_lang_String_));
            return cb_setIdentityType_Ljava_lang_String_;
        }

        static void n_SetIdentityType_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_type)
        {
            var self = Java.Lang.Object.GetObject<SearchRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the borrowed Java string into a managed string before calling the virtual
            // setter.
            var identityType = JNIEnv.GetString(native_type, JniHandleOwnership.DoNotTransfer);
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
                // Local string reference for the one argument of setIdentityType.
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setIdentityType.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    // Frees the reference even when the Java call throws, so repeated sets do not
                    // pile up local references.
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
            var self = Java.Lang.Object.GetObject<SearchRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a local reference to the scope's handle to Java.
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
            var self = Java.Lang.Object.GetObject<SearchRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The scope argument is wrapped without ownership, then assigned through the virtual
            // setter.
            var scope = Java.Lang.Object.GetObject<CardScope>(native_scope, JniHandleOwnership.DoNotTransfer);
            self.Scope = scope;
        }

        public virtual unsafe CardScope Scope
        {
            [Register("getScope", "()Lcom/galvivo/sdk/client/model/CardScope;", "GetGetScopeHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getScope.()Lcom/galvivo/sdk/client/model/CardScope;", this, null);
                return Java.Lang.Object.GetObject<CardScope>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setScope", "(Lcom/galvivo/sdk/client/model/CardScope;)V", "GetSetScope_Lcom_galvivo_sdk_client_model_CardScope_Handler")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // Passes the scope's own handle, or IntPtr.Zero for null, without creating a
                    // new reference.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setScope.(Lcom/galvivo/sdk/client/model/CardScope;)V", this, args);
                }
                finally
                {
                    // Keeps the scope wrapper from being collected while Java still uses the
                    // handle in args.
                    GC.KeepAlive(value);
                }
            }
        }
    }
}
