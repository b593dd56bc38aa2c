// Plain stand-in for the collection, stream and char-sequence marshalers of Android.Runtime: managed
// lists, dictionaries, arrays, streams and strings become Java objects in the stand-in VM and back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>
    /// Java-side values of collection elements.
    /// </summary>
    static class JavaElements
    {
        /// <summary>References become Java objects; primitives stay boxed (Java's boxed values).</summary>
        public static object ToJava(object value) => value == null || value is string || value is Array || value is IJavaObject ? JavaVm.ToJava(value, null) : value;

        public static IntPtr NewObject(string className, object value) => JavaVm.NewRef(new JavaInstance(JavaVm.FindClass(className), value));

        /// <summary>The Java object's contents; the handle is released when transferred.</summary>
        public static object Take(IntPtr handle, JniHandleOwnership transfer)
        {
            var value = JavaVm.Resolve(handle).Value;
            JNIEnv.Release(handle, transfer);
            return value;
        }
    }

    /// <summary>java.util.List &lt;-&gt; IList.</summary>
    public partial class JavaList
    {
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : ((IList)JavaElements.Take(handle, transfer)).Cast<object>().Select(e => JavaVm.ToManaged(e, typeof(object))).ToList();

        public static IntPtr ToLocalJniHandle(IList items) => items == null ? IntPtr.Zero : JavaElements.NewObject("java/util/ArrayList", items.Cast<object>().Select(JavaElements.ToJava).ToList());
    }

    /// <summary>java.util.List &lt;-&gt; IList&lt;T&gt;.</summary>
    public partial class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : ((IList)JavaElements.Take(handle, transfer)).Cast<object>().Select(e => (T)JavaVm.ToManaged(e, typeof(T))).ToList();

        public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : JavaElements.NewObject("java/util/ArrayList", items.Select(e => JavaElements.ToJava(e)).ToList());
    }

    /// <summary>java.util.Collection &lt;-&gt; ICollection&lt;T&gt;.</summary>
    public partial class JavaCollection<T>
    {
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaList<T>.FromJniHandle(handle, transfer);

        public static IntPtr ToLocalJniHandle(ICollection<T> items) => items == null ? IntPtr.Zero : JavaList<T>.ToLocalJniHandle(items.ToList());
    }

    /// <summary>Java array &lt;-&gt; IList&lt;T&gt;.</summary>
    public partial class JavaArray<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => (T[])JNIEnv.GetArray(handle, transfer, typeof(T));

        public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : JNIEnv.NewArray(items.ToArray());
    }

    /// <summary>java.util.Map &lt;-&gt; IDictionary.</summary>
    public partial class JavaDictionary
    {
        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            var result = new Hashtable();
            foreach (var e in (Dictionary<object, object>)JavaElements.Take(handle, transfer))
                result[JavaVm.ToManaged(e.Key, typeof(object))] = JavaVm.ToManaged(e.Value, typeof(object));
            return result;
        }

        public static IntPtr ToLocalJniHandle(IDictionary items) => items == null ? IntPtr.Zero : JavaElements.NewObject("java/util/HashMap", items.Cast<DictionaryEntry>().ToDictionary(e => JavaElements.ToJava(e.Key), e => JavaElements.ToJava(e.Value)));
    }

    /// <summary>java.util.Map &lt;-&gt; IDictionary&lt;K, V&gt;.</summary>
    public partial class JavaDictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            return ((Dictionary<object, object>)JavaElements.Take(handle, transfer))
                .ToDictionary(e => (K)JavaVm.ToManaged(e.Key, typeof(K)), e => (V)JavaVm.ToManaged(e.Value, typeof(V)));
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> items) => items == null ? IntPtr.Zero : JavaElements.NewObject("java/util/HashMap", items.ToDictionary(e => JavaElements.ToJava(e.Key), e => JavaElements.ToJava(e.Value)));
    }

    /// <summary>java.io.InputStream handed to managed code, as a .NET stream.</summary>
    public partial class InputStreamInvoker
    {
        public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : (Stream)JavaElements.Take(handle, transfer);
    }

    /// <summary>java.io.OutputStream handed to managed code, as a .NET stream.</summary>
    public partial class OutputStreamInvoker
    {
        public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : (Stream)JavaElements.Take(handle, transfer);
    }

    /// <summary>A .NET stream handed to Java as a java.io.InputStream.</summary>
    public partial class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(Stream value) => value == null ? IntPtr.Zero : JavaElements.NewObject("java/io/InputStream", value);
    }

    /// <summary>A .NET stream handed to Java as a java.io.OutputStream.</summary>
    public partial class OutputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(Stream value) => value == null ? IntPtr.Zero : JavaElements.NewObject("java/io/OutputStream", value);
    }

    /// <summary>Strings and char sequences handed to Java as java.lang.CharSequence.</summary>
    public static partial class CharSequence
    {
        public static IntPtr ToLocalJniHandle(string value) => JNIEnv.NewString(value);

        public static IntPtr ToLocalJniHandle(Java.Lang.ICharSequence value) => JNIEnv.ToLocalJniHandle(value);
    }
}
