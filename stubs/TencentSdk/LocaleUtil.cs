// Stand-in for the Java side of com.tencent.mm.sdk.platformtools.LocaleUtil (the SDK jar), per tencent-sdk-behaviour.md.
using System;
using System.Collections.Concurrent;
using Android.Content;
using Android.Content.Res;
using Java.Util;

namespace TencentSdk
{
    internal static class LocaleUtil
    {
        const string LanguageKey = "language_key";
        const string LanguageDefault = "language_default";

        /// <summary>The languages that map to a language-only locale of their own.</summary>
        static readonly string[] languages = { "th", "id", "vi", "pt", "es", "ru", "ar", "iw", "pl", "hi", "ja", "it", "ko", "ms", "tr" };

        /// <summary>isLanguageSupported's list, matched ignoring case ("id" and "vi" are matched exactly).</summary>
        static readonly string[] supported = { "zh_TW", "zh_HK", "zh_CN", "en", "th", "pt", "es", "ru", "ar", "iw", "pl", "hi", "ja", "it", "ko", "ms", "tr" };

        /// <summary>The SDK's process-wide in-memory string map (not Android's system properties).</summary>
        static readonly ConcurrentDictionary<string, string> memory = new ConcurrentDictionary<string, string>();

        internal static object Static(string id, object[] a)
        {
            switch (id) {
            case "getApplicationLanguage.()Ljava/lang/String;":
                memory.TryGetValue(LanguageKey, out var current);
                return string.IsNullOrEmpty(current) || current == LanguageDefault ? SystemLanguage() : current;
            case "getCurrentCountryCode.()Ljava/lang/String;":
                return Locale.Default.Country.Trim();
            case "isLanguageSupported.(Ljava/lang/String;)Z":
                var s = (string) a[0];
                return !string.IsNullOrEmpty(s) && (s == "id" || s == "vi" || Array.Exists(supported, l => l.Equals(s, StringComparison.OrdinalIgnoreCase)));
            case "loadApplicationLanguage.(Landroid/content/SharedPreferences;Landroid/content/Context;)Ljava/lang/String;":
                var saved = ((ISharedPreferences) a[0]).GetString(LanguageKey, null);
                var language = string.IsNullOrEmpty(saved) || saved == LanguageDefault ? SystemLanguage() : saved;
                memory[LanguageKey] = language;
                return language;
            case "loadApplicationLanguageSettings.(Landroid/content/SharedPreferences;Landroid/content/Context;)Ljava/lang/String;":
                var setting = ((ISharedPreferences) a[0]).GetString(LanguageKey, null);
                return string.IsNullOrEmpty(setting) ? LanguageDefault : setting;
            case "saveApplicationLanguage.(Landroid/content/SharedPreferences;Landroid/content/Context;Ljava/lang/String;)V":
                // The SDK logs a warning on success and an error otherwise; this stand-in has no log.
                if (((ISharedPreferences) a[0]).Edit().PutString(LanguageKey, (string) a[2]).Commit())
                    memory[LanguageKey] = (string) a[2];
                return null;
            case "transLanguageToLocale.(Ljava/lang/String;)Ljava/util/Locale;":
                return ToLocale((string) a[0]);
            case "updateApplicationResourceLocale.(Landroid/content/Context;Ljava/util/Locale;)V":
                UpdateLocale((Context) a[0], (Locale) a[1]);
                return null;
            default: throw NoSuchMethod.Error(id);
            }
        }

        /// <summary>The default locale as one of the SDK's languages; "en" when it has none.</summary>
        static string SystemLanguage()
        {
            string lang = Locale.Default.Language.Trim(), full = lang + "_" + Locale.Default.Country.Trim();
            if (lang == "en")
                return "en";
            if (full == "zh_TW" || full == "zh_HK")
                return "zh_TW";
            if (full == "zh_CN")
                return "zh_CN";
            return Array.IndexOf(languages, lang) >= 0 ? lang : "en";
        }

        static Locale ToLocale(string language)
        {
            if (language.Equals("zh_TW") || language == "zh_HK")
                return Locale.Taiwan;
            if (language == "en")
                return Locale.English;
            if (language == "zh_CN")
                return Locale.China;
            if (Array.Exists(languages, l => l.Equals(language, StringComparison.OrdinalIgnoreCase)))
                return new Locale(language);
            // The SDK logs an error for an unknown language.
            return Locale.English;
        }

        /// <summary>Applies the locale to the context's resources and the system's, unless they have it.</summary>
        static void UpdateLocale(Context context, Locale locale)
        {
            var resources = context.Resources;
            var config = resources.Configuration;
            if (locale.Equals(config.Locale))
                return;
            config.Locale = locale;
            resources.UpdateConfiguration(config, resources.DisplayMetrics);
            Resources.System.UpdateConfiguration(config, resources.DisplayMetrics);
        }
    }
}
