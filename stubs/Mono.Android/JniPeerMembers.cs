// Plain stand-in for Java.Interop (the JNI layer of Mono.Android): peer interfaces, object references,
// argument values and the member tables (JniPeerMembers) that generated bindings call. Every call is
// recorded and dispatched to the Java-side stand-in class (see JavaVm).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// A managed object with a Java peer.
    /// </summary>
    public partial interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }

        JniPeerMembers JniPeerMembers { get; }
    }

    /// <summary>
    /// A JNI reference (a handle of the stand-in VM's table).
    /// </summary>
    public partial struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }

        public bool IsValid => Handle != IntPtr.Zero;
    }

    /// <summary>
    /// One JNI argument (a jvalue): a reference or a primitive, read according to the method signature.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public partial struct JniArgumentValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal sbyte b;
        [FieldOffset(0)] internal char c;
        [FieldOffset(0)] internal short s;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        public JniArgumentValue(bool value) : this() { z = value; }
        public JniArgumentValue(sbyte value) : this() { b = value; }
        public JniArgumentValue(byte value) : this() { b = (sbyte)value; }
        public JniArgumentValue(char value) : this() { c = value; }
        public JniArgumentValue(short value) : this() { s = value; }
        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(long value) : this() { j = value; }
        public JniArgumentValue(float value) : this() { f = value; }
        public JniArgumentValue(double value) : this() { d = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
        public JniArgumentValue(JniObjectReference value) : this() { l = value.Handle; }
        public JniArgumentValue(IJavaPeerable value) : this() { l = value == null ? IntPtr.Zero : value.PeerReference.Handle; }
    }

    /// <summary>
    /// A Java class as seen from managed code; <see cref="PeerReference"/> is found on first use (a
    /// missing class raises java.lang.NoClassDefFoundError).
    /// </summary>
    public sealed partial class JniType
    {
        IntPtr handle;

        /// <summary>
        /// Only the name is kept here; the Java.Interop constructor looks the class up at once, so
        /// there a missing class fails when the JniType is made, not on first use of PeerReference.
        /// </summary>
        public JniType(string classname)
        {
            Name = classname;
        }

        public string Name { get; }

        public JniObjectReference PeerReference
        {
            get
            {
                if (handle == IntPtr.Zero)
                    handle = JavaVm.Enter(() => JavaVm.NewRef(JavaVm.FindClass(Name).ClassObject));
                return new JniObjectReference(handle);
            }
        }
    }

    /// <summary>
    /// The Java members of one bound class: methods, constructors and fields addressed by
    /// <c>name.signature</c>.
    /// </summary>
    public partial class JniPeerMembers
    {
        JniType type;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }

        public Type ManagedPeerType { get; }

        public JniType JniPeerType => type ??= new JniType(JniPeerTypeName);

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniInstanceFields InstanceFields { get; }

        public JniStaticFields StaticFields { get; }

        /// <summary>The Java-side class (raises NoClassDefFoundError when it has no stand-in).</summary>
        internal JavaClass Class => JavaVm.FindClass(JniPeerTypeName);
    }

    /// <summary>
    /// Constructors and instance methods of a bound class.
    /// </summary>
    public sealed unsafe partial class JniInstanceMethods
    {
        readonly JniPeerMembers members;

        internal JniInstanceMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        /// <summary>
        /// Creates the Java object: of the bound class, or of the Java class of a managed subclass
        /// (whose Java-side constructor is the bound class's one).
        /// </summary>
        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            var args = Jni.ReadArguments(constructorSignature, parameters);
            JavaVm.Record(members.JniPeerTypeName, "<init>." + constructorSignature, args);
            // Here the Java constructor always runs at once, also for a managed subclass; in
            // Java.Interop that case only allocates the object, and FinishCreateInstance then runs
            // the constructor.
            return JavaVm.Enter(() =>
            {
                var c = members.Class;
                var self = new JavaInstance(declaringType == null || declaringType == members.ManagedPeerType ? c : JavaVm.ClassOf(declaringType));
                JavaVm.CallConstructor(c, self, constructorSignature, args);
                return new JniObjectReference(JavaVm.NewRef(self));
            });
        }

        /// <summary>Nothing left to do: <see cref="StartCreateInstance"/> already ran the constructor.</summary>
        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
        }

        /// <summary>
        /// A virtual call; on a managed subclass's object it starts at the bound class, as the
        /// binding's own override is the managed code calling here.
        /// </summary>
        object Invoke(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters, bool isVirtual)
        {
            var args = Jni.ReadArguments(encodedMember, parameters);
            JavaVm.Record(members.JniPeerTypeName, encodedMember, args);
            return JavaVm.Enter(() =>
            {
                var c = members.Class;
                var target = JavaVm.Resolve(self.PeerReference.Handle)
                    ?? throw JavaVm.Throw("java/lang/NullPointerException", "Attempt to invoke '" + encodedMember + "' on a null object reference");
                var start = isVirtual && target.Class.ManagedType == null ? target.Class : c;
                return JavaVm.Dispatch(start, target, encodedMember, args, false);
            });
        }

        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Jni.Reference(Invoke(encodedMember, self, parameters, true));
        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters, true);
        public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)Invoke(encodedMember, self, parameters, true);
        public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Invoke(encodedMember, self, parameters, true);
        public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Invoke(encodedMember, self, parameters, true);
        public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Invoke(encodedMember, self, parameters, false);
    }

    /// <summary>
    /// Static methods of a bound class.
    /// </summary>
    public sealed unsafe partial class JniStaticMethods
    {
        readonly JniPeerMembers members;

        internal JniStaticMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        object Invoke(string encodedMember, JniArgumentValue* parameters)
        {
            var args = Jni.ReadArguments(encodedMember, parameters);
            JavaVm.Record(members.JniPeerTypeName, encodedMember, args);
            return JavaVm.Enter(() =>
            {
                var c = members.Class;
                return JavaVm.DispatchStatic(c, encodedMember, args);
            });
        }

        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => Jni.Reference(Invoke(encodedMember, parameters));
        public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => Invoke(encodedMember, parameters);
        public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => (bool)Invoke(encodedMember, parameters);
        public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => (int)Invoke(encodedMember, parameters);
        public long InvokeInt64Method(string encodedMember, JniArgumentValue* parameters) => (long)Invoke(encodedMember, parameters);
    }

    /// <summary>
    /// Static fields of a bound class (<c>NAME.type</c>).
    /// </summary>
    public sealed partial class JniStaticFields
    {
        readonly JniPeerMembers members;

        internal JniStaticFields(JniPeerMembers members)
        {
            this.members = members;
        }

        object Get(string encodedMember)
        {
            JavaVm.Record(members.JniPeerTypeName, encodedMember, Array.Empty<object>());
            return JavaVm.Enter(() =>
            {
                var c = members.Class;
                for (var k = c; k != null; k = k.Super)
                {
                    if (k.staticFields.TryGetValue(encodedMember, out var value))
                        return Jni.IsReference(Jni.FieldType(encodedMember)) ? JavaVm.ToJava(value, Jni.FieldType(encodedMember)) : value;
                }
                throw JavaVm.Throw("java/lang/NoSuchFieldError", "no \"" + Jni.FieldType(encodedMember) + "\" field \"" + encodedMember.Split('.')[0] + "\" in class \"L" + c.Name + ";\"");
            });
        }

        void Set(string encodedMember, object value)
        {
            JavaVm.Record(members.JniPeerTypeName, encodedMember, new[] { value });
            JavaVm.Enter(() =>
            {
                var c = members.Class;
                // Any name is accepted and stored in this stub, whether or not the class declares
                // such a field; Java.Interop raises NoSuchFieldError for a field the class lacks.
                return c.staticFields[encodedMember] = value;
            });
        }

        public JniObjectReference GetObjectValue(string encodedMember) => Jni.Reference(Get(encodedMember));
        public int GetInt32Value(string encodedMember) => (int)Get(encodedMember);
        public long GetInt64Value(string encodedMember) => (long)Get(encodedMember);
        public void SetValue(string encodedMember, int value) => Set(encodedMember, value);
        public void SetValue(string encodedMember, long value) => Set(encodedMember, value);
        public void SetValue(string encodedMember, JniObjectReference value) => Set(encodedMember, JavaVm.Resolve(value.Handle));
    }

    /// <summary>
    /// Instance fields of a bound class (<c>name.type</c>), kept on the Java object.
    /// </summary>
    public sealed partial class JniInstanceFields
    {
        readonly JniPeerMembers members;

        internal JniInstanceFields(JniPeerMembers members)
        {
            this.members = members;
        }

        object Get(string encodedMember, IJavaPeerable self)
        {
            JavaVm.Record(members.JniPeerTypeName, encodedMember, Array.Empty<object>());
            return JavaVm.Enter(() =>
            {
                var c = members.Class;
                var target = JavaVm.Resolve(self.PeerReference.Handle);
                // A name never set on this object reads as null or zero in this stub, whether or
                // not the class declares it; Java.Interop raises NoSuchFieldError for a field the
                // class lacks.
                if (target.Fields.TryGetValue(encodedMember, out var value))
                    return value;
                var type = Jni.FieldType(encodedMember);
                return Jni.IsReference(type) ? null : Jni.ToPrimitive(0, type);
            });
        }

        void Set(string encodedMember, IJavaPeerable self, object value)
        {
            JavaVm.Record(members.JniPeerTypeName, encodedMember, new[] { value });
            JavaVm.Enter(() =>
            {
                var c = members.Class;
                // As with the getter, any name is stored on the object here without checking that
                // the class declares it, where Java.Interop raises NoSuchFieldError.
                return JavaVm.Resolve(self.PeerReference.Handle).Fields[encodedMember] = value;
            });
        }

        public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => Jni.Reference(Get(encodedMember, self));
        public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => (bool)Get(encodedMember, self);
        public void SetValue(string encodedMember, IJavaPeerable self, bool value) => Set(encodedMember, self, value);
        public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => Set(encodedMember, self, JavaVm.Resolve(value.Handle));
    }

    /// <summary>
    /// Names the Java type parameters of a generic Java type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
    public sealed partial class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters)
        {
            TypeParameters = typeParameters;
        }

        public string[] TypeParameters { get; }
    }

    /// <summary>
    /// Java package to managed type mappings that binding assemblies register.
    /// </summary>
    public static partial class TypeManager
    {
        static readonly List<string> packages = new List<string>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            // The lookups argument is ignored in this stub, unlike Mono.Android, which keeps each
            // converter to map Java types of those packages to managed types.
            lock (TypeManager.packages)
                TypeManager.packages.AddRange(packages);
        }

        /// <summary>Finds <c>javaType:Managed.Type</c> in <paramref name="mappings"/>.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var m in mappings)
            {
                if (m.StartsWith(javaType + ":", StringComparison.Ordinal))
                    return m.Substring(javaType.Length + 1);
            }
            return null;
        }
    }

    /// <summary>
    /// JNI signature helpers: parameter and return types of <c>name.signature</c>, and argument reading.
    /// </summary>
    internal static unsafe class Jni
    {
        static string Signature(string encodedMember)
        {
            int dot = encodedMember.IndexOf('.');
            return encodedMember.StartsWith("(") ? encodedMember : encodedMember.Substring(dot + 1);
        }

        public static string ReturnType(string encodedMember)
        {
            var sig = Signature(encodedMember);
            return sig.Substring(sig.LastIndexOf(')') + 1);
        }

        public static string FieldType(string encodedMember) => encodedMember.Substring(encodedMember.IndexOf('.') + 1);

        public static List<string> ParameterTypes(string encodedMember)
        {
            var sig = Signature(encodedMember);
            var result = new List<string>();
            int i = sig.IndexOf('(') + 1;
            while (sig[i] != ')')
            {
                int start = i;
                while (sig[i] == '[')
                    i++;
                if (sig[i] == 'L')
                    i = sig.IndexOf(';', i);
                i++;
                result.Add(sig.Substring(start, i - start));
            }
            return result;
        }

        public static bool IsReference(string type) => type[0] == 'L' || type[0] == '[';

        public static object ToPrimitive(object value, string type)
        {
            switch (type[0])
            {
                case 'Z': return Convert.ToBoolean(value);
                case 'B': return Convert.ToSByte(value);
                case 'C': return Convert.ToChar(value);
                case 'S': return Convert.ToInt16(value);
                case 'I': return Convert.ToInt32(value);
                case 'J': return Convert.ToInt64(value);
                case 'F': return Convert.ToSingle(value);
                case 'D': return Convert.ToDouble(value);
            }
            throw new ArgumentException(type);
        }

        /// <summary>Reads the arguments that the signature names; references come back as Java objects.</summary>
        public static object[] ReadArguments(string encodedMember, JniArgumentValue* parameters)
        {
            var types = ParameterTypes(encodedMember);
            var args = new object[types.Count];
            for (int n = 0; n < args.Length; n++)
            {
                var v = parameters[n];
                switch (types[n][0])
                {
                    case 'Z': args[n] = v.z; break;
                    case 'B': args[n] = v.b; break;
                    case 'C': args[n] = v.c; break;
                    case 'S': args[n] = v.s; break;
                    case 'I': args[n] = v.i; break;
                    case 'J': args[n] = v.j; break;
                    case 'F': args[n] = v.f; break;
                    case 'D': args[n] = v.d; break;
                    default: args[n] = JavaVm.Resolve(v.l); break;
                }
            }
            return args;
        }

        /// <summary>A new local reference to a Java-side result.</summary>
        public static JniObjectReference Reference(object value) => new JniObjectReference(JavaVm.NewRef(value));
    }
}
