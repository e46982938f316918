// Stand-in for the WeChat app's content provider com.tencent.mm.sdk.plugin.provider/sharedpref (a host app, not to be had).
using System.Collections.Generic;

namespace TencentSdk
{
    /// <summary>A process-wide table of rows: key, type code, value as text.</summary>
    internal static class SharedPrefProvider
    {
        static readonly Dictionary<string, (int Type, string Value)> rows = new Dictionary<string, (int Type, string Value)>();

        /// <summary>Query "key = ?": the row's type code and value, false when there is no row.</summary>
        internal static bool Query(string key, out int type, out string value)
        {
            lock (rows) {
                var found = rows.TryGetValue(key, out var row);
                (type, value) = row;
                return found;
            }
        }

        /// <summary>Update "key = ?": writes the row.</summary>
        internal static void Update(string key, int type, string value)
        {
            lock (rows)
                rows[key] = (type, value);
        }
    }
}
