// Stand-in for the Java.IO / Java.Util / Java.Security types of Mono.Android that the Android head
// (003) uses. Files, streams, calendars and random bytes do their work with .NET.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Java.IO
{
    public partial class File : Java.Lang.Object
    {
        readonly string _path;

        public File(string pathname) { _path = pathname; }
        public File(File parent, string child) { _path = System.IO.Path.Combine(parent._path, child); }

        public string Path => _path;
        /// <summary>
        /// GetFullPath resolves "." and "..", which Java's getAbsolutePath keeps as they are.
        /// </summary>
        public string AbsolutePath => System.IO.Path.GetFullPath(_path);
        public bool IsDirectory => Directory.Exists(_path);

        public bool Exists() => System.IO.File.Exists(_path) || Directory.Exists(_path);
        public long Length() => System.IO.File.Exists(_path) ? new FileInfo(_path).Length : 0;
        public File[] ListFiles() => IsDirectory ? Directory.EnumerateFileSystemEntries(_path).Select(p => new File(p)).ToArray() : null;

        // As in Java, a folder is deleted only when it is empty.
        public bool Delete()
        {
            try
            {
                if (System.IO.File.Exists(_path)) { System.IO.File.Delete(_path); return true; }
                if (Directory.Exists(_path) && !Directory.EnumerateFileSystemEntries(_path).Any()) { Directory.Delete(_path); return true; }
            }
            catch (System.IO.IOException) { }
            catch (UnauthorizedAccessException) { }
            return false;
        }
    }

    public partial class FileInputStream : Java.Lang.Object
    {
        readonly FileStream _stream;

        public FileInputStream(File file) { _stream = System.IO.File.OpenRead(file.Path); }

        // -1 at the end of the file, as in Java.
        public int Read(byte[] b, int off, int len)
        {
            var n = _stream.Read(b, off, len);
            return n == 0 && len > 0 ? -1 : n;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _stream.Dispose();
            base.Dispose(disposing);
        }
    }

    public partial class ByteArrayOutputStream : Java.Lang.Object
    {
        readonly MemoryStream _buffer;

        public ByteArrayOutputStream(int size) { _buffer = new MemoryStream(size); }

        public void Write(byte[] b, int off, int len) => _buffer.Write(b, off, len);
        public void Flush() { }
        public byte[] ToByteArray() => _buffer.ToArray();
    }

    public partial class InputStreamReader : Java.Lang.Object
    {
        internal readonly StreamReader Reader;

        public InputStreamReader(Stream stream) { Reader = new StreamReader(stream); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Reader.Dispose();
            base.Dispose(disposing);
        }
    }

    public partial class BufferedReader : Java.Lang.Object
    {
        readonly InputStreamReader _in;

        public BufferedReader(InputStreamReader reader) { _in = reader; }

        public string ReadLine() => _in.Reader.ReadLine();

        protected override void Dispose(bool disposing)
        {
            if (disposing) _in.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace Java.Util
{
    public partial class TimeZone : Java.Lang.Object
    {
        internal TimeZoneInfo Info { get; private set; }

        public static TimeZone Default => new TimeZone { Info = TimeZoneInfo.Local };
    }

    public enum CalendarField { Year = 1, Month = 2, Date = 5, HourOfDay = 11, Minute = 12 }

    /// <summary>A lenient calendar: out-of-range fields roll over into the next unit, as in Java.</summary>
    public partial class Calendar : Java.Lang.Object
    {
        TimeZoneInfo _zone;
        int _year, _month, _date, _hour, _minute, _second, _millis;

        public static Calendar GetInstance(TimeZone zone)
        {
            var now = TimeZoneInfo.ConvertTime(DateTimeOffset.UtcNow, zone.Info);
            return new Calendar
            {
                _zone = zone.Info, _year = now.Year, _month = now.Month - 1, _date = now.Day,
                _hour = now.Hour, _minute = now.Minute, _second = now.Second, _millis = now.Millisecond,
            };
        }

        /// <summary>
        /// Fields outside CalendarField are ignored here, and seconds and milliseconds keep their
        /// GetInstance values.
        /// </summary>
        public void Set(CalendarField field, int value)
        {
            switch (field)
            {
                case CalendarField.Year: _year = value; break;
                case CalendarField.Month: _month = value; break;
                case CalendarField.Date: _date = value; break;
                case CalendarField.HourOfDay: _hour = value; break;
                case CalendarField.Minute: _minute = value; break;
            }
        }

        public long TimeInMillis
        {
            get
            {
                var local = new DateTime(_year, 1, 1, 0, 0, 0, DateTimeKind.Unspecified)
                    .AddMonths(_month).AddDays(_date - 1).AddHours(_hour).AddMinutes(_minute).AddSeconds(_second).AddMilliseconds(_millis);
                return new DateTimeOffset(local, _zone.GetUtcOffset(local)).ToUnixTimeMilliseconds();
            }
        }
    }

    public static partial class Arrays
    {
        /// <summary>
        /// When from is greater than to, the negative array size throws OverflowException here,
        /// where Java throws IllegalArgumentException.
        /// </summary>
        public static byte[] CopyOfRange(byte[] original, int from, int to)
        {
            var copy = new byte[to - from];
            Array.Copy(original, from, copy, 0, Math.Min(to, original.Length) - from);
            return copy;
        }
    }
}

namespace Java.Util.Concurrent.Atomic
{
    public partial class AtomicBoolean : Java.Lang.Object
    {
        int _value;

        public AtomicBoolean(bool initialValue) { _value = initialValue ? 1 : 0; }

        public bool Get() => System.Threading.Volatile.Read(ref _value) != 0;
        public void Set(bool newValue) => System.Threading.Volatile.Write(ref _value, newValue ? 1 : 0);
    }
}

namespace Java.Security
{
    public partial class SecureRandom : Java.Lang.Object
    {
        public void NextBytes(byte[] bytes) => RandomNumberGenerator.Fill(bytes);
    }

    public partial interface IKey
    {
        byte[] GetEncoded();
    }

    public partial class GeneralSecurityException : Java.Lang.Exception
    {
        public GeneralSecurityException(string message) : base(message) { }
    }

    public partial class NoSuchAlgorithmException : GeneralSecurityException
    {
        public NoSuchAlgorithmException(string message) : base(message) { }
    }

    public partial class InvalidKeyException : GeneralSecurityException
    {
        public InvalidKeyException(string message) : base(message) { }
    }
}

namespace Java.Security.Spec
{
    public partial interface IKeySpec { }

    public partial interface IAlgorithmParameterSpec { }
}
