// Plain stand-in for Java.Lang of Mono.Android: java.lang.Object and Throwable as managed peers of
// Java objects in the stand-in VM (Java.Interop.JavaVm), the exceptions a device raises, Enum, String
// and the small interfaces the bindings name.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    /// <summary>
    /// Managed peer of a java.lang.Object. A managed subclass made with <c>new</c> gets a Java object of
    /// its own Java class, whose methods are the managed overrides (reached through [Register] connectors).
    /// </summary>
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        public Object()
        {
            SetHandle(JavaVm.NewPeerObject(GetType()), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        /// <summary>The (global) handle of the Java object; zero once disposed.</summary>
        public IntPtr Handle { get; protected set; }

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => typeof(Object);

        /// <summary>Takes a handle: keeps a global reference and registers this object as its peer.</summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = JavaVm.Adopt(this, value, transfer);
        }

        /// <summary>The managed peer of a Java object: the existing one, or a new wrapper of the bound type.</summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => JavaVm.GetObject<T>(handle, transfer);

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => JavaVm.GetObject<T>(handle, transfer);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Drops the global reference; the Java object lives on while the Java side refers to it.</summary>
        protected virtual void Dispose(bool disposing)
        {
            JavaVm.Release(this, Handle);
            Handle = IntPtr.Zero;
        }
    }

    /// <summary>
    /// Managed peer of a java.lang.Throwable: a System.Exception, as on Android. <see cref="Message"/> is
    /// the Java getMessage().
    /// </summary>
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public partial class Throwable : System.Exception, IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

        public Throwable() : this((string)null)
        {
        }

        public Throwable(string message)
        {
            var handle = JavaVm.NewPeerObject(GetType());
            JavaVm.Resolve(handle).Fields["message"] = message;
            SetHandle(handle, JniHandleOwnership.TransferLocalRef);
        }

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; protected set; }

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => typeof(Throwable);

        public override string Message => Field("message") as string ?? "";

        /// <summary>The Java cause (e.g. the ClassNotFoundException under a NoClassDefFoundError).</summary>
        public Throwable Cause => Field("cause") is JavaInstance cause ? Object.GetObject<Throwable>(JavaVm.NewRef(cause), JniHandleOwnership.TransferLocalRef) : null;

        object Field(string name)
        {
            var self = Handle == IntPtr.Zero ? null : JavaVm.Resolve(Handle);
            return self != null && self.Fields.TryGetValue(name, out var value) ? value : null;
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = JavaVm.Adopt(this, value, transfer);
        }

        public override string ToString() => (JavaVm.Resolve(Handle)?.Class.Name.Replace('/', '.') ?? GetType().FullName) + ": " + Message;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            JavaVm.Release(this, Handle);
            Handle = IntPtr.Zero;
        }
    }

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public partial class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Error", DoNotGenerateAcw = true)]
    public partial class Error : Throwable
    {
        public Error(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/RuntimeException", DoNotGenerateAcw = true)]
    public partial class RuntimeException : Exception
    {
        public RuntimeException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    /// <summary>Raised when a class is missing (the SDK is not on the device).</summary>
    [Register("java/lang/ClassNotFoundException", DoNotGenerateAcw = true)]
    public partial class ClassNotFoundException : Exception
    {
        public ClassNotFoundException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    /// <summary>Raised when a bound class cannot be resolved (the SDK is not on the device).</summary>
    [Register("java/lang/NoClassDefFoundError", DoNotGenerateAcw = true)]
    public partial class NoClassDefFoundError : Error
    {
        public NoClassDefFoundError(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/NoSuchMethodError", DoNotGenerateAcw = true)]
    public partial class NoSuchMethodError : Error
    {
        public NoSuchMethodError(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/NoSuchFieldError", DoNotGenerateAcw = true)]
    public partial class NoSuchFieldError : Error
    {
        public NoSuchFieldError(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/NullPointerException", DoNotGenerateAcw = true)]
    public partial class NullPointerException : RuntimeException
    {
        public NullPointerException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
    public partial class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    /// <summary>
    /// Managed peer of a java.lang.Enum constant.
    /// </summary>
    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract partial class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public string Name() => JavaVm.Resolve(Handle).Fields["name"] as string;

        public int Ordinal() => (int)JavaVm.Resolve(Handle).Fields["ordinal"];

        public override string ToString() => Name();
    }

    /// <summary>
    /// A java.lang.CharSequence.
    /// </summary>
    [Register("java/lang/CharSequence", "", "Java.Lang.ICharSequenceInvoker")]
    public partial interface ICharSequence : IJavaObject, IJavaPeerable
    {
    }

    /// <summary>
    /// Managed peer of a java.lang.String.
    /// </summary>
    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed partial class String : Object, ICharSequence
    {
        public String(string value) : base(JavaVm.NewRef(value), JniHandleOwnership.TransferLocalRef) { }

        public String(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public override string ToString() => JavaVm.Resolve(Handle)?.Value as string;
    }

    /// <summary>
    /// A java.lang.AutoCloseable.
    /// </summary>
    [Register("java/lang/AutoCloseable", "", "")]
    public partial interface IAutoCloseable : IJavaObject, IJavaPeerable
    {
        void Close();
    }
}
