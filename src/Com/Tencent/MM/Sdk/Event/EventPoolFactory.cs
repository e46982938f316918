/*
 * Exposes a Java event-pool factory class and its nested IEventPool interface to managed Android
 * code through JNI. The outer class wraps the Java static getImpl/setImpl pair as the Impl
 * property: it turns a returned Java reference into a managed IEventPool, and it passes a managed
 * pool's handle back to Java. IEventPoolInvoker is the managed proxy used when a Java object
 * implementing the interface reaches managed code. Each of its methods looks up a Java method ID
 * on first use, caches it on the instance, packs the arguments and calls through JNIEnv. The
 * static n_ methods and their Get…Handler factories carry calls the other way, from Java into a
 * managed IEventPool implementation.
 */
using Android.Runtime;
using System;

namespace Com.Tencent.MM.Sdk.Event
{
    /// <summary>
    /// DoNotGenerateAcw = true binds this type to the existing Java class instead of producing a
    /// Java wrapper class for it.
    /// </summary>
    [Register("com/tencent/mm/sdk/event/EventPoolFactory", DoNotGenerateAcw = true)]
    public sealed class EventPoolFactory : Java.Lang.Object
    {
        /// <summary>
        /// Reads the class handle held by the shared _members table; no new JNI reference is
        /// created, so callers must not delete it.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Together with ThresholdType, tells the binding runtime which Java class and managed type
        /// this peer is bound to.
        /// </summary>
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override Type ThresholdType => _members.ManagedPeerType;
        /// <summary>
        /// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
        /// takes over the caller's reference or leaves it alone.
        /// </summary>
        internal EventPoolFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {}

        /// <summary>
        /// Creates a new Java object through the Java no-argument constructor "()V".
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe EventPoolFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A handle can already be set when the Java side built this object and the runtime
            // attached the peer first; returning here avoids creating a second Java instance.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // StartCreateInstance allocates the Java object for the runtime type of this, so
            // managed subclasses map to their own Java class.
            Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            // The handle must be set before FinishCreateInstance runs; TransferLocalRef hands the
            // new local reference to this wrapper.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Maps to the Java static getImpl and setImpl methods; null is allowed in both directions.
        /// </summary>
        public static unsafe IEventPool? Impl {
            [Register ("getImpl", "()Lcom/tencent/mm/sdk/event/EventPoolFactory$IEventPool;", "GetGetImplHandler")]
            get {
                const string __id = "getImpl.()Lcom/tencent/mm/sdk/event/EventPoolFactory$IEventPool;";
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                // TransferLocalRef makes the returned wrapper own the local reference from the
                // call. A Java object with no managed peer yet is wrapped in IEventPoolInvoker, as
                // named by the Register attribute on IEventPool.
                return global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setImpl", "(Lcom/tencent/mm/sdk/event/EventPoolFactory$IEventPool;)V", "GetSetImpl_Lcom_tencent_mm_sdk_event_EventPoolFactory_IEventPool_Handler")]
            set {
                const string __id = "setImpl.(Lcom/tencent/mm/sdk/event/EventPoolFactory$IEventPool;)V";
                // Holds one JNI argument on the stack; it is only valid for the duration of this
                // call.
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
                // A null value becomes a null Java reference. Any other value is cast to
                // Java.Lang.Object, so an implementation that does not derive from it throws
                // InvalidCastException here.
                __args [0] = new Java.Interop.JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            }
        }

        /// <summary>
        /// Static lookup table for the Java class; every static call and the constructor resolve
        /// and cache their JNI IDs through it.
        /// </summary>
        internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/sdk/event/EventPoolFactory", typeof (EventPoolFactory));
        /// <summary>
        /// Managed proxy for a Java object that implements the interface; it forwards each
        /// interface call to the Java method of the same signature.
        /// </summary>
        [Register ("com/tencent/mm/sdk/event/EventPoolFactory$IEventPool", DoNotGenerateAcw=true)]
        internal class IEventPoolInvoker : Java.Lang.Object, IEventPool {
            /// <summary>
            /// Bound to the interface type; Validate uses it to check that incoming handles
            /// implement the interface.
            /// </summary>
            internal static readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("com/tencent/mm/sdk/event/EventPoolFactory$IEventPool", typeof (IEventPoolInvoker));

            /// <summary>
            /// Global reference to the wrapped object's concrete Java class, not to the interface.
            /// It is created in the constructor and released in Dispose, and all method IDs are
            /// looked up on it.
            /// </summary>
            IntPtr class_ref;

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Returns the existing managed peer for the handle, or creates one; transfer decides
            /// who owns the reference.
            /// </summary>
            public static IEventPool GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IEventPool> (handle, transfer);
            }

            /// <summary>
            /// Runs inside the base constructor call, so a handle of the wrong type is rejected
            /// before the wrapper takes ownership of it. The exception message names both the
            /// actual class and the expected interface.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.tencent.mm.sdk.event.EventPoolFactory.IEventPool"));
                return handle;
            }

            /// <summary>
            /// Deletes the class reference only if it is set, then zeroes it, so a second Dispose
            /// cannot delete it twice. Base disposal runs last and releases the object handle
            /// itself.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// The handle passes through Validate before the base constructor stores it.
            /// </summary>
            public IEventPoolInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass returns a local reference, which is only valid in the current JNI
                // frame.
                IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                // Promoting the reference to a global one keeps it usable for method lookups on
                // later calls from any thread.
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                // Freeing the local reference right away keeps the JNI local reference table from
                // filling.
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Cached delegate for calls from Java into a managed Add; it is built on first request
            /// and then reused.
            /// </summary>
            static Delegate cb_add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_;
#pragma warning disable 0169
            /// <summary>
            /// Named in the Register attribute on IEventPool.Add; the runtime calls it when binding
            /// the Java method to a managed implementation.
            /// </summary>
            static Delegate GetAdd_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_Handler ()
            {
                if (cb_add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ == null)
                    cb_add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_);
                return cb_add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_;
            }

            /// <summary>
            /// Receives raw JNI handles, looks up the managed object without taking ownership
            /// (DoNotTransfer), converts both arguments and returns Add's result to Java as a
            /// boolean.
            /// </summary>
            static bool n_Add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // The ! only silences the nullable warning; a null string from Java still reaches
                // Add as null.
                string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                global::Com.Tencent.MM.Sdk.Event.IListener? p1 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IListener> (native_p1, JniHandleOwnership.DoNotTransfer);
                bool __ret = __this.Add (p0!, p1);
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance cache of the Java method ID; zero means it has not been looked up yet.
            /// </summary>
            IntPtr id_add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_;
            public unsafe bool Add (string p0, global::Com.Tencent.MM.Sdk.Event.IListener? p1)
            {
                if (id_add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ == IntPtr.Zero)
                    id_add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ = JNIEnv.GetMethodID (class_ref, "add", "(Ljava/lang/String;Lcom/tencent/mm/sdk/event/IListener;)Z");
                // Creates a Java string as a local reference. It must outlive the call and is
                // freed right after it.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (p1);
                // Returns the Java method's boolean result unchanged.
                bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_add_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_, __args);
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            /// <summary>
            /// Cached delegate for Java calls into a managed one-argument AsyncPublish.
            /// </summary>
            static Delegate cb_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_;
#pragma warning disable 0169
            static Delegate GetAsyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Handler ()
            {
                if (cb_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_ == null)
                    cb_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AsyncPublish_Lcom_tencent_mm_sdk_event_IEvent_);
                return cb_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_;
            }

            /// <summary>
            /// Converts the event handle without taking ownership and forwards it to AsyncPublish;
            /// there is no return value.
            /// </summary>
            static void n_AsyncPublish_Lcom_tencent_mm_sdk_event_IEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Com.Tencent.MM.Sdk.Event.IEvent? p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.AsyncPublish (p0);
            }
#pragma warning restore 0169

            IntPtr id_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_;
            /// <summary>
            /// Passes the event's handle through to the Java asyncPublish(IEvent) method.
            /// </summary>
            public unsafe void AsyncPublish (global::Com.Tencent.MM.Sdk.Event.IEvent? p0)
            {
                if (id_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_ == IntPtr.Zero)
                    id_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_ = JNIEnv.GetMethodID (class_ref, "asyncPublish", "(Lcom/tencent/mm/sdk/event/IEvent;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_, __args);
            }

            /// <summary>
            /// The Looper overload keeps its own delegate and method ID, because its JNI signature
            /// differs from the one-argument form.
            /// </summary>
            static Delegate cb_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_;
#pragma warning disable 0169
            static Delegate GetAsyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_Handler ()
            {
                if (cb_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_ == null)
                    cb_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AsyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_);
                return cb_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_;
            }

            /// <summary>
            /// Converts the event and the Looper separately; either may be null.
            /// </summary>
            static void n_AsyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Com.Tencent.MM.Sdk.Event.IEvent? p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
                global::Android.OS.Looper? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Looper> (native_p1, JniHandleOwnership.DoNotTransfer);
                __this.AsyncPublish (p0, p1);
            }
#pragma warning restore 0169

            IntPtr id_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_;
            public unsafe void AsyncPublish (global::Com.Tencent.MM.Sdk.Event.IEvent? p0, global::Android.OS.Looper? p1)
            {
                if (id_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_ == IntPtr.Zero)
                    id_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_ = JNIEnv.GetMethodID (class_ref, "asyncPublish", "(Lcom/tencent/mm/sdk/event/IEvent;Landroid/os/Looper;)V");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_asyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_, __args);
            }

            /// <summary>
            /// Cached delegate for Java calls into a managed Publish.
            /// </summary>
            static Delegate cb_publish_Lcom_tencent_mm_sdk_event_IEvent_;
#pragma warning disable 0169
            static Delegate GetPublish_Lcom_tencent_mm_sdk_event_IEvent_Handler ()
            {
                if (cb_publish_Lcom_tencent_mm_sdk_event_IEvent_ == null)
                    cb_publish_Lcom_tencent_mm_sdk_event_IEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Publish_Lcom_tencent_mm_sdk_event_IEvent_);
                return cb_publish_Lcom_tencent_mm_sdk_event_IEvent_;
            }

            /// <summary>
            /// Converts the event handle and forwards it to Publish without taking ownership.
            /// </summary>
            static void n_Publish_Lcom_tencent_mm_sdk_event_IEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Com.Tencent.MM.Sdk.Event.IEvent? p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Publish (p0);
            }
#pragma warning restore 0169

            IntPtr id_publish_Lcom_tencent_mm_sdk_event_IEvent_;
            /// <summary>
            /// Same pattern as AsyncPublish, but bound to the Java method publish.
            /// </summary>
            public unsafe void Publish (global::Com.Tencent.MM.Sdk.Event.IEvent? p0)
            {
                if (id_publish_Lcom_tencent_mm_sdk_event_IEvent_ == IntPtr.Zero)
                    id_publish_Lcom_tencent_mm_sdk_event_IEvent_ = JNIEnv.GetMethodID (class_ref, "publish", "(Lcom/tencent/mm/sdk/event/IEvent;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_publish_Lcom_tencent_mm_sdk_event_IEvent_, __args);
            }

            /// <summary>
            /// Cached delegate for Java calls into a managed Release.
            /// </summary>
            static Delegate cb_release_I;
#pragma warning disable 0169
            static Delegate GetRelease_IHandler ()
            {
                if (cb_release_I == null)
                    cb_release_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Release_I);
                return cb_release_I;
            }

            /// <summary>
            /// The int arrives as a plain value, so only the object handle needs converting.
            /// </summary>
            static void n_Release_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.Release (p0);
            }
#pragma warning restore 0169

            IntPtr id_release_I;
            /// <summary>
            /// The primitive int goes straight into the JValue; no Java object is created or freed.
            /// </summary>
            public unsafe void Release (int p0)
            {
                if (id_release_I == IntPtr.Zero)
                    id_release_I = JNIEnv.GetMethodID (class_ref, "release", "(I)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_release_I, __args);
            }

            /// <summary>
            /// Cached delegate for Java calls into a managed Remove, built the same way as the Add
            /// handler.
            /// </summary>
            static Delegate cb_remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_;
#pragma warning disable 0169
            static Delegate GetRemove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_Handler ()
            {
                if (cb_remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ == null)
                    cb_remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_);
                return cb_remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_;
            }

            /// <summary>
            /// Mirrors n_Add: converts the string and listener, calls Remove and returns its
            /// boolean to Java.
            /// </summary>
            static bool n_Remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.EventPoolFactory.IEventPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                global::Com.Tencent.MM.Sdk.Event.IListener? p1 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Event.IListener> (native_p1, JniHandleOwnership.DoNotTransfer);
                bool __ret = __this.Remove (p0!, p1);
                return __ret;
            }
#pragma warning restore 0169

            IntPtr id_remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_;
            /// <summary>
            /// Mirrors Add: the temporary Java string is freed after the boolean call returns.
            /// </summary>
            public unsafe bool Remove (string p0, global::Com.Tencent.MM.Sdk.Event.IListener? p1)
            {
                if (id_remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ == IntPtr.Zero)
                    id_remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_ = JNIEnv.GetMethodID (class_ref, "remove", "(Ljava/lang/String;Lcom/tencent/mm/sdk/event/IListener;)Z");
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (p1);
                bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_remove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_, __args);
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }
        }

        /// <summary>
        /// The third argument names IEventPoolInvoker, so the runtime wraps Java objects
        /// implementing this interface in that proxy.
        /// </summary>
        [Register ("com/tencent/mm/sdk/event/EventPoolFactory$IEventPool", "", "Com.Tencent.MM.Sdk.Event.EventPoolFactory/IEventPoolInvoker")]
        public interface IEventPool : IJavaObject, IDisposable {

            /// <summary>
            /// Each attribute pairs the Java name and JNI signature with the handler factory, its
            /// class and its assembly, which the runtime uses to bind the method for managed
            /// implementations.
            /// </summary>
            [Register ("add", "(Ljava/lang/String;Lcom/tencent/mm/sdk/event/IListener;)Z", "GetAdd_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_Handler:Com.Tencent.MM.Sdk.Event.EventPoolFactory/IEventPoolInvoker, Shared.Droid")]
            bool Add (string p0, IListener? p1);

            [Register ("asyncPublish", "(Lcom/tencent/mm/sdk/event/IEvent;)V", "GetAsyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Handler:Com.Tencent.MM.Sdk.Event.EventPoolFactory/IEventPoolInvoker, Shared.Droid")]
            void AsyncPublish (IEvent? p0);

            /// <summary>
            /// Overload of the method above; the JNI signature tells the two apart.
            /// </summary>
            [Register ("asyncPublish", "(Lcom/tencent/mm/sdk/event/IEvent;Landroid/os/Looper;)V", "GetAsyncPublish_Lcom_tencent_mm_sdk_event_IEvent_Landroid_os_Looper_Handler:Com.Tencent.MM.Sdk.Event.EventPoolFactory/IEventPoolInvoker, Shared.Droid")]
            void AsyncPublish (IEvent? p0, global::Android.OS.Looper? p1);

            [Register ("publish", "(Lcom/tencent/mm/sdk/event/IEvent;)V", "GetPublish_Lcom_tencent_mm_sdk_event_IEvent_Handler:Com.Tencent.MM.Sdk.Event.EventPoolFactory/IEventPoolInvoker, Shared.Droid")]
            void Publish (IEvent? p0);

            /// <summary>
            /// Takes a primitive Java int, shown as "(I)V" in the signature.
            /// </summary>
            [Register ("release", "(I)V", "GetRelease_IHandler:Com.Tencent.MM.Sdk.Event.EventPoolFactory/IEventPoolInvoker, Shared.Droid")]
            void Release (int p0);

            [Register ("remove", "(Ljava/lang/String;Lcom/tencent/mm/sdk/event/IListener;)Z", "GetRemove_Ljava_lang_String_Lcom_tencent_mm_sdk_event_IListener_Handler:Com.Tencent.MM.Sdk.Event.EventPoolFactory/IEventPoolInvoker, Shared.Droid")]
            bool Remove (string p0, IListener? p1);

        }
    }
}
