/*
 * Provides Android file operations for the shared code: writing a stream to external storage and
 * opening it in another app, writing a stream and returning its path, and letting the user pick a
 * document whose text is returned. Writes go to the root of external storage and replace any file
 * of the same name. File picking relies on MainActivity raising ActivityResult; a private listener
 * starts the picker and completes a task when the matching result arrives.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Android.Webkit;
using Android.Widget;
using QuareLix.Droid;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using Plugin.CurrentActivity;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System;
using System.IO;
using System.Threading.Tasks;
using Java.IO;
using Android.Net;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.StorageManager))]
namespace QuareLix.Droid.Impl
{
    public class StorageManager : IStorageManager
    {
        /// <summary>
        /// Returns true only when the file was written and the viewer activity was started;
        /// permission refusal, or any exception, which is logged, gives false.
        /// </summary>
        public async Task<bool> OpenFileStreamAsync(Stream stream, string fileName)
        {
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);

            if (status != PermissionStatus.Granted)
            {
                var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Storage);
                // The request result replaces the earlier status, so only the answer to this
                // request decides.
                status = results[Permission.Storage];
            }

            if (status != PermissionStatus.Granted)
                return false;

            bool result = false;

            try
            {
                string pathToNewFolder = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
                string fullPath = System.IO.Path.Combine(pathToNewFolder, fileName);
                Java.IO.File file = new Java.IO.File(fullPath);

                // Deleting first and then opening with FileMode.Create means the new content fully
                // replaces an older file.
                if (file.Exists())
                    file.Delete();

                using (var fileStream = System.IO.File.Open(fullPath, FileMode.Create))
                {
                    await stream.CopyToAsync(fileStream);
                }

                
                // The MIME type comes from the file name's extension, e.g. "invoice.pdf" gives
                // "pdf" and then "application/pdf"; an unknown extension leaves the type null.
                var extension = MimeTypeMap.GetFileExtensionFromUrl(fullPath);
                var mimeType = MimeTypeMap.Singleton.GetMimeTypeFromExtension(extension);
                Java.IO.File f = new Java.IO.File(fullPath);

                Android.Net.Uri uri = null;
                // From API 24 a content URI from the app's FileProvider authority, the package
                // name plus ".fileprovider", is used; older versions use a plain file URI.
                if ((int)Build.VERSION.SdkInt >= 24)
                {
                    uri = FileProvider.GetUriForFile(Application.Context, Application.Context.PackageName + ".fileprovider", f);
                }
                else
                {
                    uri = Android.Net.Uri.FromFile(f);
                }

                Intent intent = new Intent(Intent.ActionView);
                intent.SetDataAndType(uri, mimeType);
                intent.SetFlags(ActivityFlags.NoHistory);
                intent.SetFlags(ActivityFlags.NewTask);
                intent.SetFlags(ActivityFlags.GrantReadUriPermission);

                CrossCurrentActivity.Current.Activity.StartActivity(intent);

                result = true;
            }
            catch(Exception e)
            {
                Log.e(this, "Exception when saving stream", e);
            }
            finally
            {
                // The caller's stream is closed here whether writing succeeded or not.
                stream.Close();
            }

            return result;
        }

        public Task<string> ChooseFile()
        {
            // The listener starts the picker in its constructor; the returned task completes from
            // OnActivityResult.
            var listener = new FileChooserResultListener();
            return listener.Task;
        }


        private class FileChooserResultListener
        {
            public Task<string> Task { get { return _complete.Task; } }

            private const int REQUEST_CODE = 123;
            private readonly TaskCompletionSource<string> _complete = new TaskCompletionSource<string>();

            public FileChooserResultListener()
            {
                // If the current activity is not a MainActivity, nothing is subscribed or started
                // and the task never completes.
                var activity = CrossCurrentActivity.Current.Activity as MainActivity;

                if (activity == null)
                    return;

                activity.ActivityResult += OnActivityResult;

                Intent intent = new Intent();

                if ((int)Build.VERSION.SdkInt >= 19)
                {
                    /*
                     * ACTION_OPEN_DOCUMENT is the intent to choose a file via the system's file
                     * browser.
                     */
                    intent.SetAction(Intent.ActionOpenDocument);
                    intent.SetType("*/*");
                }
                else
                {
                    intent.SetAction(Intent.ActionGetContent);
                    intent.SetType("file/*");
                }

                intent.AddCategory(Intent.CategoryOpenable);

                try
                {
                    // If no app can handle the chooser, the exception is swallowed and the task
                    // stays pending.
                    activity.StartActivityForResult(
                        Intent.CreateChooser(intent, "Wybór pliku"),
                        REQUEST_CODE);
                }
                catch (ActivityNotFoundException)
                {
                }
            }

            private void OnActivityResult(int requestCode, Result resultCode, Intent data)
            {
                // Results for other request codes are ignored, and the handler stays subscribed.
                if (requestCode != REQUEST_CODE) return;

                var activity = CrossCurrentActivity.Current.Activity as MainActivity;

                if (activity == null)
                    return;

                // Unsubscribing at the first matching result keeps this listener from handling
                // later picks.
                activity.ActivityResult -= OnActivityResult;

                // Cancellation or missing data completes the task with null rather than an
                // exception.
                if (resultCode == Result.Canceled || data == null)
                {
                    _complete.TrySetResult(null);
                }
                else
                {
                    Android.Net.Uri uri = data.Data;

                    try
                    {
                    // The picked content is read as text; a failure to open or read completes the
                    // task with that exception.
                    using (var reader = new BufferedReader(new InputStreamReader(activity.ContentResolver.OpenInputStream(uri))))
                    {
                        var stringBuilder = new System.Text.StringBuilder();
                        string line;

                        // ReadLine drops the line breaks, so each line is given one back.
                        while ((line = reader.ReadLine()) != null)
                        {
                            stringBuilder.AppendLine(line);
                        }

                        _complete.TrySetResult(stringBuilder.ToString());
                    }
                    }
                    catch (Exception e)
                    {
                        _complete.TrySetException(e);
                    }
                }
            }
        }

        public async Task<string> SaveFileStreamAsync(Stream stream, string fileName)
        {
            // When no permission manager is registered, the check is skipped and writing goes
            // ahead.
            var permissions = Xamarin.Forms.DependencyService.Get<IPermissionManager>();

            if (permissions != null && !await permissions.HasPermission(Permission.Storage))
            {
                if (!await permissions.RequestPermissions(new[] { Permission.Storage }))
                {
                    // Refusal is reported by throwing TypeAccessException, where
                    // OpenFileStreamAsync returns false instead.
                    throw new TypeAccessException();
                }
            }

            string pathToNewFolder = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
            string fullPath = System.IO.Path.Combine(pathToNewFolder, fileName);
            Java.IO.File file = new Java.IO.File(fullPath);

            if (file.Exists())
                file.Delete();

            using (var fileStream = System.IO.File.Open(fullPath, FileMode.Create))
            {
                await stream.CopyToAsync(fileStream);
            }

            // The caller's stream is not closed here, unlike in OpenFileStreamAsync.
            return fullPath;
        }
    }
}
