/*
 * Forwards static calls to the Java class registered for this type and returns the results as
 * managed arrays or strings. Each wrapper copies its managed argument into a new Java array or
 * string, packs the JNI arguments into a stack buffer, and calls the Java static method picked by
 * a name-plus-signature key. It then copies the returned local reference into a managed value.
 * Array arguments are copied back after the call, so changes the Java method makes to its input
 * show up in the caller's array. Every member relies on the shared _members table for the class
 * lookup and the method IDs.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Algorithm {

	/// <summary>
	/// Binds this managed type to the named Java class. DoNotGenerateAcw tells the build that the
	/// Java class already exists, so no Java-side wrapper class is produced for it.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/tencent/mm/algorithm/Base64", DoNotGenerateAcw=true)]
	public class Base64 : global::Java.Lang.Object {
		/// <summary>
		/// Returns the class handle held by _members. It is a shared peer reference, so callers
		/// must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type. The
		/// runtime uses them to tell an exact Base64 instance from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. The transfer flag says whether this
		/// peer takes over the given reference or leaves it with the caller.
		/// </summary>
		protected Base64 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe Base64 ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already attached a Java object, creating another would give
			// one peer two Java instances, so construction stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The runtime type is passed, not Base64 itself, so a managed subclass gets its own
			// Java counterpart. The null argument list matches the empty ()V signature.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The peer takes over the new local reference before FinishCreateInstance, so it is
			// attached before the constructor call completes.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		[global::Android.Runtime.Register ("decode", "([B)[B", "")]
		public static unsafe byte[] Decode (byte[] p0)
		{
			// NewArray copies p0 into a new Java byte array. Its local reference belongs to this
			// method and is handled in the finally block.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// The key joins the Java method name and its JNI signature. ([B)[B means one
				// byte[] parameter and a byte[] result, and it must match the Java declaration
				// exactly or the method lookup fails.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("decode.([B)[B", __args);
				// TransferLocalRef lets GetArray take over the returned reference, copy the Java
				// array into a new managed byte[], and release the reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// This runs even if the call threw. The copy back must come before DeleteLocalRef,
				// because the handle is invalid once deleted. For a null p0 neither step runs.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[global::Android.Runtime.Register ("decode", "([C)[B", "")]
		public static unsafe byte[] Decode (char[] p0)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("decode.([C)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[global::Android.Runtime.Register ("decode", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] Decode (string p0)
		{
			// The string overloads pass a new Java string. Unlike the array overloads, nothing is
			// copied back, and the local reference is deleted with no null check.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("decode.(Ljava/lang/String;)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The DecodeFast overloads use the same marshalling as Decode and differ only in the Java
		/// method they call.
		/// </summary>
		[global::Android.Runtime.Register ("decodeFast", "([B)[B", "")]
		public static unsafe byte[] DecodeFast (byte[] p0)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("decodeFast.([B)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[global::Android.Runtime.Register ("decodeFast", "([C)[B", "")]
		public static unsafe byte[] DecodeFast (char[] p0)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("decodeFast.([C)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[global::Android.Runtime.Register ("decodeFast", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] DecodeFast (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("decodeFast.(Ljava/lang/String;)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("encodeToByte", "([BZ)[B", "")]
		public static unsafe byte[] EncodeToByte (byte[] p0, bool p1)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// p1 is passed as a JNI boolean, the Z in the ([BZ)[B signature.
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("encodeToByte.([BZ)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[global::Android.Runtime.Register ("encodeToChar", "([BZ)[C", "")]
		public static unsafe char[] EncodeToChar (byte[] p0, bool p1)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("encodeToChar.([BZ)[C", __args);
				return (char[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (char));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[global::Android.Runtime.Register ("encodeToString", "([BZ)Ljava/lang/String;", "")]
		public static unsafe string EncodeToString (byte[] p0, bool p1)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("encodeToString.([BZ)Ljava/lang/String;", __args);
				// GetString copies the returned Java string into a managed string and releases the
				// local reference it was given.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Shared lookup table for the Java class. It finds the class by its JNI name and caches
		/// the method IDs, keyed by the strings used above. As a static readonly field, it is set
		/// by the type initializer before any member here can use it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/algorithm/Base64", typeof (Base64));
	}
}
