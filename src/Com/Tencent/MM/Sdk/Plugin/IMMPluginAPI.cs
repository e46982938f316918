/*
 * Binds the Java interface com/tencent/mm/sdk/plugin/IMMPluginAPI, which declares no members here.
 * IMMPluginAPIInvoker wraps a raw Java handle as that interface. Its constructor passes the handle
 * through Validate first, so the class check happens before the base wrapper is built.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Plugin {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.mm.sdk.plugin']/interface[@name='IMMPluginAPI']"
	[Register ("com/tencent/mm/sdk/plugin/IMMPluginAPI", "", "Com.Tencent.MM.Sdk.Plugin.IMMPluginAPIInvoker")]
	public partial interface IMMPluginAPI : IJavaObject, IDisposable {
	}

	[global::Android.Runtime.Register ("com/tencent/mm/sdk/plugin/IMMPluginAPI", DoNotGenerateAcw=true)]
	internal partial class IMMPluginAPIInvoker : global::Java.Lang.Object, IMMPluginAPI {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/sdk/plugin/IMMPluginAPI", typeof (IMMPluginAPIInvoker));

		/// <summary>
		/// The interface's Java class handle, read from the shared peer table; Validate tests
		/// instances against it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A handle whose object is not an IMMPluginAPI throws InvalidCastException, naming the
		/// object's actual Java class. A matching handle comes back unchanged, so a wrong handle is
		/// never wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.tencent.mm.sdk.plugin.IMMPluginAPI"));
			return handle;
		}

		public IMMPluginAPIInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
		}
	}
}
