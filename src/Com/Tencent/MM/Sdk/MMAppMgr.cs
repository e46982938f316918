/*
 * Forwards three static calls to a Java class. One takes a boolean, and two take an Android
 * Context and return Java objects wrapped as managed interfaces. A null Context is sent as a zero
 * handle, which JNI treats as Java null. Returned local references go to GetObject, which wraps
 * them in managed objects of the requested interface type.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk {

	[global::Android.Runtime.RegisterAttribute ("com/tencent/mm/sdk/MMAppMgr", DoNotGenerateAcw=true)]
	public sealed class MMAppMgr : global::Java.Lang.Object {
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
		/// Internal only. The class is sealed and is reached through its static methods.
		/// </summary>
		internal MMAppMgr (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("activate", "(Z)V", "")]
		public static unsafe void Activate (bool p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("activate.(Z)V", __args);
		}

		[global::Android.Runtime.Register ("getPluginMgr", "(Landroid/content/Context;)Lcom/tencent/mm/sdk/plugin/IMMPluginAPI;", "")]
		public static unsafe global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI GetPluginMgr (global::Android.Content.Context p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The Context is passed by its existing JNI handle. The caller keeps ownership, so
			// nothing is released here.
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getPluginMgr.(Landroid/content/Context;)Lcom/tencent/mm/sdk/plugin/IMMPluginAPI;", __args);
			// TransferLocalRef lets GetObject take over and release the returned reference while
			// it produces the IMMPluginAPI wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Plugin.IMMPluginAPI> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("getSharedPreferences", "(Landroid/content/Context;I)Landroid/content/SharedPreferences;", "")]
		public static unsafe global::Android.Content.ISharedPreferences GetSharedPreferences (global::Android.Content.Context p0, int p1)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getSharedPreferences.(Landroid/content/Context;I)Landroid/content/SharedPreferences;", __args);
			return global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Lookup table holding this Java class and the IDs of its three static methods.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/sdk/MMAppMgr", typeof (MMAppMgr));
	}
}
