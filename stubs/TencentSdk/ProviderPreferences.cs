// Stand-in for the Java side of the SDK's provider-backed SharedPreferences (the SDK jar), per tencent-sdk-behaviour.md.
using System;
using System.Collections.Generic;
using Android.Content;

namespace TencentSdk
{
    /// <summary>Not a file: reads query, and commits update, the WeChat app's provider (SharedPrefProvider).</summary>
    internal sealed class ProviderPreferences : Java.Lang.Object, ISharedPreferences
    {
        const int TypeString = 3;

        Editor editor;

        /// <summary>The row's value; the default when the key is missing, of another type, or the query fails.</summary>
        public string GetString(string key, string defValue)
        {
            try {
                return SharedPrefProvider.Query(key, out var type, out var value) && type == TypeString ? value : defValue;
            } catch (Exception) {
                return defValue;
            }
        }

        /// <summary>One editor per preferences object.</summary>
        public ISharedPreferencesEditor Edit() => editor ?? (editor = new Editor());

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly Dictionary<string, string> puts = new Dictionary<string, string>();

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                lock (puts)
                    puts[key] = value;
                return this;
            }

            /// <summary>An update (never an insert) of each put key's row; always true.</summary>
            public bool Commit()
            {
                lock (puts) {
                    foreach (var put in puts)
                        SharedPrefProvider.Update(put.Key, TypeString, put.Value);
                    puts.Clear();
                }
                return true;
            }
        }
    }
}
