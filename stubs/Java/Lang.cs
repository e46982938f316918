// Stand-in for Xamarin.Android's Java.Lang peers: a Java.Lang.Object holds a handle in the table
// of Android.Runtime.JavaVM. One made in C# is its own Java object; one made by a binding wraps the
// Java object that its handle refers to.
using System;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject
    {
        static readonly Java.Interop.JniPeerMembers members = new Java.Interop.JniPeerMembers("java/lang/Object", typeof(Object));
        IntPtr handle;

        public Object()
        {
            // The handle refers to this managed object itself, so the object is its own Java peer;
            // Xamarin.Android instead creates a Java instance of the type's callable wrapper.
            handle = JavaVM.NewRef(this);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public virtual Java.Interop.JniPeerMembers JniPeerMembers => members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        /// <summary>Makes this the peer of the Java object that value refers to.</summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value == IntPtr.Zero || transfer != JniHandleOwnership.DoNotTransfer ? value : JNIEnv.NewGlobalRef(value);
            if (handle != IntPtr.Zero)
                JavaVM.SetPeer(JavaVM.Get(handle), this);
        }

        /// <summary>The managed peer of handle's Java object, or a new wrapper of the type that T names.</summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            var target = JavaVM.Get(handle);
            var peer = JavaVM.PeerOf(target);
            if (peer != null) {
                if (transfer != JniHandleOwnership.DoNotTransfer)
                    JNIEnv.DeleteLocalRef(handle);
                return (T) (object) peer;
            }
            var type = typeof(T);
            if (target is string && type.IsAssignableFrom(typeof(String)))
                type = typeof(String);
            else if (type.IsInterface)
                type = type.Assembly.GetType(type.GetCustomAttribute<RegisterAttribute>().Connector.Replace('/', '+'), true);
            return (T) Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { handle, transfer }, null);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            GetObject<T>(handle, transfer);

        /// <summary>Java's toString() of the object.</summary>
        public override string ToString()
        {
            var target = JavaVM.Get(handle);
            if (target is IJavaInstance instance)
                return (string) instance.Call("toString.()Ljava/lang/String;", new object[0]);
            return target is string text ? text : base.ToString();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            JNIEnv.DeleteGlobalRef(handle);
            handle = IntPtr.Zero;
        }
    }

    public abstract class Number : Object
    {
        protected Number(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public abstract double DoubleValue();
        public abstract float FloatValue();
        public abstract int IntValue();
        public abstract long LongValue();
    }

    public interface ICharSequence : IJavaObject
    {
    }

    public sealed class String : Object, ICharSequence
    {
        public String(string value) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            SetHandle(JNIEnv.NewString(value), JniHandleOwnership.TransferLocalRef);
        }

        String(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    /// <summary>java.lang.Exception, as the managed exception that a Java throw surfaces as.</summary>
    public class Exception : System.Exception
    {
        /// <summary>
        /// This class derives straight from System.Exception and has no handle or Java peer, unlike
        /// Xamarin.Android, where it derives from Java.Lang.Throwable.
        /// </summary>
        public Exception(string message) : base(message) { }
    }

    public class IllegalStateException : Exception
    {
        public IllegalStateException(string message) : base(message) { }
    }

    public class IllegalArgumentException : Exception
    {
        public IllegalArgumentException(string message) : base(message) { }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            // The path is kept exactly as given, whereas Java's File normalizes it, so getPath()
            // there drops a trailing or doubled separator.
            Path = path;
        }

        public string Path { get; }
    }
}
