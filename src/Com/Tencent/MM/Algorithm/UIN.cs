/*
 * Binds a Java Number subclass so managed code can build it from an int or long and read it
 * through the Number accessors. Calls from managed code go to Java through _members with virtual
 * dispatch. Calls from Java into a managed subclass come back through the n_ callbacks. These find
 * the managed peer and call the matching virtual C# method, and each callback delegate is built on
 * first request and then cached in a static field. ValueOf is a plain static call that sends a
 * string and returns the Java int result.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Algorithm {

	[global::Android.Runtime.RegisterAttribute ("com/tencent/mm/algorithm/UIN", DoNotGenerateAcw=true)]
	public class UIN : global::Java.Lang.Number {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected UIN (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate for doubleValue. It stays null until GetDoubleValueHandler is
		/// first asked for it.
		/// </summary>
		static Delegate cb_doubleValue;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of DoubleValue, so the runtime calls it when registering
		/// Java-to-managed overrides. CreateDelegate wraps n_DoubleValue for calls coming in from
		/// JNI.
		/// </summary>
		static Delegate GetDoubleValueHandler ()
		{
			if (cb_doubleValue == null)
				cb_doubleValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_DoubleValue);
			return cb_doubleValue;
		}

		static double n_DoubleValue (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this reference belongs to the JNI caller.
			// GetObject finds the managed peer, and the virtual call then reaches any managed
			// override.
			global::Com.Tencent.MM.Algorithm.UIN __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Algorithm.UIN> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DoubleValue ();
		}
#pragma warning restore 0169

		static Delegate cb_floatValue;
#pragma warning disable 0169
		static Delegate GetFloatValueHandler ()
		{
			if (cb_floatValue == null)
				cb_floatValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_FloatValue);
			return cb_floatValue;
		}

		static float n_FloatValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Algorithm.UIN __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Algorithm.UIN> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FloatValue ();
		}
#pragma warning restore 0169

		static Delegate cb_intValue;
#pragma warning disable 0169
		static Delegate GetIntValueHandler ()
		{
			if (cb_intValue == null)
				cb_intValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_IntValue);
			return cb_intValue;
		}

		static int n_IntValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Algorithm.UIN __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Algorithm.UIN> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IntValue ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute (".ctor", "(I)V", "")]
		public unsafe UIN (int p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base chain already attached a Java object, no second one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// The (I)V key selects the Java constructor taking an int. The same argument buffer
			// goes to both steps, so the constructor receives p0.
			var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(J)V", "")]
		public unsafe UIN (long p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// (J)V selects the long constructor, so C# overload resolution decides which Java
			// constructor runs. For example, new UIN(5) uses (I)V and new UIN(5L) uses (J)V.
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		static Delegate cb_longValue;
#pragma warning disable 0169
		static Delegate GetLongValueHandler ()
		{
			if (cb_longValue == null)
				cb_longValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_LongValue);
			return cb_longValue;
		}

		static long n_LongValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Algorithm.UIN __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Algorithm.UIN> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LongValue ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)I", "")]
		public static unsafe int ValueOf (string p0)
		{
			// p0 becomes a new Java string whose local reference is always deleted in finally. The
			// int result needs no conversion.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				int __rm = _members.StaticMethods.InvokeInt32Method ("valueOf.(Ljava/lang/String;)I", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_value;
#pragma warning disable 0169
		static Delegate GetValueHandler ()
		{
			if (cb_value == null)
				cb_value = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Value);
			return cb_value;
		}

		static int n_Value (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Algorithm.UIN __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Algorithm.UIN> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Value ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The third Register argument names GetValueHandler, which links this method to n_Value
		/// for calls arriving from Java.
		/// </summary>
		[global::Android.Runtime.Register ("value", "()I", "GetValueHandler")]
		public unsafe virtual int Value ()
		{
			const string __id = "value.()I";

			int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("doubleValue", "()D", "GetDoubleValueHandler")]
		public override unsafe double DoubleValue ()
		{
			const string __id = "doubleValue.()D";

			double __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("floatValue", "()F", "GetFloatValueHandler")]
		public override unsafe float FloatValue ()
		{
			const string __id = "floatValue.()F";

			float __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("intValue", "()I", "GetIntValueHandler")]
		public override unsafe int IntValue ()
		{
			const string __id = "intValue.()I";

			int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("longValue", "()J", "GetLongValueHandler")]
		public override unsafe long LongValue ()
		{
			const string __id = "longValue.()J";

			// The J result is read back as a 64-bit long.
			long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Holds the class lookup and the method IDs used by every constructor, instance call and
		/// static call above.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/algorithm/UIN", typeof (UIN));
	}
}
