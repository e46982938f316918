// Stand-in for the Java VM that JNI reaches on Android: a table of handles to Java objects, and
// the Java classes that the bindings call, each written as a C# stand-in (stubs/TencentSdk).
// Arrays and strings are copies, as in Java; a managed peer (a Java.Lang.Object made in C#) is
// its own Java object.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Android.Runtime
{
    /// <summary>A Java object whose class is a C# stand-in: it answers "name.(signature)" calls.</summary>
    internal interface IJavaInstance
    {
        string JavaClassName { get; }
        object Call(string id, object[] args);
    }

    /// <summary>A Java class: its static methods and constructors, by id.</summary>
    internal sealed class JavaClass
    {
        public readonly string Name;
        public readonly Func<string, object[], object> Static;
        public readonly Func<string, object[], object> New;
        public readonly string[] Interfaces;

        public JavaClass(string name, Func<string, object[], object> statics, Func<string, object[], object> create = null, params string[] interfaces)
        {
            Name = name;
            Static = statics;
            New = create;
            Interfaces = interfaces;
        }
    }

    internal static unsafe class JavaVM
    {
        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> handles = new Dictionary<IntPtr, object>();
        static readonly Dictionary<string, IntPtr> classHandles = new Dictionary<string, IntPtr>();
        static readonly ConditionalWeakTable<object, Java.Lang.Object> peers = new ConditionalWeakTable<object, Java.Lang.Object>();
        static readonly List<string> methodIds = new List<string>();
        static long next;

        static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass>();

        static void Add(JavaClass c) => classes[c.Name] = c;

        static JavaVM()
        {
            Add(new JavaClass("java/lang/Object", null));
            Add(new JavaClass("com/tencent/mm/algorithm/Base64", TencentSdk.Base64.Static, TencentSdk.Base64.New));
            Add(new JavaClass("com/tencent/mm/algorithm/MD5", TencentSdk.MD5.Static));
            Add(new JavaClass("com/tencent/mm/algorithm/TypeTransform", TencentSdk.TypeTransform.Static));
            Add(new JavaClass("com/tencent/mm/algorithm/UIN", TencentSdk.UIN.Static, TencentSdk.UIN.New));
            Add(new JavaClass("com/tencent/mm/sdk/platformtools/LVBuffer", null, TencentSdk.LVBuffer.New));
            Add(new JavaClass("com/tencent/mm/sdk/platformtools/LocaleUtil", TencentSdk.LocaleUtil.Static));
            Add(new JavaClass("com/tencent/mm/sdk/platformtools/SpecilApiUtil", TencentSdk.SpecilApiUtil.Static, TencentSdk.SpecilApiUtil.New));
            Add(new JavaClass("com/tencent/mm/sdk/MMAppMgr", TencentSdk.MMAppMgr.Static));
            Add(new JavaClass("com/tencent/mm/sdk/ConstantsUI", null));
            Add(new JavaClass("com/tencent/mm/sdk/ConstantsUI$Contact", null));
            Add(new JavaClass("com/tencent/mm/sdk/event/EventPoolFactory", TencentSdk.EventPoolFactory.Static, TencentSdk.EventPoolFactory.New));
            Add(new JavaClass("com/tencent/mm/sdk/event/EventPoolFactory$IEventPool", null));
            Add(new JavaClass(TencentSdk.PluginManager.ClassName, null, null, "com/tencent/mm/sdk/plugin/IMMPluginAPI"));
            Add(new JavaClass("com/tencent/mm/sdk/plugin/IMMPluginAPI", null));
        }

        public static JavaClass FindClass(string name)
        {
            if (!classes.TryGetValue(name, out var c))
                throw new Java.Lang.Exception("java.lang.NoClassDefFoundError: " + name);
            return c;
        }

        /// <summary>A new reference to o; IntPtr.Zero for null.</summary>
        public static IntPtr NewRef(object o)
        {
            if (o == null)
                return IntPtr.Zero;
            lock (gate) {
                var h = new IntPtr(++next);
                handles[h] = o;
                return h;
            }
        }

        public static object Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate) {
                if (!handles.TryGetValue(handle, out var o))
                    throw new InvalidOperationException("JNI ERROR: invalid reference " + handle);
                return o;
            }
        }

        public static void Delete(IntPtr handle)
        {
            lock (gate)
                handles.Remove(handle);
        }

        public static IntPtr ClassHandle(string name)
        {
            lock (gate) {
                if (!classHandles.TryGetValue(name, out var h))
                    classHandles[name] = h = NewRef(FindClass(name));
                return h;
            }
        }

        /// <summary>
        /// Strings, arrays, streams and managed peers all report java/lang/Object here, unlike JNI,
        /// where a string's class is java/lang/String and an array has its own array class.
        /// </summary>
        public static JavaClass ClassOf(object o) =>
            FindClass(o is IJavaInstance i ? i.JavaClassName : "java/lang/Object");

        public static void SetPeer(object javaObject, Java.Lang.Object peer)
        {
            if (javaObject == peer)
                return;
            lock (gate) {
                peers.Remove(javaObject);
                peers.Add(javaObject, peer);
            }
        }

        public static Java.Lang.Object PeerOf(object javaObject)
        {
            if (javaObject is Java.Lang.Object self)
                return self;
            lock (gate)
                return javaObject != null && peers.TryGetValue(javaObject, out var p) ? p : null;
        }

        public static IntPtr MethodId(string name, string signature)
        {
            lock (gate) {
                // Each call adds a new entry, so the same name and signature get a new id every
                // time, whereas JNI gives one fixed id per method.
                methodIds.Add(name + "." + signature);
                return new IntPtr(methodIds.Count);
            }
        }

        public static string MethodName(IntPtr id)
        {
            lock (gate)
                return methodIds[(int) id - 1];
        }

        /// <summary>Reads the arguments that the id's signature names from the JNI argument array.</summary>
        public static object[] Unpack(string id, long* raw)
        {
            var args = new List<object>();
            int i = id.IndexOf('(') + 1;
            while (id[i] != ')') {
                long v = raw[args.Count];
                switch (id[i]) {
                case 'Z': args.Add(v != 0); break;
                case 'I': args.Add((int) v); break;
                case 'J': args.Add(v); break;
                default:
                    while (id[i] == '[')
                        i++;
                    if (id[i] == 'L')
                        i = id.IndexOf(';', i);
                    args.Add(Get(new IntPtr(v)));
                    break;
                }
                i++;
            }
            return args.ToArray();
        }

        public static object CallStatic(string className, string id, long* raw) =>
            FindClass(className).Static(id, Unpack(id, raw));

        public static object CallInstance(IntPtr self, string id, long* raw)
        {
            // A method on an object that is not an IJavaInstance, such as toString on a string,
            // throws NoSuchMethodError here, though Java would run the method of java.lang.Object
            // or String.
            if (!(Get(self) is IJavaInstance target))
                throw new Java.Lang.Exception("java.lang.NoSuchMethodError: " + id);
            return target.Call(id, Unpack(id, raw));
        }
    }
}
