/*
 * Lets managed code call a Java class's getters, build methods and put methods through JNI, and
 * lets Java code reach managed overrides of them. Outgoing calls go through the shared _members
 * table, which resolves each Java method from the name-and-signature string in its __id and
 * invokes it on this object's handle. Incoming calls arrive at the static n_ methods. Each of
 * these is wrapped into a cached delegate by its Get...Handler method, finds the managed peer for
 * the incoming handle and calls the virtual member. Strings and byte arrays are converted between
 * the two runtimes on the way in and out.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Tencent.MM.Sdk.Platformtools {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LVBuffer']"
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/LVBuffer", DoNotGenerateAcw=true)]
	public class LVBuffer : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LVBuffer']/field[@name='LENGTH_ALLOC_PER_NEW']"
		[Register ("LENGTH_ALLOC_PER_NEW")]
		public const int LengthAllocPerNew = (int) 4096;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LVBuffer']/field[@name='MAX_STRING_LENGTH']"
		[Register ("MAX_STRING_LENGTH")]
		public const int MaxStringLength = (int) 2048;

		/// <summary>
		/// Handle of the Java class object that _members resolved from the class name, for code
		/// that needs the class itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the base Java.Lang.Object which Java class and
		/// managed type this binding corresponds to. When an instance's runtime type differs, as
		/// with a managed subclass, Java methods are invoked non-virtually on this class. Without
		/// that, a subclass override that calls base would be dispatched back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One lookup table for the whole class, built from the Java class name and the managed
		/// type. Every constructor call, instance call and callback below resolves its Java method
		/// from it by the __id string.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/sdk/platformtools/LVBuffer", typeof (LVBuffer));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected LVBuffer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LVBuffer']/constructor[@name='LVBuffer' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public LVBuffer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A derived constructor may already have bound a Java object to this instance;
			// creating another one here would replace it, so the constructor stops.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			// Passing GetType() rather than typeof(LVBuffer) lets a managed subclass get an
			// instance of its own Java counterpart class instead of the plain Java class.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// SetHandle takes ownership of the new local reference. FinishCreateInstance then runs
			// the Java no-argument constructor on that object, so the handle must be set before
			// that call.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this,  null);
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of getInt. It is kept in a static field so it stays
		/// alive for as long as the native registration that points at it.
		/// </summary>
		static Delegate cb_getInt;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and returns the same one afterwards.
		/// </summary>
		static Delegate GetGetIntHandler ()
		{
			if (cb_getInt == null)
				cb_getInt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetInt);
			return cb_getInt;
		}

		/// <summary>
		/// Runs when Java calls getInt on an object whose managed peer overrides Int. It looks up
		/// the managed instance for native__this without taking ownership of that reference and
		/// returns whatever the virtual property yields.
		/// </summary>
		static int n_GetInt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Int;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LVBuffer']/method[@name='getInt' and count(parameter)=0]"
		public virtual unsafe int Int {
			// The third Register argument names the handler method; the runtime calls it to obtain
			// the delegate above when a managed subclass overrides this property.
			[Register ("getInt", "()I", "GetGetIntHandler")]
			get {
				const string __id = "getInt.()I";
				try {
					// getInt takes no parameters, so the argument pointer is null, and the int
					// result needs no conversion.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getLong;
#pragma warning disable 0169
		static Delegate GetGetLongHandler ()
		{
			if (cb_getLong == null)
				cb_getLong = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetLong);
			return cb_getLong;
		}

		static long n_GetLong (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Long;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LVBuffer']/method[@name='getLong' and count(parameter)=0]"
		public virtual unsafe long Long {
			[Register ("getLong", "()J", "GetGetLongHandler")]
			get {
				const string __id = "getLong.()J";
				try {
					// A Java long maps directly to a C# long, so the result is returned unchanged.
					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getString;
#pragma warning disable 0169
		static Delegate GetGetStringHandler ()
		{
			if (cb_getString == null)
				cb_getString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetString);
			return cb_getString;
		}

		static IntPtr n_GetString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string result is turned into a new Java string whose reference is
			// returned to the Java caller.
			return JNIEnv.NewString (__this.String);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LVBuffer']/method[@name='getString' and count(parameter)=0]"
		public virtual unsafe string String {
			[Register ("getString", "()Ljava/lang/String;", "GetGetStringHandler")]
			get {
				const string __id = "getString.()Ljava/lang/String;";
				try {
					// TransferLocalRef lets GetString release the local reference returned by Java
					// once it has read the characters into a managed string.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_buildFinish;
#pragma warning disable 0169
		static Delegate GetBuildFinishHandler ()
		{
			if (cb_buildFinish == null)
				cb_buildFinish = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BuildFinish);
			return cb_buildFinish;
		}

		static IntPtr n_BuildFinish (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed byte[] returned by BuildFinish into a new Java byte array for
			// the Java caller.
			return JNIEnv.NewArray (__this.BuildFinish ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LVBuffer']/method[@name='buildFinish' and count(parameter)=0]"
		[Register ("buildFinish", "()[B", "GetBuildFinishHandler")]
		public virtual unsafe byte[] BuildFinish ()
		{
			const string __id = "buildFinish.()[B";
			try {
				// The returned Java byte array is read into a managed byte[] and its local
				// reference released. The cast is needed because GetArray returns a general Array
				// built for the element type passed last.
				return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_checkGetFinish;
#pragma warning disable 0169
		static Delegate GetCheckGetFinishHandler ()
		{
			if (cb_checkGetFinish == null)
				cb_checkGetFinish = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CheckGetFinish);
			return cb_checkGetFinish;
		}

		static bool n_CheckGetFinish (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CheckGetFinish ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LVBuffer']/method[@name='checkGetFinish' and count(parameter)=0]"
		[Register ("checkGetFinish", "()Z", "GetCheckGetFinishHandler")]
		public virtual unsafe bool CheckGetFinish ()
		{
			const string __id = "checkGetFinish.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_initBuild;
#pragma warning disable 0169
		static Delegate GetInitBuildHandler ()
		{
			if (cb_initBuild == null)
				cb_initBuild = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_InitBuild);
			return cb_initBuild;
		}

		static int n_InitBuild (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InitBuild ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LVBuffer']/method[@name='initBuild' and count(parameter)=0]"
		[Register ("initBuild", "()I", "GetInitBuildHandler")]
		public virtual unsafe int InitBuild ()
		{
			const string __id = "initBuild.()I";
			try {
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_initParse_arrayB;
#pragma warning disable 0169
		static Delegate GetInitParse_arrayBHandler ()
		{
			if (cb_initParse_arrayB == null)
				cb_initParse_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_InitParse_arrayB);
			return cb_initParse_arrayB;
		}

		static int n_InitParse_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer, because the Java caller still owns the array reference. p0 is a
			// managed array read from the Java one, and the CopyArray below keeps the two in step.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.InitParse (p0);
			// After the override runs, its writes to p0 are copied back into the Java array so the
			// Java caller sees them; with no array there is nothing to copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LVBuffer']/method[@name='initParse' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("initParse", "([B)I", "GetInitParse_arrayBHandler")]
		public virtual unsafe int InitParse (byte[] p0)
		{
			const string __id = "initParse.([B)I";
			// The managed bytes are placed in a new Java array whose local reference is freed in
			// the finally block.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// One stack slot per Java parameter, so no managed allocation is made for
				// arguments. Using stackalloc is what requires the unsafe modifier.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Runs whether or not Java throws. Changes the Java method made to its array are
				// copied back into p0 before the local reference is deleted, so the caller's array
				// reflects them.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		static Delegate cb_putInt_I;
#pragma warning disable 0169
		static Delegate GetPutInt_IHandler ()
		{
			if (cb_putInt_I == null)
				cb_putInt_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_PutInt_I);
			return cb_putInt_I;
		}

		static int n_PutInt_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PutInt (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LVBuffer']/method[@name='putInt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("putInt", "(I)I", "GetPutInt_IHandler")]
		public virtual unsafe int PutInt (int p0)
		{
			const string __id = "putInt.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_putLong_J;
#pragma warning disable 0169
		static Delegate GetPutLong_JHandler ()
		{
			if (cb_putLong_J == null)
				cb_putLong_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_PutLong_J);
			return cb_putLong_J;
		}

		static int n_PutLong_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PutLong (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LVBuffer']/method[@name='putLong' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("putLong", "(J)I", "GetPutLong_JHandler")]
		public virtual unsafe int PutLong (long p0)
		{
			const string __id = "putLong.(J)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The C# long matches the Java long (J) in the signature, so it is passed without
				// conversion.
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_putString_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPutString_Ljava_lang_String_Handler ()
		{
			if (cb_putString_Ljava_lang_String_ == null)
				cb_putString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_PutString_Ljava_lang_String_);
			return cb_putString_Ljava_lang_String_;
		}

		static int n_PutString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LVBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java string is read into a managed string without freeing the caller's
			// reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.PutString (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LVBuffer']/method[@name='putString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("putString", "(Ljava/lang/String;)I", "GetPutString_Ljava_lang_String_Handler")]
		public virtual unsafe int PutString (string p0)
		{
			const string __id = "putString.(Ljava/lang/String;)I";
			// Creates a Java string local reference for the argument. The finally block deletes it
			// even if the Java call throws, so repeated calls do not fill the JNI local reference
			// table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
