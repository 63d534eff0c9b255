// Stand-in for Mono.Android's Android.OS namespace: the build facts of the stand-in phone, bundles,
// storage folders, power, process and vibrator services.
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.OS
{
    public static partial class Build
    {
        public static string Manufacturer => "QuareLix";
        public static string Model => "Stand-in phone";

        public static partial class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
            public static string Sdk => ((int)SdkInt).ToString();
        }
    }

    public enum BuildVersionCodes { Honeycomb = 11, Kitkat = 19, Lollipop = 21, M = 23, N = 24, O = 26, P = 28, Q = 29 }

    public partial class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, string> _strings = new Dictionary<string, string>();

        public Bundle() { }

        public void PutString(string key, string value) => _strings[key] = value;
    }

    public static partial class Environment
    {
        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                var dir = Path.Combine(Android.Content.Context.Home, "sdcard");
                Directory.CreateDirectory(dir);
                return new Java.IO.File(dir);
            }
        }
    }

    public partial interface IBinder { }

    public partial class PowerManager : Java.Lang.Object
    {
        public bool IsPowerSaveMode => false;
    }

    public static partial class Process
    {
        public static int MyPid() => System.Environment.ProcessId;

        /// <summary>
        /// In this stub only the caller's own pid ends anything and any other pid is ignored;
        /// Android would try to kill that process.
        /// </summary>
        public static void KillProcess(int pid)
        {
            if (pid == MyPid()) System.Environment.Exit(0);
        }
    }

    public partial class Vibrator : Java.Lang.Object
    {
        public bool HasVibrator => true;
        public void Vibrate(long milliseconds) => Console.WriteLine($"[android] vibrate {milliseconds} ms");
    }
}
