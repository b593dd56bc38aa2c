// Plain stand-in for the Java VM under Mono.Android: a handle table holding Java objects, strings and
// arrays, Java-side stand-in classes registered by Java class name, and a record of every call that
// reaches the Java side. A class nobody registered is missing, as on a device without that SDK.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// Body of a Java-side method or constructor. <paramref name="self"/> is null for static members;
    /// references arrive as <see cref="JavaInstance"/> (or null), primitives boxed. A body may return a
    /// <see cref="JavaInstance"/>, a string, an array or a boxed primitive.
    /// </summary>
    public delegate object JavaMethodBody(JavaInstance self, object[] args);

    /// <summary>
    /// One call that reached the Java side: a method, constructor (<c>&lt;init&gt;.sig</c>) or field (<c>NAME.type</c>).
    /// </summary>
    public sealed class JavaCall
    {
        public JavaCall(string className, string member, object[] arguments)
        {
            ClassName = className;
            Member = member;
            Arguments = arguments;
        }

        /// <summary>Java class name (JNI form): the bound class the binding calls, or the receiver's class for calls made from the Java side and through JNIEnv method ids.</summary>
        public string ClassName { get; }

        /// <summary><c>name.signature</c> as the binding passes it.</summary>
        public string Member { get; }

        /// <summary>Arguments; Java strings as strings, other references as <see cref="JavaInstance"/>.</summary>
        public object[] Arguments { get; }

        public override string ToString() => ClassName + "." + Member;
    }

    /// <summary>
    /// A Java class on the Java side: a registered stand-in class, or the Java class of a managed type.
    /// </summary>
    public sealed class JavaClass
    {
        internal readonly Dictionary<string, JavaMethodBody> methods = new Dictionary<string, JavaMethodBody>();
        internal readonly Dictionary<string, JavaMethodBody> staticMethods = new Dictionary<string, JavaMethodBody>();
        internal readonly Dictionary<string, object> staticFields = new Dictionary<string, object>();
        internal Dictionary<string, Delegate> natives;
        JavaInstance classObject;

        internal JavaClass(string name, JavaClass super, JavaClass[] interfaces, bool isInterface)
        {
            Name = name;
            Super = super;
            Interfaces = interfaces;
            IsInterface = isInterface;
        }

        /// <summary>JNI name, e.g. <c>com/pelnerel/claysdk/internal/ClaySDK</c>.</summary>
        public string Name { get; }

        public JavaClass Super { get; }

        public IReadOnlyList<JavaClass> Interfaces { get; }

        public bool IsInterface { get; }

        /// <summary>The managed type when this is the Java class of a managed type (its methods are the managed ones).</summary>
        public Type ManagedType { get; internal set; }

        /// <summary>Adds an instance method; <paramref name="id"/> is <c>name.signature</c>.</summary>
        public JavaClass Method(string id, JavaMethodBody body)
        {
            methods[id] = body;
            return this;
        }

        /// <summary>Adds a static method; <paramref name="id"/> is <c>name.signature</c>.</summary>
        public JavaClass StaticMethod(string id, JavaMethodBody body)
        {
            staticMethods[id] = body;
            return this;
        }

        /// <summary>Adds a constructor; <paramref name="signature"/> is e.g. <c>(Ljava/lang/String;)V</c>.</summary>
        public JavaClass Constructor(string signature, JavaMethodBody body) => Method("<init>." + signature, body);

        /// <summary>Sets a static field; <paramref name="id"/> is <c>NAME.type</c>.</summary>
        public JavaClass StaticField(string id, object value)
        {
            staticFields[id] = value;
            return this;
        }

        public bool IsAssignableTo(JavaClass other)
        {
            if (other == this)
                return true;
            if (Super != null && Super.IsAssignableTo(other))
                return true;
            return Interfaces.Any(i => i.IsAssignableTo(other));
        }

        internal JavaInstance ClassObject => classObject ??= new JavaInstance(JavaVm.FindClass("java/lang/Class"), this);

        public override string ToString() => Name;
    }

    /// <summary>
    /// A Java object on the Java side. <see cref="Value"/> holds the text of a string, the elements of an
    /// array, the <see cref="JavaClass"/> of a class object; <see cref="Fields"/> holds fields and the
    /// stand-in's own state.
    /// </summary>
    public sealed class JavaInstance
    {
        public JavaInstance(JavaClass javaClass, object value = null)
        {
            Class = javaClass;
            Value = value;
        }

        public JavaClass Class { get; }

        public object Value { get; set; }

        public Dictionary<string, object> Fields { get; } = new Dictionary<string, object>();

        /// <summary>The managed peer (wrapper) of this object, when there is one.</summary>
        public IJavaObject Peer { get; internal set; }

        public override string ToString() => Value as string ?? Class.Name + "@" + System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this).ToString("x");
    }

    /// <summary>
    /// A Java throwable travelling through Java-side code; it becomes the managed peer of the throwable
    /// (a <see cref="Java.Lang.Throwable"/>) when it reaches managed code.
    /// </summary>
    public sealed class JavaException : System.Exception
    {
        public JavaException(JavaInstance throwable) : base(throwable.Fields.TryGetValue("message", out var m) ? m as string : null)
        {
            Throwable = throwable;
        }

        public JavaInstance Throwable { get; }
    }

    /// <summary>
    /// The Java VM stand-in: class registry, handle table, call dispatch and the call record.
    /// </summary>
    public static partial class JavaVm
    {
        static readonly object gate = new object();
        static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass>();
        static readonly Dictionary<IntPtr, JavaInstance> handles = new Dictionary<IntPtr, JavaInstance>();
        static readonly List<JavaCall> calls = new List<JavaCall>();
        static readonly List<(JavaClass type, string id, bool isStatic)> methodIds = new List<(JavaClass, string, bool)>();
        static readonly Dictionary<string, Type> managedTypes = new Dictionary<string, Type>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();
        static long nextHandle = 0x1000;

        static JavaVm()
        {
            RegisterJavaLang();
            ClayLockDevice.Register();
            JustInMobileSdk.Register();
            GalvivoSdk.Register();
            TelrorenCrypto.Register();
        }

        /// <summary>Every call that reached the Java side, oldest first.</summary>
        public static IReadOnlyList<JavaCall> Calls
        {
            get { lock (gate) return calls.ToArray(); }
        }

        public static void ClearCalls()
        {
            lock (gate)
                calls.Clear();
        }

        /// <summary>Registers (or returns) the Java-side stand-in class <paramref name="name"/>.</summary>
        public static JavaClass Register(string name, string super = "java/lang/Object", params string[] interfaces)
        {
            lock (gate)
            {
                if (classes.TryGetValue(name, out var existing))
                    return existing;
                var c = new JavaClass(name, super == null ? null : FindClass(super), interfaces.Select(FindClass).ToArray(), false);
                classes[name] = c;
                return c;
            }
        }

        /// <summary>Registers (or returns) the Java interface <paramref name="name"/>.</summary>
        public static JavaClass RegisterInterface(string name, params string[] interfaces)
        {
            lock (gate)
            {
                if (classes.TryGetValue(name, out var existing))
                    return existing;
                var c = new JavaClass(name, null, interfaces.Select(FindClass).ToArray(), true);
                classes[name] = c;
                return c;
            }
        }

        /// <summary>Finds a class; a missing one raises java.lang.NoClassDefFoundError as on a device.</summary>
        public static JavaClass FindClass(string name)
        {
            lock (gate)
            {
                if (classes.TryGetValue(name, out var c))
                    return c;
            }
            var cause = NewThrowable("java/lang/ClassNotFoundException", "Didn't find class \"" + name.Replace('/', '.') + "\"");
            var error = NewThrowable("java/lang/NoClassDefFoundError", "Failed resolution of: L" + name + ";");
            error.Fields["cause"] = cause;
            throw new JavaException(error);
        }

        /// <summary>Creates a Java throwable of class <paramref name="className"/> (not thrown yet).</summary>
        public static JavaInstance NewThrowable(string className, string message)
        {
            var t = new JavaInstance(FindClass(className));
            t.Fields["message"] = message;
            return t;
        }

        /// <summary>For Java-side code: <c>throw JavaVm.Throw ("java/lang/IllegalStateException", "...")</c>.</summary>
        public static JavaException Throw(string className, string message) => new JavaException(NewThrowable(className, message));

        public static JavaInstance NewString(string value) => value == null ? null : new JavaInstance(FindClass("java/lang/String"), value);

        /// <summary>Creates a Java object by running its Java-side constructor (recorded).</summary>
        public static JavaInstance New(string className, string signature, params object[] args)
        {
            var c = FindClass(className);
            var self = new JavaInstance(c);
            Record(c.Name, "<init>." + signature, args);
            CallConstructor(c, self, signature, args);
            return self;
        }

        /// <summary>Java-side virtual call on <paramref name="target"/> (recorded); reaches managed peers too.</summary>
        public static object Invoke(JavaInstance target, string id, params object[] args)
        {
            if (target == null)
                throw Throw("java/lang/NullPointerException", "Attempt to invoke '" + id + "' on a null object reference");
            Record(target.Class.Name, id, args);
            return Dispatch(target.Class, target, id, args, true);
        }

        /// <summary>Java-side static call (recorded).</summary>
        public static object InvokeStatic(string className, string id, params object[] args)
        {
            var c = FindClass(className);
            Record(c.Name, id, args);
            return DispatchStatic(c, id, args);
        }

        internal static void Record(string className, string member, object[] args)
        {
            var readable = args.Select(a => a is JavaInstance j && j.Value is string s ? s : a).ToArray();
            lock (gate)
                calls.Add(new JavaCall(className, member, readable));
        }

        // ---- handles ----

        /// <summary>A new reference (handle) to <paramref name="value"/>; strings and arrays get a Java object.</summary>
        public static IntPtr NewRef(object value)
        {
            var o = ToJava(value, null);
            if (o == null)
                return IntPtr.Zero;
            lock (gate)
            {
                var h = new IntPtr(nextHandle += 8);
                handles[h] = o;
                return h;
            }
        }

        /// <summary>The Java object a handle refers to (null for a zero handle).</summary>
        public static JavaInstance Resolve(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate)
            {
                if (handles.TryGetValue(handle, out var o))
                    return o;
            }
            throw new InvalidOperationException("JNI ERROR: invalid or deleted reference 0x" + handle.ToString("x"));
        }

        public static void DeleteRef(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return;
            lock (gate)
                handles.Remove(handle);
        }

        // ---- managed <-> Java values ----

        /// <summary>The Java-side value of a managed or Java-side value, for a Java type (or null when unknown).</summary>
        internal static JavaInstance ToJava(object value, string type)
        {
            switch (value)
            {
                case null:
                    return null;
                case JavaInstance j:
                    return j;
                case string s:
                    return NewString(s);
                case IJavaObject peer:
                    return Resolve(peer.Handle);
                case Array a:
                    return NewArray(a, type);
            }
            throw new ArgumentException("Not a Java reference: " + value.GetType());
        }

        internal static JavaInstance NewArray(Array source, string type)
        {
            var element = source.GetType().GetElementType();
            Array copy;
            if (element.IsPrimitive)
            {
                copy = (Array)source.Clone();
                type ??= "[" + Descriptor(element);
            }
            else
            {
                copy = source.Cast<object>().Select(e => ToJava(e, null)).ToArray();
                type ??= element == typeof(string) ? "[Ljava/lang/String;" : "[Ljava/lang/Object;";
            }
            return new JavaInstance(ArrayClass(type), copy);
        }

        static JavaClass ArrayClass(string type)
        {
            lock (gate)
            {
                if (!classes.TryGetValue(type, out var c))
                    classes[type] = c = new JavaClass(type, classes["java/lang/Object"], Array.Empty<JavaClass>(), false);
                return c;
            }
        }

        static string Descriptor(Type t)
        {
            if (t == typeof(bool)) return "Z";
            if (t == typeof(byte) || t == typeof(sbyte)) return "B";
            if (t == typeof(char)) return "C";
            if (t == typeof(short)) return "S";
            if (t == typeof(int)) return "I";
            if (t == typeof(long)) return "J";
            if (t == typeof(float)) return "F";
            if (t == typeof(double)) return "D";
            throw new ArgumentException(t.ToString());
        }

        /// <summary>Converts a Java-side value to a managed one of <paramref name="type"/> (string, array, peer or primitive).</summary>
        internal static object ToManaged(object value, Type type)
        {
            if (value is not JavaInstance j)
                return value == null || type == typeof(object) || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type);
            if (type == typeof(string) || (type == typeof(object) && j.Value is string))
                return j.Value as string;
            if (type.IsArray)
                return ArrayToManaged(j, type.GetElementType());
            return GetObject(j, type);
        }

        internal static Array ArrayToManaged(JavaInstance array, Type element)
        {
            var items = (Array)array.Value;
            var result = Array.CreateInstance(element, items.Length);
            for (int i = 0; i < items.Length; i++)
                result.SetValue(ToManaged(items.GetValue(i), element), i);
            return result;
        }

        // ---- managed peers ----

        /// <summary>Takes a handle for a managed peer: a new global reference, the local one released when transferred.</summary>
        internal static IntPtr Adopt(IJavaObject peer, IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return IntPtr.Zero;
            var o = Resolve(handle);
            var global = NewRef(o);
            if ((transfer & JniHandleOwnership.TransferLocalRef) != 0 || (transfer & JniHandleOwnership.TransferGlobalRef) != 0)
                DeleteRef(handle);
            if (o.Peer == null && (transfer & JniHandleOwnership.DoNotRegister) == 0)
                o.Peer = peer;
            return global;
        }

        internal static void Release(IJavaObject peer, IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return;
            var o = Resolve(handle);
            if (o.Peer == peer)
                o.Peer = null;
            DeleteRef(handle);
        }

        /// <summary>A new Java object for a managed object made in managed code (its type's Java class).</summary>
        internal static IntPtr NewPeerObject(Type type) => NewRef(new JavaInstance(ClassOf(type)));

        /// <summary>The Java class of a managed type: a binding type's registered class, or one made for the managed type.</summary>
        internal static JavaClass ClassOf(Type type)
        {
            var register = type.GetCustomAttribute<RegisterAttribute>(false);
            if (register != null && register.DoNotGenerateAcw)
                return FindClass(register.Name);
            var ns = type.Namespace ?? "";
            var simple = type.FullName.Substring(ns.Length).TrimStart('.').Replace('+', '_');
            var name = register?.Name ?? (ns.Length == 0 ? simple : ns.ToLowerInvariant().Replace('.', '/') + "/" + simple);
            lock (gate)
            {
                if (classes.TryGetValue(name, out var existing))
                    return existing;
            }
            var super = type.BaseType != null && typeof(IJavaObject).IsAssignableFrom(type.BaseType) ? ClassOf(type.BaseType) : FindClass("java/lang/Object");
            var interfaces = type.GetInterfaces()
                .Select(i => i.GetCustomAttribute<RegisterAttribute>(false)?.Name)
                .Where(n => n != null)
                .Select(n => { lock (gate) return classes.TryGetValue(n, out var i) ? i : null; })
                .Where(i => i != null)
                .ToArray();
            var c = new JavaClass(name, super, interfaces, false) { ManagedType = type };
            lock (gate)
            {
                if (classes.TryGetValue(name, out var raced))
                    return raced;
                classes[name] = c;
            }
            return c;
        }

        internal static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            var o = Resolve(handle);
            var peer = o.Peer as T ?? (T)CreatePeer(o, typeof(T), handle, transfer);
            if (o.Peer == peer && (transfer & JniHandleOwnership.TransferLocalRef) != 0)
                DeleteRef(handle);
            return peer;
        }

        static object GetObject(JavaInstance o, Type type)
        {
            if (o.Peer != null && type.IsInstanceOfType(o.Peer))
                return o.Peer;
            return CreatePeer(o, type, NewRef(o), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>Wraps a Java object in the managed type bound to its Java class (or the invoker of <paramref name="wanted"/>).</summary>
        static object CreatePeer(JavaInstance o, Type wanted, IntPtr handle, JniHandleOwnership transfer)
        {
            Type type = null;
            for (var c = o.Class; c != null && type == null; c = c.Super)
            {
                var t = c.ManagedType ?? ManagedType(c.Name);
                if (t != null && wanted.IsAssignableFrom(t))
                    type = t;
            }
            if (type == null || type.IsAbstract)
            {
                var probe = type ?? wanted;
                var invoker = probe.IsInterface
                    ? probe.GetCustomAttribute<RegisterAttribute>(false)?.ConnectorMethod
                    : probe.FullName + "Invoker";
                type = string.IsNullOrEmpty(invoker) ? null : probe.Assembly.GetType(invoker);
            }
            if (type == null)
                throw new InvalidCastException("Unable to convert instance of type '" + o.Class.Name + "' to type '" + wanted + "'.");
            return Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }

        /// <summary>The managed class bound to a Java class name ([Register] on a class), if loaded.</summary>
        static Type ManagedType(string javaName)
        {
            lock (gate)
            {
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (asm.IsDynamic || !scanned.Add(asm))
                        continue;
                    Type[] types;
                    try
                    {
                        types = asm.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        types = e.Types.Where(t => t != null).ToArray();
                    }
                    foreach (var t in types)
                    {
                        if (!t.IsClass)
                            continue;
                        var r = t.GetCustomAttribute<RegisterAttribute>(false);
                        if (r != null && !managedTypes.ContainsKey(r.Name))
                            managedTypes[r.Name] = t;
                    }
                }
                return managedTypes.TryGetValue(javaName, out var type) ? type : null;
            }
        }

        /// <summary>Turns a Java throwable that reached managed code into its managed peer.</summary>
        internal static System.Exception ToManagedException(JavaException e) => (System.Exception)GetObject(e.Throwable, typeof(Java.Lang.Throwable));

        /// <summary>Runs a call from managed code into the Java side; a Java throwable comes out as its managed peer.</summary>
        internal static T Enter<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (JavaException e)
            {
                throw ToManagedException(e);
            }
        }

        // ---- dispatch ----

        internal static void CallConstructor(JavaClass c, JavaInstance self, string signature, object[] args)
        {
            var id = "<init>." + signature;
            for (var k = c; k != null; k = k.Super)
            {
                if (k.methods.TryGetValue(id, out var body))
                {
                    body(self, args);
                    return;
                }
                if (k.ManagedType == null)
                    break;
            }
            throw Throw("java/lang/NoSuchMethodError", "no non-static method \"L" + c.Name + ";.<init>" + signature + "\"");
        }

        /// <summary>Finds and runs an instance method from class <paramref name="start"/> upwards; managed types' methods run the binding's own callbacks.</summary>
        internal static object Dispatch(JavaClass start, JavaInstance self, string id, object[] args, bool natives)
        {
            for (var c = start; c != null; c = c.Super)
            {
                if (natives && c.ManagedType != null && Natives(c).TryGetValue(id, out var native))
                    return CallNative(native, self, id, args);
                if (c.methods.TryGetValue(id, out var body))
                    return ToJavaResult(body(self, args), id);
            }
            throw Throw("java/lang/NoSuchMethodError", "no non-static method \"L" + start.Name + ";." + id.Replace(".(", "(") + "\"");
        }

        internal static object DispatchStatic(JavaClass start, string id, object[] args)
        {
            for (var c = start; c != null; c = c.Super)
            {
                if (c.staticMethods.TryGetValue(id, out var body))
                    return ToJavaResult(body(null, args), id);
            }
            throw Throw("java/lang/NoSuchMethodError", "no static method \"L" + start.Name + ";." + id.Replace(".(", "(") + "\"");
        }

        internal static bool HasMethod(JavaClass start, string id, bool isStatic)
        {
            for (var c = start; c != null; c = c.Super)
            {
                if (isStatic ? c.staticMethods.ContainsKey(id) : c.methods.ContainsKey(id) || (c.ManagedType != null && Natives(c).ContainsKey(id)))
                    return true;
            }
            return false;
        }

        static object ToJavaResult(object value, string id)
        {
            var ret = Jni.ReturnType(id);
            if (ret == "V")
                return null;
            return Jni.IsReference(ret) ? ToJava(value, ret) : Jni.ToPrimitive(value, ret);
        }

        /// <summary>
        /// The methods a managed type implements for Java: members of its registered interfaces and
        /// overrides of registered methods, each reached through the connector named in [Register].
        /// </summary>
        static Dictionary<string, Delegate> Natives(JavaClass c)
        {
            if (c.natives != null)
                return c.natives;
            var result = new Dictionary<string, Delegate>();
            var type = c.ManagedType;
            var candidates = type.GetInterfaces().SelectMany(i => i.GetMethods()).ToList();
            for (var t = type; t != null && t.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw != true; t = t.BaseType)
                candidates.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Select(m => m.GetBaseDefinition()));
            foreach (var m in candidates)
            {
                var r = m.GetCustomAttribute<RegisterAttribute>(false);
                if (r?.Signature == null || string.IsNullOrEmpty(r.ConnectorMethod) || result.ContainsKey(r.Name + "." + r.Signature))
                    continue;
                var parts = r.ConnectorMethod.Split(new[] { ':' }, 2);
                var connectorType = parts.Length == 2 ? Type.GetType(parts[1], true) : m.DeclaringType;
                var getter = connectorType.GetMethod(parts[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                result[r.Name + "." + r.Signature] = (Delegate)getter.Invoke(null, null);
            }
            return c.natives = result;
        }

        /// <summary>Calls a managed callback as the VM would: JNIEnv pointer, receiver and arguments as handles.</summary>
        static object CallNative(Delegate native, JavaInstance self, string id, object[] args)
        {
            var parameters = native.Method.GetParameters();
            var types = Jni.ParameterTypes(id);
            var temps = new List<IntPtr>();
            var values = new object[parameters.Length];
            values[0] = IntPtr.Zero;
            values[1] = NewRef(self);
            temps.Add((IntPtr)values[1]);
            for (int i = 0; i < types.Count; i++)
            {
                if (Jni.IsReference(types[i]))
                {
                    var h = NewRef(ToJava(args[i], types[i]));
                    temps.Add(h);
                    values[i + 2] = h;
                }
                else
                {
                    values[i + 2] = Convert.ChangeType(args[i], parameters[i + 2].ParameterType);
                }
            }
            try
            {
                var result = native.DynamicInvoke(values);
                if (result is IntPtr r && Jni.IsReference(Jni.ReturnType(id)))
                {
                    var o = Resolve(r);
                    DeleteRef(r);
                    return o;
                }
                return result;
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            finally
            {
                foreach (var h in temps)
                    DeleteRef(h);
            }
        }

        // ---- method ids (JNIEnv.GetMethodID and friends) ----

        internal static IntPtr MethodId(JavaClass c, string id, bool isStatic)
        {
            if (!HasMethod(c, id, isStatic) && !(id.StartsWith("<init>.") && c.methods.ContainsKey(id)))
                throw Throw("java/lang/NoSuchMethodError", "no " + (isStatic ? "static" : "non-static") + " method \"L" + c.Name + ";." + id.Replace(".(", "(") + "\"");
            lock (gate)
            {
                methodIds.Add((c, id, isStatic));
                return new IntPtr(methodIds.Count);
            }
        }

        internal static (JavaClass type, string id, bool isStatic) Method(IntPtr methodId)
        {
            lock (gate)
                return methodIds[(int)methodId - 1];
        }

        // ---- java.lang ----

        static void RegisterJavaLang()
        {
            classes["java/lang/Object"] = new JavaClass("java/lang/Object", null, Array.Empty<JavaClass>(), false);
            Register("java/lang/Object")
                .Constructor("()V", (self, a) => null)
                .Method("toString.()Ljava/lang/String;", (self, a) => self.ToString())
                .Method("hashCode.()I", (self, a) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(self))
                .Method("equals.(Ljava/lang/Object;)Z", (self, a) => self == a[0]);
            RegisterInterface("java/lang/CharSequence");
            Register("java/lang/String", "java/lang/Object", "java/lang/CharSequence")
                .Method("toString.()Ljava/lang/String;", (self, a) => self)
                .Method("length.()I", (self, a) => ((string)self.Value).Length);
            Register("java/lang/Class");
            Register("java/lang/Throwable")
                .Constructor("()V", (self, a) => null)
                .Constructor("(Ljava/lang/String;)V", (self, a) => self.Fields["message"] = (a[0] as JavaInstance)?.Value)
                .Method("getMessage.()Ljava/lang/String;", (self, a) => self.Fields.TryGetValue("message", out var m) ? m : null)
                .Method("getCause.()Ljava/lang/Throwable;", (self, a) => self.Fields.TryGetValue("cause", out var c) ? c : null);
            Register("java/lang/Exception", "java/lang/Throwable");
            Register("java/lang/Error", "java/lang/Throwable");
            Register("java/lang/RuntimeException", "java/lang/Exception");
            Register("java/lang/ClassNotFoundException", "java/lang/Exception");
            Register("java/lang/NoClassDefFoundError", "java/lang/Error");
            Register("java/lang/NoSuchMethodError", "java/lang/Error");
            Register("java/lang/NoSuchFieldError", "java/lang/Error");
            Register("java/lang/NullPointerException", "java/lang/RuntimeException");
            Register("java/lang/IllegalArgumentException", "java/lang/RuntimeException");
            Register("java/lang/Enum")
                .Method("name.()Ljava/lang/String;", (self, a) => self.Fields["name"])
                .Method("ordinal.()I", (self, a) => self.Fields["ordinal"]);
            Register("java/security/NoSuchAlgorithmException", "java/lang/Exception");
            foreach (var n in new[] { "java/lang/Boolean", "java/util/ArrayList", "java/util/HashMap", "java/io/InputStream", "java/io/OutputStream", "org/json/JSONObject", "java/security/KeyStore", "javax/crypto/Cipher" })
                Register(n);
        }
    }
}
