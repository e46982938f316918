/*
 * Exposes the static methods of the Java class registered as com/tencent/mm/algorithm/MD5 to C#
 * through JNI. Each method packs its managed arguments into a stack-allocated JniArgumentValue
 * array, calls the Java static method named by a name-and-signature string through the shared
 * _members table, and converts the returned reference into a managed string or byte array.
 * Overloads that create their own JNI local references for arguments release them in finally
 * blocks, so those references are dropped even when the Java call throws.
 */
using System;
using System.IO;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.MM.Algorithm
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.algorithm']/class[@name='MD5']"
	[global::Android.Runtime.Register("com/tencent/mm/algorithm/MD5", DoNotGenerateAcw = true)]
	public sealed class MD5 : global::Java.Lang.Object {

		/// <summary>
		/// Shared lookup table tied to the Java class name and this managed type; every static call
		/// below resolves its Java method through it, and the overrides below give it to the base
		/// Object.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/algorithm/MD5", typeof (MD5));

		/// <summary>
		/// Raw JNI class handle read from _members; declared new, so it hides the base member of
		/// the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the base Object, both read from the same _members table.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes over, copies
		/// or leaves that handle.
		/// </summary>
		internal MD5 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.algorithm']/class[@name='MD5']/method[@name='getMD5' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[global::Android.Runtime.Register ("getMD5", "(Ljava/io/File;)Ljava/lang/String;", "")]
		public unsafe static string GetMD5 (global::Java.IO.File p0)
		{
			// The id is the Java method name, a dot, then its JNI signature: here one File
			// argument and a String result; it must match the Java method exactly for the lookup
			// to succeed.
			const string __id = "getMD5.(Ljava/io/File;)Ljava/lang/String;";
			var __args = stackalloc JniArgumentValue [1];
			// A null File is sent to Java as a null reference (IntPtr.Zero) instead of failing
			// here; otherwise the wrapper's existing handle is borrowed, so no local reference is
			// created and none needs deleting.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// TransferLocalRef lets GetString release the returned Java string's local reference
			// after copying it into a managed string.
			return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.algorithm']/class[@name='MD5']/method[@name='getMD5' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getMD5", "(Ljava/io/File;I)Ljava/lang/String;", "")]
		public unsafe static string GetMD5 (global::Java.IO.File p0, int p1)
		{
			const string __id = "getMD5.(Ljava/io/File;I)Ljava/lang/String;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			var __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.algorithm']/class[@name='MD5']/method[@name='getMD5' and count(parameter)=3 and parameter[1][@type='java.io.File'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("getMD5", "(Ljava/io/File;II)Ljava/lang/String;", "")]
		public unsafe static string GetMD5 (global::Java.IO.File p0, int p1, int p2)
		{
			const string __id = "getMD5.(Ljava/io/File;II)Ljava/lang/String;";
			var __args = stackalloc JniArgumentValue [3];
			// Slots must follow the signature order (File, int, int); swapping p1 and p2 would
			// still be accepted by JNI and would silently change the call.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			var __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.algorithm']/class[@name='MD5']/method[@name='getMD5' and count(parameter)=2 and parameter[1][@type='java.io.FileInputStream'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getMD5", "(Ljava/io/FileInputStream;I)Ljava/lang/String;", "")]
		public unsafe static string GetMD5 (global::System.IO.Stream p0, int p1)
		{
			// A managed Stream has no Java handle, so InputStreamAdapter produces a Java-side
			// stream object and returns a new local reference, which the finally block deletes.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				const string __id = "getMD5.(Ljava/io/FileInputStream;I)Ljava/lang/String;";
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				var __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after the result is converted, so the adapter's local reference is released
				// on both success and exception.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.algorithm']/class[@name='MD5']/method[@name='getMD5' and count(parameter)=4 and parameter[1][@type='java.io.FileInputStream'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("getMD5", "(Ljava/io/FileInputStream;III)Ljava/lang/String;", "")]
		public unsafe static string GetMD5 (global::System.IO.Stream p0, int p1, int p2, int p3)
		{
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				const string __id = "getMD5.(Ljava/io/FileInputStream;III)Ljava/lang/String;";
				// Four slots: the adapted stream, then p1, p2 and p3 in signature order.
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				var __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.algorithm']/class[@name='MD5']/method[@name='getMD5' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getMD5", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe static string GetMD5 (string p0)
		{
			// NewString copies the managed text into a new Java string; the local reference
			// belongs to this method and is deleted in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				const string __id = "getMD5.(Ljava/lang/String;)Ljava/lang/String;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.algorithm']/class[@name='MD5']/method[@name='getMD5' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("getMD5", "(Ljava/lang/String;II)Ljava/lang/String;", "")]
		public unsafe static string GetMD5 (string p0, int p1, int p2)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				const string __id = "getMD5.(Ljava/lang/String;II)Ljava/lang/String;";
				// Three slots: the Java string, then p1 and p2 in signature order.
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.algorithm']/class[@name='MD5']/method[@name='getMessageDigest' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("getMessageDigest", "([B)Ljava/lang/String;", "")]
		public unsafe static string GetMessageDigest (byte[] p0)
		{
			// NewArray copies p0 into a new Java byte array for the Java method to read.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				const string __id = "getMessageDigest.([B)Ljava/lang/String;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the call the Java array's contents are copied back into p0, so any change
				// the Java side made is visible to the caller; when p0 is null neither the
				// copy-back nor the delete runs.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.algorithm']/class[@name='MD5']/method[@name='getRawDigest' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("getRawDigest", "([B)[B", "")]
		public unsafe static byte[] GetRawDigest (byte[] p0)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				const string __id = "getRawDigest.([B)[B";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetArray builds a new managed byte array from the returned Java array and,
				// through TransferLocalRef, releases the returned reference.
				return (byte[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Same copy-back as GetMessageDigest: after the call p0 holds whatever the Java
				// array holds.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
	}
}
