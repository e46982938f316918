/*
 * Exposes a Java utility class's constants and two static string transforms. FixInAPI16Formatted
 * passes a CharSequence straight through JNI. FixInAPI16 is a string convenience over it: it wraps
 * the input as a Java string, calls FixInAPI16Formatted and turns the result back into a managed
 * string with ToString. KillsplitAPI16 converts plain strings in both directions.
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
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='SpecilApiUtil']"
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/SpecilApiUtil", DoNotGenerateAcw=true)]
	public class SpecilApiUtil : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='SpecilApiUtil']/field[@name='LINE_SEP']"
		[Register ("LINE_SEP")]
		public const string LineSep = (string) "\n";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='SpecilApiUtil']/field[@name='LINE_SEP_W']"
		[Register ("LINE_SEP_W")]
		public const string LineSepW = (string) "\r\n";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='SpecilApiUtil']/field[@name='LINE_TRIM']"
		[Register ("LINE_TRIM")]
		public const string LineTrim = (string) "                                                                                                                                                                                                                                                                                                                        ";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='SpecilApiUtil']/field[@name='TAG']"
		[Register ("TAG")]
		public const string Tag = (string) "MicroMsg.SpecilApiUtil";
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lookup table shared by the constructor and both static calls.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/sdk/platformtools/SpecilApiUtil", typeof (SpecilApiUtil));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected SpecilApiUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='SpecilApiUtil']/constructor[@name='SpecilApiUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SpecilApiUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops if a derived constructor has already bound a Java object to this instance.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			// GetType() lets a managed subclass get its own Java counterpart class. The handle is
			// set before FinishCreateInstance runs the Java constructor.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this,  null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='SpecilApiUtil']/method[@name='fixInAPI16' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[Register ("fixInAPI16", "(Ljava/lang/CharSequence;)Ljava/lang/CharSequence;", "")]
		public static unsafe global::Java.Lang.ICharSequence FixInAPI16Formatted (global::Java.Lang.ICharSequence p0)
		{
			const string __id = "fixInAPI16.(Ljava/lang/CharSequence;)Ljava/lang/CharSequence;";
			// ToLocalJniHandle produces a local reference for the sequence, which the finally
			// block deletes whether or not the call throws.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result comes back as an ICharSequence wrapper that takes over the returned
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		public static string FixInAPI16 (string p0)
		{
			// A null string is passed on as a null sequence rather than wrapped. Otherwise a
			// Java.Lang.String is made, because the Java method takes a CharSequence.
			var p0_cseq = p0 == null ? null : new Java.Lang.String (p0);
			var __rm = FixInAPI16Formatted (p0_cseq);
			// A null result stays null; otherwise ToString copies the sequence's text into a
			// managed string.
			string __retval = __rm?.ToString ();
			// The temporary wrapper for the input is released after the call, since only the text
			// of the result is kept.
			p0_cseq?.Dispose ();
			return __retval;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='SpecilApiUtil']/method[@name='killsplitAPI16' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("killsplitAPI16", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string KillsplitAPI16 (string p0)
		{
			const string __id = "killsplitAPI16.(Ljava/lang/String;)Ljava/lang/String;";
			// Unlike FixInAPI16, this method takes and returns java.lang.String, so plain string
			// conversion is enough; the local reference for p0 is deleted in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
