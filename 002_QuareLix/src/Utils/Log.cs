/*
 * Writes debug and error messages tagged with the calling member, the caller's file and the source
 * object's type, but only in developer mode. d and e build the text and pass it to LogMsg. On
 * Android, LogMsg hands the message to the platform ICrashLogManager; elsewhere it composes a line
 * with the level, time and exception details.
 */
namespace QuareLix.Utils
{
    using System;
    using System.Runtime.CompilerServices;

    using QuareLix.Utils.Interfaces;

    using Xamarin.Forms;

    public class Log
    {
        /// <summary>
        /// The compiler fills lMethodName and lMethodFile from the call site unless the caller
        /// passes them explicitly.
        /// </summary>
        public static void d(object o,
            string msg,
            [CallerMemberName] string lMethodName = "unknow method name",
            [CallerFilePath] string lMethodFile = "unknow method file")
        {
            LogMsg(LogLevel.DEBUG, o, "<" + lMethodName + ">;\n" + lMethodFile + ";\n" + msg); 
        }

        public static void e(object o,
            string msg,
            Exception ex = null,
            [CallerMemberName] string lMethodName = "unknow method name",
            [CallerFilePath] string lMethodFile = "unknow method file")
        {
            LogMsg(LogLevel.ERROR, o, "<" + lMethodName + ">;\n" + lMethodFile + ";\n" + msg, ex);
        }

        private static void LogMsg(LogLevel lvl, object source, string message, Exception ex = null)
        {
            // Outside developer mode nothing is formatted or sent.
            if (!GlobalSettings.DeveloperMode)
            {
                return;
            }
            // Any exception raised while logging is caught and dropped, so a log call never throws
            // to its caller.
            try
            {
                if (Device.RuntimePlatform == Device.Android)
                {
                    DependencyServiceExt.Get<ICrashLogManager>().LogMsg(lvl, ObjTag(source), message, ex);
                }
                else
                {
                    var txt = $"[{lvl}] ({DateTime.Now}) {ObjTag(source)}: {message}";
                    if (ex != null)
                    {
                        // The exception message, stack trace and inner exception message each go
                        // on their own line.
                        txt +=
                            $"{Environment.NewLine}{ex.Message}{Environment.NewLine}{ex.StackTrace}";
                        if (ex.InnerException != null)
                        {
                            txt += $"{Environment.NewLine}{ex.InnerException.Message}";
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private static string ObjTag(object o)
        {
            string str = null;
            if (o != null)
            {
                // Returns the full type name of the source, or "null" when no object is given.
                str = o.GetType().ToString();
            }
            else
            {
                str = "null";
            }
            return str;
        }
    }
}
