/*
 * Reads the device's contacts in two ways. In the picker flow, the user picks a phone entry and a
 * TaskCompletionSource completes once MainActivity reports the activity result. Lookups by phone
 * number query the PhoneLookup provider for a display name or a photo URI. Lookups only check the
 * Contacts permission and never request it; without it they fall back to the raw number and no
 * picture.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Provider;
using Java.Lang;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using Plugin.CurrentActivity;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.ContactManager))]
namespace QuareLix.Droid.Impl
{
    public class ContactManager : IContactManager
    {
        /// <summary>
        /// Columns read from the row the picker returns: the display name and the phone number.
        /// </summary>
        private static readonly string[] ContactNumberDbProjection =
        {
            ContactsContract.Data.InterfaceConsts.DisplayName,
            ContactsContract.CommonDataKinds.Phone.Number
        };

        /// <summary>
        /// Result of a number lookup; the name falls back to the searched number when no contact
        /// matches.
        /// </summary>
        class LookupResult
        {
            public readonly bool mSuccess;
            public readonly string mName;
            public readonly string mImg;

            public LookupResult(bool success, string name, string img)
            {
                mSuccess = success;
                mName = name;
                mImg = img;
            }
        }

        /// <summary>
        /// The task completes when the user returns from the picker, with null if they cancel or
        /// the row can't be read.
        /// </summary>
        public Task<ContactModel> GetContact(bool isPrepaid)
        {
            var contactPickerResult = new ContactPickerResultListener();
            return contactPickerResult.Task;
        }

        public async Task<ContactModel> GetContactNameByPhone(string phone)
        {
            var contentResolver = Android.App.Application.Context.ContentResolver;
            var result = await FindContactByNumber(phone, contentResolver);

            // The display name is the phone number itself when no contact was found or permission
            // is missing.
            return new ContactModel { DisplayName = result.mName, Number = phone };
        }

        public async Task<ImageSource> GetContactPictureByPhone(string phone, bool bigPhoto = false)
        {
            var contentResolver = Android.App.Application.Context.ContentResolver;
            var result = await FindContactByNumber(phone, contentResolver, bigPhoto);
            if (result.mImg != null)
            {
                try
                {
                    // The bytes are read while the provider stream is open. The ImageSource
                    // factory then builds a fresh MemoryStream on each call, so the image can be
                    // loaded more than once after this stream is disposed.
                    using (var stream = Android.App.Application.Context.ContentResolver.OpenInputStream(Android.Net.Uri.Parse(result.mImg)))
                    if(stream != null)
                    {
                        byte[] bytes = ReadFully(stream);
        
                        return ImageSource.FromStream(() => new System.IO.MemoryStream(bytes));
                    }

                }catch(System.Exception e)
                {
                    Log.d(null, e.Message);
                }
            }

            // Null means no photo: no match, no photo URI, or a failed read.
            return null;
        }

        /// <summary>
        /// Copies a stream into a byte array in 16 KB chunks until Read returns 0. For example,
        /// 40,000 bytes are read as 16,384, then 16,384, then 7,232.
        /// </summary>
        public static byte[] ReadFully(System.IO.Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        async Task<LookupResult> FindContactByNumber(string phoneNumber, ContentResolver contentResolver, bool bigPhoto = false)
        {
            await Task.FromResult(false);
            ICursor contactCursor = null;

            try
            {
                var permission = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Contacts);

                var hasPermission = permission == PermissionStatus.Granted;

                // Only checks the permission and never requests it; without it, the number itself
                // is returned as the name.
                if (!hasPermission) return new LookupResult(false, phoneNumber, null);

                Log.d(this, "ContactBookReader: I will look for " + phoneNumber);

                var name = phoneNumber;
                string img = null;

                // The number is URI-encoded before it is appended to the PhoneLookup filter URI,
                // so characters such as + or spaces survive in the path.
                var uri = Android.Net.Uri.WithAppendedPath(ContactsContract.PhoneLookup.ContentFilterUri, Android.Net.Uri.Encode(phoneNumber));

                Log.d(this, $"ContactBookReader URI= {uri}");

                // Sorting by times_contacted descending makes the first row, the only one read,
                // the most contacted match.
                contactCursor = contentResolver.Query(uri, null, null, null, "times_contacted DESC");

                if (contactCursor == null)
                {
                    Log.e(this, "contactCursor is null", null);
                    return new LookupResult(false, name, null);
                }
                var nameIdx = contactCursor.GetColumnIndex(ContactsContract.Contacts.InterfaceConsts.DisplayName);

                // bigPhoto selects the full-size photo URI column; otherwise the thumbnail column
                // is used.
                var imgIdx = bigPhoto ? contactCursor.GetColumnIndex(ContactsContract.ContactsColumns.PhotoUri) : contactCursor.GetColumnIndex(ContactsContract.Contacts.InterfaceConsts.PhotoThumbnailUri);

                var found = false;

                if (contactCursor.MoveToFirst())
                {
                    name = contactCursor.GetString(nameIdx);
                    img = contactCursor.GetString(imgIdx);
                    Log.d(null, contactCursor.GetString(imgIdx));
                    found = true;
                }

                contactCursor.Close();

                return new LookupResult(found, name, img);
            }
            catch (RuntimeException)
            {
                // A Java runtime failure during the query is treated as not found, and the cursor
                // is closed if it was opened.
                Log.d(this, "Could not map number");

                if (contactCursor != null && !contactCursor.IsClosed)
                {
                    contactCursor.Close();
                }

                return new LookupResult(false, phoneNumber, null);
            }
        }

        class ContactPickerResultListener
        {
            /// <summary>
            /// OnActivityResult matches results by this code, so results for other requests are
            /// ignored.
            /// </summary>
            private const int RequestCode = 123;

            private readonly TaskCompletionSource<ContactModel> mComplete =
                new TaskCompletionSource<ContactModel>();

            public Task<ContactModel> Task
            {
                get { return mComplete.Task; }
            }

            /// <summary>
            /// Subscribes to MainActivity's result event before starting the picker so the result
            /// can't arrive unseen. If the current activity isn't MainActivity, no picker is
            /// started.
            /// </summary>
            public ContactPickerResultListener()
            {
                var activity = CrossCurrentActivity.Current.Activity as MainActivity;
                if (activity == null) return;
                activity.ActivityResult += OnActivityResult;
                var intent = new Intent(Intent.ActionPick, Android.Net.Uri.Parse("content://contacts"));
                intent.SetType(ContactsContract.CommonDataKinds.Phone.ContentType);
                activity.StartActivityForResult(intent, RequestCode);
            }

            void OnActivityResult(int requestCode, Result resultCode, Intent data)
            {
                if (requestCode != RequestCode) return;

                ContactModel value = null;
                var activity = CrossCurrentActivity.Current.Activity as MainActivity;
                if(activity == null)
                {
                    return;
                }
                // On a real result, the handler is detached before the row is read; a cancel or
                // missing data completes the task with null.
                if (resultCode != Result.Canceled && data != null)
                {
                    var uri = data.Data;
                    activity.ActivityResult -= OnActivityResult;
                    using (var cursor = activity.ContentResolver.Query(uri, ContactNumberDbProjection, null, null, null))
                    {
                        if (cursor != null && cursor.MoveToFirst())
                        {
                            var phoneNoIdx = cursor.GetColumnIndex(ContactsContract.CommonDataKinds.Phone.Number);

                            var displayNameIdx = cursor.GetColumnIndex(ContactsContract.Data.InterfaceConsts.DisplayName);

                            var phoneNumber = cursor.GetString(phoneNoIdx);

                            var displayName = cursor.GetString(displayNameIdx);
                            Log.d(this, "Resolved contact as " + displayName + " -> " + phoneNumber);
                            value = new ContactModel { Number = phoneNumber, DisplayName = displayName };
                        }
                    }
                }
                // TrySetResult keeps a second call from throwing if the task is already complete.
                mComplete.TrySetResult(value);
            }
        }
    }
}
