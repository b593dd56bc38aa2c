// Plain stand-in for Android.Runtime (Mono.Android's JNI runtime): Register/Preserve attributes,
// IJavaObject, handle ownership, jvalue, the JNIEnv calls that generated bindings make, and the
// delegate wrapper for native callbacks. JNI calls go to the stand-in VM (Java.Interop.JavaVm).
using System;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>
    /// Binds a managed type or member to its Java name and JNI signature; <see cref="ConnectorMethod"/>
    /// names the method that gives the native callback (or, on an interface, its invoker type).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed partial class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            ConnectorMethod = connector;
        }

        public string Name { get; }

        public string Signature { get; set; }

        public string ConnectorMethod { get; set; }

        public bool DoNotGenerateAcw { get; set; }

        public int ApiSince { get; set; }
    }

    /// <summary>
    /// Keeps members from the linker; nothing is linked here.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed partial class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }

        public bool Conditional { get; set; }
    }

    /// <summary>
    /// A managed object with a Java handle.
    /// </summary>
    public partial interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    /// <summary>
    /// What happens to a handle passed to a wrapper or converter.
    /// </summary>
    [Flags]
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
        DoNotRegister = 0x10,
    }

    /// <summary>
    /// A jvalue (same layout as <see cref="JniArgumentValue"/>).
    /// </summary>
    public partial struct JValue
    {
        readonly JniArgumentValue value;

        public JValue(bool value) { this.value = new JniArgumentValue(value); }
        public JValue(sbyte value) { this.value = new JniArgumentValue(value); }
        public JValue(char value) { this.value = new JniArgumentValue(value); }
        public JValue(short value) { this.value = new JniArgumentValue(value); }
        public JValue(int value) { this.value = new JniArgumentValue(value); }
        public JValue(long value) { this.value = new JniArgumentValue(value); }
        public JValue(float value) { this.value = new JniArgumentValue(value); }
        public JValue(double value) { this.value = new JniArgumentValue(value); }
        public JValue(IntPtr value) { this.value = new JniArgumentValue(value); }
        public JValue(IJavaObject value) { this.value = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle); }
    }

    /// <summary>
    /// Member table of a generated binding type.
    /// </summary>
    public partial class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }

        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    /// <summary>
    /// Wraps a native callback delegate; the stand-in VM calls it as it is.
    /// </summary>
    public static partial class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    /// <summary>
    /// The JNI functions (over the stand-in VM's handle table).
    /// </summary>
    public static unsafe partial class JNIEnv
    {
        /// <summary>Releases <paramref name="handle"/> when the ownership says it was handed over.</summary>
        internal static void Release(IntPtr handle, JniHandleOwnership transfer)
        {
            if ((transfer & (JniHandleOwnership.TransferLocalRef | JniHandleOwnership.TransferGlobalRef)) != 0)
                JavaVm.DeleteRef(handle);
        }

        public static IntPtr NewString(string text) => JavaVm.NewRef(text);

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var s = JavaVm.Resolve(value)?.Value as string;
            Release(value, transfer);
            return s;
        }

        public static IntPtr NewGlobalRef(IntPtr jobject) => JavaVm.NewRef(JavaVm.Resolve(jobject));

        public static IntPtr NewLocalRef(IntPtr jobject) => JavaVm.NewRef(JavaVm.Resolve(jobject));

        public static void DeleteLocalRef(IntPtr jobject) => JavaVm.DeleteRef(jobject);

        public static void DeleteGlobalRef(IntPtr jobject) => JavaVm.DeleteRef(jobject);

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : NewLocalRef(value.Handle);

        static JavaClass ClassOf(IntPtr jclass) => (JavaClass)JavaVm.Resolve(jclass).Value;

        /// <summary>Finds a class by JNI name; one without a stand-in raises java.lang.NoClassDefFoundError.</summary>
        public static IntPtr FindClass(string classname) => JavaVm.Enter(() => JavaVm.NewRef(JavaVm.FindClass(classname).ClassObject));

        public static IntPtr GetObjectClass(IntPtr jobject) => JavaVm.NewRef(JavaVm.Resolve(jobject).Class.ClassObject);

        public static string GetClassNameFromInstance(IntPtr jobject) => JavaVm.Resolve(jobject).Class.Name;

        public static bool IsInstanceOf(IntPtr jobject, IntPtr jclass) => JavaVm.Resolve(jobject).Class.IsAssignableTo(ClassOf(jclass));

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => JavaVm.Enter(() => JavaVm.MethodId(ClassOf(kls), name + "." + signature, false));

        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => JavaVm.Enter(() => JavaVm.MethodId(ClassOf(kls), name + "." + signature, true));

        static object[] Read(IntPtr jmethod, JValue* parms) => Jni.ReadArguments(JavaVm.Method(jmethod).id, (JniArgumentValue*)parms);

        static object[] Read(IntPtr jmethod, JValue[] parms)
        {
            fixed (JValue* p = parms)
                return Read(jmethod, p);
        }

        static object Call(IntPtr jobject, IntPtr jmethod, object[] args)
        {
            var method = JavaVm.Method(jmethod);
            return JavaVm.Enter(() =>
            {
                var target = JavaVm.Resolve(jobject);
                if (method.isStatic)
                    return JavaVm.InvokeStatic(method.type.Name, method.id, args);
                if (method.id.StartsWith("<init>.", StringComparison.Ordinal))
                {
                    target = new JavaInstance(method.type);
                    JavaVm.Record(method.type.Name, method.id, args);
                    JavaVm.CallConstructor(method.type, target, method.id.Substring(7), args);
                    return target;
                }
                return JavaVm.Invoke(target, method.id, args);
            });
        }

        /// <summary>Creates a Java object with the constructor <paramref name="jmethod"/> (<c>&lt;init&gt;</c>).</summary>
        public static IntPtr NewObject(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaVm.NewRef(Call(IntPtr.Zero, jmethod, Read(jmethod, parms)));

        public static IntPtr NewObject(IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaVm.NewRef(Call(IntPtr.Zero, jmethod, Read(jmethod, parms)));

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Call(jobject, jmethod, Read(jmethod, (JValue*)null));
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, Read(jmethod, parms));
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Call(jobject, jmethod, Read(jmethod, parms));

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => JavaVm.NewRef(Call(jobject, jmethod, Read(jmethod, (JValue*)null)));
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaVm.NewRef(Call(jobject, jmethod, Read(jmethod, parms)));
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JavaVm.NewRef(Call(jobject, jmethod, Read(jmethod, parms)));

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => (bool)Call(jobject, jmethod, Read(jmethod, (JValue*)null));
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool)Call(jobject, jmethod, Read(jmethod, parms));
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (bool)Call(jobject, jmethod, Read(jmethod, parms));

        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaVm.NewRef(Call(IntPtr.Zero, jmethod, Read(jmethod, parms)));

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call(IntPtr.Zero, jmethod, Read(jmethod, parms));

        // ---- arrays ----

        /// <summary>A new Java array holding a copy of <paramref name="array"/>.</summary>
        public static IntPtr NewArray<T>(T[] array) => array == null ? IntPtr.Zero : JavaVm.NewRef(JavaVm.NewArray(array, null));

        public static IntPtr NewArray(Array array) => array == null ? IntPtr.Zero : JavaVm.NewRef(JavaVm.NewArray(array, null));

        /// <summary>Copies the Java array into <paramref name="dest"/>.</summary>
        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            if (src == IntPtr.Zero || dest == null)
                return;
            var values = JavaVm.ArrayToManaged(JavaVm.Resolve(src), typeof(T));
            Array.Copy(values, dest, Math.Min(values.Length, dest.Length));
        }

        /// <summary>Copies <paramref name="src"/> into the Java array (elements the Java side may have changed).</summary>
        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            if (src == null || dest == IntPtr.Zero)
                return;
            var target = (Array)JavaVm.Resolve(dest).Value;
            var copy = (Array)JavaVm.NewArray(src, null).Value;
            Array.Copy(copy, target, Math.Min(copy.Length, target.Length));
        }

        /// <summary>A managed copy of a Java array, elements converted to <paramref name="element_type"/>.</summary>
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (array_ptr == IntPtr.Zero)
                return null;
            var result = JavaVm.ArrayToManaged(JavaVm.Resolve(array_ptr), element_type);
            Release(array_ptr, transfer);
            return result;
        }

        public static T[] GetArray<T>(IntPtr array_ptr) => (T[])GetArray(array_ptr, JniHandleOwnership.DoNotTransfer, typeof(T));
    }
}
