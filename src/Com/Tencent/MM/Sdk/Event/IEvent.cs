/*
 * Binds the Java interface com/tencent/mm/sdk/event/IEvent, which declares no members of its own.
 * IEventInvoker is the class the Register attribute names for wrapping a Java object seen only
 * through this interface.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Event {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.mm.sdk.event']/interface[@name='IEvent']"
	[Register ("com/tencent/mm/sdk/event/IEvent", "", "Com.Tencent.MM.Sdk.Event.IEventInvoker")]
	public partial interface IEvent : IJavaObject, IDisposable {
	}

	[global::Android.Runtime.Register ("com/tencent/mm/sdk/event/IEvent", DoNotGenerateAcw=true)]
	internal partial class IEventInvoker : global::Java.Lang.Object, IEvent {
		/// <summary>
		/// One peer table shared by every invoker. It pairs the Java class name with IEventInvoker,
		/// and both overrides below answer from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/sdk/event/IEvent", typeof (IEventInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing handle, with no class check, unlike IMMPluginAPIInvoker; transfer says
		/// who owns the reference.
		/// </summary>
		public IEventInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
