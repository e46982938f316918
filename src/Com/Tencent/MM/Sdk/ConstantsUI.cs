/*
 * Exposes a Java class and its nested Contact class to .NET as managed peers, with their Java
 * string fields carried as C# constants. Each class keeps one static JniPeerMembers built from its
 * JNI type name and its managed type. class_ref, JniPeerMembers, ThresholdClass and ThresholdType
 * all read from that one object, so they always agree on which Java class is bound. The internal
 * constructors wrap an existing Java object handle.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk']/class[@name='ConstantsUI']"
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/ConstantsUI", DoNotGenerateAcw=true)]
	public sealed partial class ConstantsUI : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk']/class[@name='ConstantsUI.Contact']"
		[global::Android.Runtime.Register ("com/tencent/mm/sdk/ConstantsUI$Contact", DoNotGenerateAcw=true)]
		public sealed partial class Contact : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk']/class[@name='ConstantsUI.Contact']/field[@name='KUser']"
			[Register ("KUser")]
			public const string KUser = (string) "Contact_User";

			/// <summary>
			/// Returns the JNI class handle that _members resolved for the nested Java class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "ThresholdType is annotated as RequiresUnreferencedCode.")]
			public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Both threshold members come from _members, so the base class sees the same Java
			/// class and managed type that JniPeerMembers reports.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "ThresholdType is annotated as RequiresUnreferencedCode.")]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// transfer tells the Java.Lang.Object base how to treat javaReference, such as whether
			/// this peer takes over its reference.
			/// </summary>
			internal Contact (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The $ form is the nested class's Java binary name, which JNI lookup needs to find
			/// the class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/sdk/ConstantsUI$Contact", typeof (Contact));
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk']/class[@name='ConstantsUI']/field[@name='PREF_FILE_PATH']"
		[Register ("PREF_FILE_PATH")]
		public const string PrefFilePath = (string) "";

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "ThresholdType is annotated as RequiresUnreferencedCode.")]
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "ThresholdType is annotated as RequiresUnreferencedCode.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal ConstantsUI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Must name the same Java class as the Register attribute on ConstantsUI.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/sdk/ConstantsUI", typeof (ConstantsUI));
	}
}
