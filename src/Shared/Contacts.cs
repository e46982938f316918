/*
 * Launches the platform's phone-number picker once BaseActivity grants contacts permission. If
 * permission is refused, ContactAction receives two nulls instead.
 */
using System;
using Android.Content;
using Android.Database;
using Android.Net;
using Android.Provider;

namespace Shared
{
    public static class Contacts
    {
        /// <summary>
        /// Shared callback for the picker outcome. Open passes (null, null) to it on refusal, so
        /// handlers must accept nulls.
        /// </summary>
        public static Action<string, string> ContactAction;
        public static void Open()
        {
            (Application.Activity as BaseActivity).SetContactsPermission(b =>
            {
                if (b)
                {
                    Intent intent = new Intent();
                    intent.SetAction("android.intent.action.PICK");
                    intent.AddCategory("android.intent.category.DEFAULT");
                    // This MIME type limits the picker to phone-number rows rather than whole
                    // contacts.
                    intent.SetType("vnd.android.cursor.dir/phone_v2");
                    // The picked result comes back to BaseActivity under this request code.
                    Application.Activity.StartActivityForResult(intent, BaseActivity.ContactsRequestCode);
                }
                else
                {
                    ContactAction?.Invoke(null,null);
                }
            });
        }
    }
}
