/*
 * Binds the abstract Java class com/tencent/mm/sdk/event/IListener, with no members of its own.
 * Its one static peer table supplies both the Java class handle (ThresholdClass) and the managed
 * type (ThresholdType) used for JNI lookups.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Event {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.event']/class[@name='IListener']"
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/event/IListener", DoNotGenerateAcw=true)]
	public abstract class IListener : global::Java.Lang.Object {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/sdk/event/IListener", typeof (IListener));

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
		/// Only subclasses can wrap a Java reference; transfer decides who owns it.
		/// </summary>
		protected IListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
