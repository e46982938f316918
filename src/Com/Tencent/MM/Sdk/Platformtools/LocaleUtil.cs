/*
 * Gives managed code the language-code constants and the static calls of a Java locale utility
 * class. With only an internal constructor, code outside this assembly uses it through those
 * constants and static members alone. The constants are C# consts, so their values are copied into
 * calling code when it is built rather than read from Java at run time. Each call marshals its
 * arguments into JNI values, invokes the Java static method named by its __id through the shared
 * _members table and converts the result back. Strings come back through JNIEnv.GetString and the
 * Locale through GetObject. TransLanguageToLocale returns a Java.Util.Locale, the type
 * UpdateApplicationResourceLocale takes as its second argument.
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
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']"
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/LocaleUtil", DoNotGenerateAcw=true)]
	public sealed class LocaleUtil : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='ARABIC']"
		[Register ("ARABIC")]
		public const string Arabic = (string) "ar";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='CHINA']"
		[Register ("CHINA")]
		public const string China = (string) "zh_CN";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='ENGLISH']"
		[Register ("ENGLISH")]
		public const string English = (string) "en";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='HEBREW']"
		[Register ("HEBREW")]
		public const string Hebrew = (string) "iw";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='HINDI']"
		[Register ("HINDI")]
		public const string Hindi = (string) "hi";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='HONGKONG']"
		[Register ("HONGKONG")]
		public const string Hongkong = (string) "zh_HK";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='INDONESIAN']"
		[Register ("INDONESIAN")]
		public const string Indonesian = (string) "id";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='ITALIAN']"
		[Register ("ITALIAN")]
		public const string Italian = (string) "it";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='JAPANESE']"
		[Register ("JAPANESE")]
		public const string Japanese = (string) "ja";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='KOREAN']"
		[Register ("KOREAN")]
		public const string Korean = (string) "ko";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='LANGUAGE_DEFAULT']"
		[Register ("LANGUAGE_DEFAULT")]
		public const string LanguageDefault = (string) "language_default";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='LANGUAGE_KEY']"
		[Register ("LANGUAGE_KEY")]
		public const string LanguageKey = (string) "language_key";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='MALAY']"
		[Register ("MALAY")]
		public const string Malay = (string) "ms";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='POLISH']"
		[Register ("POLISH")]
		public const string Polish = (string) "pl";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='PORTUGUESE']"
		[Register ("PORTUGUESE")]
		public const string Portuguese = (string) "pt";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='RUSSIAN']"
		[Register ("RUSSIAN")]
		public const string Russian = (string) "ru";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='SPANISH']"
		[Register ("SPANISH")]
		public const string Spanish = (string) "es";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='TAIWAN']"
		[Register ("TAIWAN")]
		public const string Taiwan = (string) "zh_TW";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='THAI']"
		[Register ("THAI")]
		public const string Thai = (string) "th";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='TURKEY']"
		[Register ("TURKEY")]
		public const string Turkey = (string) "tr";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/field[@name='VIETNAMESE']"
		[Register ("VIETNAMESE")]
		public const string Vietnamese = (string) "vi";
		/// <summary>
		/// Handle of the Java class; the static calls below resolve their method IDs against it
		/// through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The class is sealed, so an instance's runtime type always equals this threshold type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One lookup table for the whole class. Every static call below resolves its Java method
		/// from it by the __id string.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/mm/sdk/platformtools/LocaleUtil", typeof (LocaleUtil));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The only constructor, and it is internal: it wraps a Java reference the runtime already
		/// holds rather than creating a Java object.
		/// </summary>
		internal LocaleUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/method[@name='getApplicationLanguage' and count(parameter)=0]"
		public static unsafe string ApplicationLanguage {
			[Register ("getApplicationLanguage", "()Ljava/lang/String;", "GetGetApplicationLanguageHandler")]
			get {
				const string __id = "getApplicationLanguage.()Ljava/lang/String;";
				try {
					// Static call with no arguments. TransferLocalRef lets GetString release the
					// returned local reference after copying the characters.
					return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/method[@name='getCurrentCountryCode' and count(parameter)=0]"
		public static unsafe string CurrentCountryCode {
			[Register ("getCurrentCountryCode", "()Ljava/lang/String;", "GetGetCurrentCountryCodeHandler")]
			get {
				const string __id = "getCurrentCountryCode.()Ljava/lang/String;";
				try {
					// Same pattern as ApplicationLanguage, but it calls getCurrentCountryCode.
					return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/method[@name='isLanguageSupported' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isLanguageSupported", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsLanguageSupported (string p0)
		{
			// __id pairs the Java method name with its JNI signature (one String parameter,
			// boolean result), which is how _members picks the right overload.
			const string __id = "isLanguageSupported.(Ljava/lang/String;)Z";
			// The Java string for p0 is made before the try, so the finally block can always
			// delete it, whether the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The Java boolean result is returned directly as a C# bool.
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/method[@name='loadApplicationLanguage' and count(parameter)=2 and parameter[1][@type='android.content.SharedPreferences'] and parameter[2][@type='android.content.Context']]"
		[Register ("loadApplicationLanguage", "(Landroid/content/SharedPreferences;Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string LoadApplicationLanguage (global::Android.Content.ISharedPreferences p0, global::Android.Content.Context p1)
		{
			// The signature takes SharedPreferences then Context and returns String; the order of
			// the __args slots must follow it.
			const string __id = "loadApplicationLanguage.(Landroid/content/SharedPreferences;Landroid/content/Context;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null C# argument is sent as a null Java reference. Otherwise the argument's own
			// handle is passed, so the object behind the interface must be a Java.Lang.Object or
			// this cast throws InvalidCastException.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// There is no try/finally here: unlike the string-taking methods, nothing is created
			// on the JNI side before the call, so there is no local reference to free.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The returned Java string is copied into a managed string and its local reference
			// released.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/method[@name='loadApplicationLanguageSettings' and count(parameter)=2 and parameter[1][@type='android.content.SharedPreferences'] and parameter[2][@type='android.content.Context']]"
		[Register ("loadApplicationLanguageSettings", "(Landroid/content/SharedPreferences;Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string LoadApplicationLanguageSettings (global::Android.Content.ISharedPreferences p0, global::Android.Content.Context p1)
		{
			const string __id = "loadApplicationLanguageSettings.(Landroid/content/SharedPreferences;Landroid/content/Context;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Takes the same arguments as LoadApplicationLanguage; only the Java method called
			// differs, and its string result is converted the same way.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/method[@name='saveApplicationLanguage' and count(parameter)=3 and parameter[1][@type='android.content.SharedPreferences'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='java.lang.String']]"
		[Register ("saveApplicationLanguage", "(Landroid/content/SharedPreferences;Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void SaveApplicationLanguage (global::Android.Content.ISharedPreferences p0, global::Android.Content.Context p1, string p2)
		{
			const string __id = "saveApplicationLanguage.(Landroid/content/SharedPreferences;Landroid/content/Context;Ljava/lang/String;)V";
			// p2 becomes a Java string local reference, freed in the finally block. p0 and p1 are
			// passed by the handles their wrappers already hold and need no cleanup.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Three slots, in the order of the Java signature: preferences, context, then the
				// language string.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				// Void call, so nothing comes back to managed code.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/method[@name='transLanguageToLocale' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("transLanguageToLocale", "(Ljava/lang/String;)Ljava/util/Locale;", "")]
		public static unsafe global::Java.Util.Locale TransLanguageToLocale (string p0)
		{
			const string __id = "transLanguageToLocale.(Ljava/lang/String;)Ljava/util/Locale;";
			// The Java string for p0 lives only for this call and is deleted in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject wraps the returned Java Locale and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Locale> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LocaleUtil']/method[@name='updateApplicationResourceLocale' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Locale']]"
		[Register ("updateApplicationResourceLocale", "(Landroid/content/Context;Ljava/util/Locale;)V", "")]
		public static unsafe void UpdateApplicationResourceLocale (global::Android.Content.Context p0, global::Java.Util.Locale p1)
		{
			// Both arguments are object handles already held by their managed wrappers, so nothing
			// is created or freed here; a null Context or Locale reaches Java as null.
			const string __id = "updateApplicationResourceLocale.(Landroid/content/Context;Ljava/util/Locale;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

	}
}
