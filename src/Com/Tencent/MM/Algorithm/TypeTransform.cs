/*
 * Wraps static Java methods that convert between byte arrays and int or long values. The
 * array-to-number methods copy the managed array into a Java array and call the Java method
 * through _members. They return the primitive result directly and copy the array back afterwards.
 * The number-to-array methods pass a primitive and copy the returned Java byte array into a
 * managed one. The HL and LH names only pick which Java method is called; these wrappers add no
 * conversion logic of their own.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Algorithm {

	/// <summary>
	/// The class is sealed and has only an internal constructor, so managed code uses it only
	/// through its static methods.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/tencent/mm/algorithm/TypeTransform", DoNotGenerateAcw=true)]
	public sealed class TypeTransform : global::Java.Lang.Object {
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

		/// <summary>
		/// Lets the runtime wrap a Java instance of this class if one is handed back from Java.
		/// Code outside the assembly cannot call it.
		/// </summary>
		internal TypeTransform (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("byteArrayHLToInt", "([B)I", "")]
		public static unsafe int ByteArrayHLToInt (byte[] p0)
		{
			// The Java copy of p0 is released in finally, and only when p0 is non-null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// InvokeInt32Method returns the Java int unchanged. A primitive result leaves no
				// reference to release.
				int __rm = _members.StaticMethods.InvokeInt32Method ("byteArrayHLToInt.([B)I", __args);
				return __rm;
			} finally {
				// Copies the Java array back over p0 before deleting the local reference, so any
				// change the Java method made is visible to the caller.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[global::Android.Runtime.Register ("byteArrayHLToInt", "([BI)I", "")]
		public static unsafe int ByteArrayHLToInt (byte[] p0, int p1)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				int __rm = _members.StaticMethods.InvokeInt32Method ("byteArrayHLToInt.([BI)I", __args);
				return __rm;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[global::Android.Runtime.Register ("byteArrayHLToLong", "([B)J", "")]
		public static unsafe long ByteArrayHLToLong (byte[] p0)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// J in the signature is a JNI long. InvokeInt64Method reads it back into a 64-bit
				// C# long.
				long __rm = _members.StaticMethods.InvokeInt64Method ("byteArrayHLToLong.([B)J", __args);
				return __rm;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[global::Android.Runtime.Register ("byteArrayHLToLong", "([BI)J", "")]
		public static unsafe long ByteArrayHLToLong (byte[] p0, int p1)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				long __rm = _members.StaticMethods.InvokeInt64Method ("byteArrayHLToLong.([BI)J", __args);
				return __rm;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// The LH methods marshal exactly as the HL ones do and differ only in the Java method
		/// invoked.
		/// </summary>
		[global::Android.Runtime.Register ("byteArrayLHToInt", "([B)I", "")]
		public static unsafe int ByteArrayLHToInt (byte[] p0)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				int __rm = _members.StaticMethods.InvokeInt32Method ("byteArrayLHToInt.([B)I", __args);
				return __rm;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[global::Android.Runtime.Register ("byteArrayLHToInt", "([BI)I", "")]
		public static unsafe int ByteArrayLHToInt (byte[] p0, int p1)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				int __rm = _members.StaticMethods.InvokeInt32Method ("byteArrayLHToInt.([BI)I", __args);
				return __rm;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[global::Android.Runtime.Register ("byteArrayLHToLong", "([B)J", "")]
		public static unsafe long ByteArrayLHToLong (byte[] p0)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				long __rm = _members.StaticMethods.InvokeInt64Method ("byteArrayLHToLong.([B)J", __args);
				return __rm;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[global::Android.Runtime.Register ("byteArrayLHToLong", "([BI)J", "")]
		public static unsafe long ByteArrayLHToLong (byte[] p0, int p1)
		{
			// Same pattern as the int overload with p1: the array is copied in, p1 follows it, and
			// the array is copied back in finally.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				long __rm = _members.StaticMethods.InvokeInt64Method ("byteArrayLHToLong.([BI)J", __args);
				return __rm;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[global::Android.Runtime.Register ("intToByteArrayHL", "(I)[B", "")]
		public static unsafe byte[] IntToByteArrayHL (int p0)
		{
			// There is no array argument here, so no try/finally is needed. The only reference is
			// the returned array, which GetArray takes over and releases.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// p0 goes across by value as a JNI int.
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("intToByteArrayHL.(I)[B", __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		[global::Android.Runtime.Register ("intToByteArrayLH", "(I)[B", "")]
		public static unsafe byte[] IntToByteArrayLH (int p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("intToByteArrayLH.(I)[B", __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		[global::Android.Runtime.Register ("longToByteArrayHL", "(J)[B", "")]
		public static unsafe byte[] LongToByteArrayHL (long p0)
		{
			// Same shape as the int versions, except p0 crosses as a JNI long, per the (J)[B
			// signature.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("longToByteArrayHL.(J)[B", __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		[global::Android.Runtime.Register ("longToByteArrayLH", "(J)[B", "")]
		public static unsafe byte[] LongToByteArrayLH (long p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("longToByteArrayLH.(J)[B", __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Lookup table for this Java class. Every static call above finds its method ID here by
		/// its name-and-signature key.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/algorithm/TypeTransform", typeof (TypeTransform));
	}
}
