// Stand-in for Xamarin.Android's Android.Runtime: JNIEnv and the binding attributes, over the
// handle table of Android.Runtime.JavaVM.
using System;
using System.IO;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    /// <summary>One JNI argument of a JNIEnv call; JNI reads it by the method's signature.</summary>
    public struct JValue
    {
        readonly long value;
        public JValue(int value) { this.value = value; }
        public JValue(IntPtr value) { this.value = (long) value; }
        public JValue(IJavaObject value) { this.value = (long) (value?.Handle ?? IntPtr.Zero); }
    }

    public class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public static class Extensions
    {
        /// <summary>The object as the Java type T; in this VM a peer already is its Java object.</summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject => (TResult) instance;
    }

    public static class JNINativeWrapper
    {
        /// <summary>No native frames here: the delegate is used as it is.</summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    /// <summary>
    /// ToLocalJniHandle gives a handle to the managed Stream itself, not to a Java InputStream
    /// adapter as in Xamarin.Android, and JavaVM.ClassOf reports that handle as java/lang/Object.
    /// </summary>
    public static class InputStreamAdapter
    {
        /// <summary>A local reference to a Java input stream that reads the managed stream.</summary>
        public static IntPtr ToLocalJniHandle(Stream value) => JavaVM.NewRef(value);
    }

    public static class CharSequence
    {
        public static IntPtr ToLocalJniHandle(Java.Lang.ICharSequence value) =>
            value == null ? IntPtr.Zero : JNIEnv.NewString(value.ToString());
    }

    public static unsafe class JNIEnv
    {
        static void Release(IntPtr handle, JniHandleOwnership transfer)
        {
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaVM.Delete(handle);
        }

        public static IntPtr NewString(string text) => JavaVM.NewRef(text);

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            var text = JavaVM.Get(handle)?.ToString();
            Release(handle, transfer);
            return text;
        }

        /// <summary>A new Java array holding a copy of the managed one.</summary>
        public static IntPtr NewArray(Array array) => JavaVM.NewRef(array?.Clone());

        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            var array = (Array) JavaVM.Get(handle);
            Release(handle, transfer);
            return (Array) array?.Clone();
        }

        public static void CopyArray(IntPtr source, Array destination)
        {
            var array = (Array) JavaVM.Get(source);
            Array.Copy(array, destination, Math.Min(array.Length, destination.Length));
        }

        public static void CopyArray(Array source, IntPtr destination)
        {
            var array = (Array) JavaVM.Get(destination);
            Array.Copy(source, array, Math.Min(array.Length, source.Length));
        }

        public static void DeleteLocalRef(IntPtr handle) => JavaVM.Delete(handle);

        public static void DeleteGlobalRef(IntPtr handle) => JavaVM.Delete(handle);

        public static IntPtr NewGlobalRef(IntPtr handle) => JavaVM.NewRef(JavaVM.Get(handle));

        public static IntPtr GetObjectClass(IntPtr handle) => JavaVM.NewRef(JavaVM.ClassOf(JavaVM.Get(handle)));

        public static bool IsInstanceOf(IntPtr handle, IntPtr classRef)
        {
            var target = JavaVM.ClassOf(JavaVM.Get(handle));
            var name = ((JavaClass) JavaVM.Get(classRef)).Name;
            // Only the class's own name and its directly listed interfaces match here, so a test
            // against a superclass, even java/lang/Object, gives false, unlike JNI's IsInstanceOf.
            return target.Name == name || Array.IndexOf(target.Interfaces, name) >= 0;
        }

        public static string GetClassNameFromInstance(IntPtr handle) =>
            JavaVM.ClassOf(JavaVM.Get(handle)).Name.Replace('/', '.');

        /// <summary>
        /// classRef is not used here and no lookup is made, so an unknown name or signature never
        /// raises NoSuchMethodError at this point.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr classRef, string name, string signature) =>
            JavaVM.MethodId(name, signature);

        static object Call(IntPtr handle, IntPtr methodId, JValue* args) =>
            JavaVM.CallInstance(handle, JavaVM.MethodName(methodId), (long*) args);

        public static bool CallBooleanMethod(IntPtr handle, IntPtr methodId, JValue* args) => (bool) Call(handle, methodId, args);

        public static void CallVoidMethod(IntPtr handle, IntPtr methodId, JValue* args) => Call(handle, methodId, args);
    }
}
