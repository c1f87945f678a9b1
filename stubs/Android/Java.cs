// Stand-in for Mono.Android's Java.* bindings (Java.Lang, Java.IO, Java.Util, Java.Security, Java.Text): only what the app calls.
using System;
using System.Globalization;
using System.Linq;

namespace Java.Lang
{
    /// <summary>Base of every Java-side object. No public instance properties: models derive from it
    /// and are serialized by reflection. Boxes int, bool and string implicitly and unboxes explicitly.</summary>
    public class Object : IDisposable
    {
        internal object boxed;
        public Object() { }
        internal static Object Box(object value) => value == null ? null : value as Object ?? new Object { boxed = value };

        /// <summary>
        /// Does nothing here; in Mono.Android, Dispose releases the JNI handle of the Java peer.
        /// </summary>
        public void Dispose() { }
        public override string ToString() =>
            boxed is bool b ? (b ? "true" : "false") : boxed != null ? Convert.ToString(boxed, CultureInfo.InvariantCulture) : base.ToString();
        public override bool Equals(object obj) => boxed != null && obj is Object o ? Equals(boxed, o.boxed) : base.Equals(obj);
        public override int GetHashCode() => boxed?.GetHashCode() ?? base.GetHashCode();

        public static implicit operator Object(int value) => new Object { boxed = value };
        public static implicit operator Object(bool value) => new Object { boxed = value };
        public static implicit operator Object(string value) => value == null ? null : new Object { boxed = value };
        public static explicit operator int(Object value) => Convert.ToInt32(Unwrap(value));
        public static explicit operator bool(Object value) => (bool)Unwrap(value);
        public static explicit operator string(Object value) => value == null ? null : value.boxed as string ?? value.ToString();
        static object Unwrap(Object value) =>
            value?.boxed ?? throw new InvalidCastException("Java.Lang.Object holds no primitive value: " + value);
    }

    public sealed class Integer : Object
    {
        public Integer(int value) { boxed = value; }
        public int IntValue() => (int)boxed;
    }

    public class Exception : System.Exception
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class NullPointerException : Exception
    {
        public NullPointerException() { }
        public NullPointerException(string message) : base(message) { }
    }

    public static class JavaSystem
    {
        /// <summary>
        /// Adds Phone.ClockAhead to the host clock, unlike Android, whose currentTimeMillis reads
        /// the device clock directly.
        /// </summary>
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + Android.Host.Phone.ClockAhead;
    }
}

namespace Java.IO
{
    /// <summary>Marker interface for objects that travel as Serializable extras.</summary>
    public interface ISerializable { }

    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }

    public class File : Java.Lang.Object
    {
        readonly string path;
        public File(string path)
        {
            if (path == null) throw new Java.Lang.NullPointerException();
            this.path = path.Length > 1 ? path.TrimEnd('/') : path;
        }
        /// <summary>
        /// GetFullPath also resolves "." and ".." segments, unlike Java's getAbsolutePath, which
        /// keeps them.
        /// </summary>
        public string AbsolutePath => System.IO.Path.GetFullPath(path);
        public bool Exists() => System.IO.File.Exists(path) || System.IO.Directory.Exists(path);
        public bool Mkdirs()
        {
            if (Exists()) return false;
            System.IO.Directory.CreateDirectory(path);
            return true;
        }
        public override string ToString() => path;
    }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        /// <summary>
        /// The default here is fixed to "vi" and restored by Reset, unlike Java, which takes it
        /// from the device settings.
        /// </summary>
        static Locale current = new Locale("vi");
        readonly string language;
        public Locale(string language)
        {
            if (language == null) throw new Java.Lang.NullPointerException();
            this.language = language.ToLowerInvariant();
        }
        public string Language => language;
        public static Locale Default
        {
            get => current;
            set => current = value ?? throw new Java.Lang.NullPointerException("Can't set default locale to NULL");
        }
        internal static void Reset() => current = new Locale("vi");
        public override string ToString() => language;
    }

    public class TimeZone : Java.Lang.Object
    {
        internal readonly TimeZoneInfo Info;
        TimeZone(TimeZoneInfo info) { Info = info; }
        public static TimeZone Default => new TimeZone(TimeZoneInfo.Local);
        public override string ToString() => Info.Id;
    }

    public class Date : Java.Lang.Object { }

    public enum CalendarField
    {
        Year = 1, Month = 2, DayOfMonth = 5, DayOfWeek = 7,
        Hour = 10, HourOfDay = 11, Minute = 12, Second = 13, Millisecond = 14,
    }

    /// <summary>A Gregorian calendar in a time zone. Fields follow Java: Month is 0-based, DayOfWeek is
    /// Sunday = 1 .. Saturday = 7, and setting DayOfWeek moves within the current week (weeks start on
    /// Monday, as for the phone's Vietnamese locale; Sunday for English).</summary>
    public class Calendar : Java.Lang.Object
    {
        readonly TimeZoneInfo zone;
        DateTime local; // wall-clock time in zone

        Calendar(TimeZoneInfo zone)
        {
            this.zone = zone;
            local = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow.AddMilliseconds(Android.Host.Phone.ClockAhead), zone);
        }
        public static Calendar GetInstance() => new Calendar(TimeZoneInfo.Local);
        public static Calendar GetInstance(TimeZone zone) => new Calendar(zone?.Info ?? TimeZoneInfo.Local);

        public long TimeInMillis
        {
            get => new DateTimeOffset(DateTime.SpecifyKind(local, DateTimeKind.Unspecified), zone.GetUtcOffset(local)).ToUnixTimeMilliseconds();
            set => local = TimeZoneInfo.ConvertTimeFromUtc(DateTimeOffset.FromUnixTimeMilliseconds(value).UtcDateTime, zone);
        }

        public int Get(CalendarField field) => field switch
        {
            CalendarField.Year => local.Year,
            CalendarField.Month => local.Month - 1,
            CalendarField.DayOfMonth => local.Day,
            CalendarField.DayOfWeek => (int)local.DayOfWeek + 1,
            CalendarField.Hour => local.Hour % 12,
            CalendarField.HourOfDay => local.Hour,
            CalendarField.Minute => local.Minute,
            CalendarField.Second => local.Second,
            CalendarField.Millisecond => local.Millisecond,
            _ => throw new ArgumentException("field " + field),
        };

        public void Set(CalendarField field, int value)
        {
            // Lenient like Java: out-of-range values roll into the neighbouring units.
            int delta = value - Get(field);
            if (field == CalendarField.DayOfWeek)
            {
                int first = Locale.Default.Language == "en" ? 1 : 2;
                delta = ((value - first + 7) % 7) - ((Get(field) - first + 7) % 7);
            }
            Add(field, delta);
        }

        public void Add(CalendarField field, int amount)
        {
            local = field switch
            {
                CalendarField.Year => local.AddYears(amount),
                CalendarField.Month => local.AddMonths(amount),
                CalendarField.DayOfMonth or CalendarField.DayOfWeek => local.AddDays(amount),
                CalendarField.Hour or CalendarField.HourOfDay => local.AddHours(amount),
                CalendarField.Minute => local.AddMinutes(amount),
                CalendarField.Second => local.AddSeconds(amount),
                CalendarField.Millisecond => local.AddMilliseconds(amount),
                _ => throw new ArgumentException("field " + field),
            };
        }

        public override string ToString() => local.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
    }
}

namespace Java.Security
{
    public class GeneralSecurityException : Java.Lang.Exception
    {
        public GeneralSecurityException(string message) : base(message) { }
    }

    public class NoSuchAlgorithmException : GeneralSecurityException
    {
        public NoSuchAlgorithmException(string message) : base(message) { }
    }

    public class MessageDigest : Java.Lang.Object
    {
        readonly string algorithm;
        System.IO.MemoryStream data = new System.IO.MemoryStream();
        MessageDigest(string algorithm) { this.algorithm = algorithm; }

        public static MessageDigest GetInstance(string algorithm)
        {
            string a = algorithm?.ToUpperInvariant().Replace("-", "");
            if (a == "SHA") a = "SHA1";
            if (!new[] { "SHA1", "SHA256", "SHA384", "SHA512", "MD5" }.Contains(a))
                throw new NoSuchAlgorithmException(algorithm + " MessageDigest not available");
            return new MessageDigest(a);
        }
        public void Update(byte[] input) => data.Write(input, 0, input.Length);
        public byte[] Digest()
        {
            byte[] bytes = data.ToArray();
            data = new System.IO.MemoryStream();
            return algorithm switch
            {
                "SHA1" => System.Security.Cryptography.SHA1.HashData(bytes),
                "SHA256" => System.Security.Cryptography.SHA256.HashData(bytes),
                "SHA384" => System.Security.Cryptography.SHA384.HashData(bytes),
                "SHA512" => System.Security.Cryptography.SHA512.HashData(bytes),
                _ => System.Security.Cryptography.MD5.HashData(bytes),
            };
        }
    }
}

namespace Java.Text { internal static class Namespace { } } // imported by the app, nothing called
