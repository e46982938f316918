// Stand-in for Java.Interop's peer members: each "name.(signature)" id that a binding invokes is
// sent to the C# stand-in of its Java class (Android.Runtime.JavaVM).
using System;
using Android.Runtime;

namespace Java.Interop
{
    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
    }

    /// <summary>One JNI argument; JNI reads it by the method's signature.</summary>
    public struct JniArgumentValue
    {
        readonly long value;
        public JniArgumentValue(bool value) { this.value = value ? 1 : 0; }
        public JniArgumentValue(int value) { this.value = value; }
        public JniArgumentValue(long value) { this.value = value; }
        public JniArgumentValue(IntPtr value) { this.value = (long) value; }
    }

    /// <summary>
    /// The arguments of a constructor call. Some bindings pass null to it from safe code, so it
    /// is a reference type that a JniArgumentValue* converts to.
    /// </summary>
    public sealed unsafe class JniConstructorArguments
    {
        readonly JniArgumentValue* values;
        JniConstructorArguments(JniArgumentValue* values) { this.values = values; }
        public static implicit operator JniConstructorArguments(JniArgumentValue* values) => new JniConstructorArguments(values);
        internal static long* Of(JniConstructorArguments args) => args == null ? null : (long*) args.values;
    }

    public sealed class JniType
    {
        readonly string name;
        internal JniType(string name) { this.name = name; }
        public JniObjectReference PeerReference => new JniObjectReference(JavaVM.ClassHandle(name));
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            StaticMethods = new JniStaticMethods(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods(jniPeerTypeName);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceMethods InstanceMethods { get; }

        public sealed unsafe class JniStaticMethods
        {
            readonly string className;
            internal JniStaticMethods(string className) { this.className = className; }

            object Call(string id, JniArgumentValue* args) => JavaVM.CallStatic(className, id, (long*) args);

            public JniObjectReference InvokeObjectMethod(string id, JniArgumentValue* args) =>
                new JniObjectReference(JavaVM.NewRef(Call(id, args)));
            public int InvokeInt32Method(string id, JniArgumentValue* args) => (int) Call(id, args);
            public long InvokeInt64Method(string id, JniArgumentValue* args) => (long) Call(id, args);
            public bool InvokeBooleanMethod(string id, JniArgumentValue* args) => (bool) Call(id, args);
            public void InvokeVoidMethod(string id, JniArgumentValue* args) => Call(id, args);
        }

        public sealed unsafe class JniInstanceMethods
        {
            readonly string className;
            internal JniInstanceMethods(string className) { this.className = className; }

            /// <summary>Creates the Java object with the constructor of that signature.</summary>
            public JniObjectReference StartCreateInstance(string signature, Type declaringType, JniConstructorArguments args)
            {
                // declaringType is ignored here, so the object is always of this class, whereas
                // Java.Interop creates it from declaringType's Java class when that type differs.
                var create = JavaVM.FindClass(className).New;
                if (create == null)
                    throw new Java.Lang.Exception("java.lang.InstantiationException: " + className);
                return new JniObjectReference(JavaVM.NewRef(create(signature, JavaVM.Unpack(signature, JniConstructorArguments.Of(args)))));
            }

            /// <summary>StartCreateInstance has run the constructor already; nothing is left to do.</summary>
            public void FinishCreateInstance(string signature, IJavaObject self, JniConstructorArguments args)
            {
            }

            object Call(string id, IJavaObject self, JniArgumentValue* args) => JavaVM.CallInstance(self.Handle, id, (long*) args);

            public JniObjectReference InvokeVirtualObjectMethod(string id, IJavaObject self, JniArgumentValue* args) =>
                new JniObjectReference(JavaVM.NewRef(Call(id, self, args)));
            public int InvokeVirtualInt32Method(string id, IJavaObject self, JniArgumentValue* args) => (int) Call(id, self, args);
            public long InvokeVirtualInt64Method(string id, IJavaObject self, JniArgumentValue* args) => (long) Call(id, self, args);
            public double InvokeVirtualDoubleMethod(string id, IJavaObject self, JniArgumentValue* args) => (double) Call(id, self, args);
            public float InvokeVirtualSingleMethod(string id, IJavaObject self, JniArgumentValue* args) => (float) Call(id, self, args);
            public bool InvokeVirtualBooleanMethod(string id, IJavaObject self, JniArgumentValue* args) => (bool) Call(id, self, args);
        }
    }
}
