/*
 * Android side of the crash and log service, registered with the Xamarin.Forms DependencyService.
 * Log calls are formatted and passed to PL.Almeria.Log.Log. Storing and uploading logs is left to
 * LogOperations, which holds the log lines. Before a file write, storage permission is requested
 * through a new PlatformUtil. The save methods swallow every exception, so logging cannot crash
 * the caller. The crash-log and stack-trace getters return empty strings.
 */
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using System;
using System.Threading.Tasks;
using Android.Net;
using Android.OS;
using System.Text;
using System.IO;
using PCLStorage;
using Plugin.Permissions.Abstractions;
using PL.Almeria.Log;
using System.Collections.Generic;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.CrashLogManager))]
namespace QuareLix.Droid.Impl
{
    public class CrashLogManager : ICrashLogManager
    {
        /// <summary>
        /// File name that DeletedOldLogs looks for in the Resources special folder.
        /// </summary>
        private const string LOG_FILE_NAME = "Logs.log";

        public Task<string> GetDevice()
        {
            var deviceName = "Unknown device";
            // If Build.Model is null the placeholder stays. Otherwise manufacturer and model are
            // joined with a space, e.g. "Acme" and "X1" give "Acme X1".
            if (Build.Model != null)
            {
                deviceName = Build.Manufacturer + " " + Build.Model;
            }
            return Task.FromResult(deviceName);
        }

        public Task<string> GetPlatformVersion()
        {
            // Build.VERSION.Sdk is the API level as a string, e.g. "28"; the placeholder covers a
            // null value.
            if (Build.VERSION.Sdk != null)
            {
                return Task.FromResult(Build.VERSION.Sdk);
            }
            else
            {
                return Task.FromResult("Unknown version");
            }
        }

        public Task<string> GetSavedCrashLog()
        {
            return Task.FromResult(string.Empty);
        }

        public Task LogMsg(LogLevel lvl, string o, string msg, Exception ex = null)
        {
            // With an exception, the text holds the type name and message, then the stack trace,
            // then the inner exception's message (an empty line if there is none), then msg, each
            // on its own line. Without an exception, msg is written as is.
            string messageTowrite = (ex != null) ? $"{ex.GetType()}: {ex.Message}{System.Environment.NewLine}{ex.StackTrace}{System.Environment.NewLine}{ex.InnerException?.Message}{System.Environment.NewLine}{msg}" : msg;
            // Only DEBUG and ERROR reach the log; any other level is dropped silently.
            switch (lvl)
            {
                case LogLevel.DEBUG:
                    PL.Almeria.Log.Log.D(o, messageTowrite);
                    break;
                case LogLevel.ERROR:
                    PL.Almeria.Log.Log.E(o, messageTowrite);
                    break;
            }
            return Task.CompletedTask;
        }

        public async Task SaveCrashLog(Exception exception)
        {
            // Only the exception's message is logged, tagged with its Source. The exception object
            // is not passed, so no stack trace is written.
            await this.LogMsg(LogLevel.ERROR, exception.Source, exception.Message);
        }

        private Task DeletedOldLogs()
        {
            try
            {
                string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Resources);
                string full_file_path = System.IO.Path.Combine(folder, LOG_FILE_NAME);
                // The file is deleted only if it exists, and any failure during lookup or deletion
                // is ignored.
                if (System.IO.File.Exists(full_file_path))
                {
                    System.IO.File.Delete(full_file_path);
                }
            }
            catch (Exception)
            {
                // ignored
            }
            return Task.CompletedTask;
        }

        public Task<string> GetLogFromFile()
        {
            IList<string> logs = LogOperations.Logs;
            // A null or empty list gives "". Otherwise the lines are appended back to back with no
            // separator, so any line breaks must already be in the stored entries.
            if (logs == null || logs.Count == 0)
            {
                return Task.FromResult(string.Empty);
            }
            StringBuilder logfilesb = new StringBuilder();

            foreach (String log in logs)
            {
                logfilesb.Append(log);
            }

            return Task.FromResult(logfilesb.ToString());
        }

        public async Task SaveLogTofile(string logType, string log)
        {
            try
            {
                var permissionManager = new PlatformUtil();
                // Prompts the user if storage permission is not yet granted; a refusal skips the
                // write silently.
                var isPermission = await permissionManager.CheckAndRequestPermission(Permission.Storage);  
                if (isPermission)                  
                    LogOperations.SaveToFile(LogType.Normal);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        public Task<string> GetStackTrace()
        {
            return Task.FromResult(string.Empty);
        }

        public async Task SaveStackTrace(string stackTrace)
        {
            await LogMsg(LogLevel.ERROR, "stackTrace", stackTrace);
        }

        public async Task SaveCrashJSONToInternalStorage(string crashJson)
        {
            try
            {
                // The JSON goes to the log before the permission check, so it is logged even when
                // the file write is skipped.
                await LogMsg(LogLevel.ERROR, "crashJson", crashJson);
                var permissionManager = new PlatformUtil();
                var isPermission = await permissionManager.CheckAndRequestPermission(Permission.Storage); 
                if (isPermission) 
                    LogOperations.SaveToFile(LogType.Crash);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        public void SendLogToServer()
        {
            LogOperations.SendToServer(LogType.Normal);
        }
    }
}
