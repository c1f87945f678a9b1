// Stand-in for Mono.Android's Android.OS, Android.Runtime, Android.Util, Android.Text, Android.Net, Android.Media and Android.Graphics: only what the app calls.
using System;
using System.Linq;
using Android.Host;

namespace Android
{
    /// <summary>Android's own resource ids, with their real values.</summary>
    public static class Resource
    {
        public static class Id
        {
            public const int Home = 16908332;
            public const int Text1 = 16908308;
        }
        public static class Drawable
        {
            public const int IcDialogAlert = 17301543;
        }
        public static class Layout
        {
            public const int SimpleListItem1 = 17367043;
        }
    }
}

namespace Android.OS
{
    public interface IParcelable { }
    public interface IBinder { }

    public class Bundle : Java.Lang.Object { }

    public enum BuildVersionCodes { Kitkat = 19, Lollipop = 21 }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Lollipop;
        }
    }

    public static class Environment
    {
        /// <summary>The phone's shared storage: DIR/sdcard under the device's data folder.</summary>
        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                string path = System.IO.Path.Combine(Phone.DataDir, "sdcard");
                System.IO.Directory.CreateDirectory(path);
                return new Java.IO.File(path);
            }
        }
    }

    /// <summary>Posts work to the main thread's queue; the device's <c>wait</c> command runs it.</summary>
    public class Handler : Java.Lang.Object
    {
        public bool Post(Action action) { Phone.Post(action, 0); return true; }
        public bool PostDelayed(Action action, long delayMillis) { Phone.Post(action, delayMillis); return true; }
    }

    /// <summary>Execute runs OnPreExecute at once; DoInBackground and OnPostExecute run on the main thread
    /// when the code that called Execute returns to the device, before it takes the next command.</summary>
    public abstract class AsyncTask : Java.Lang.Object
    {
        protected virtual void OnPreExecute() { }
        protected abstract Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params);
        protected virtual void OnPostExecute(Java.Lang.Object result) { }

        public AsyncTask Execute(params Java.Lang.Object[] @params)
        {
            OnPreExecute();
            Phone.Background(() => OnPostExecute(DoInBackground(@params ?? new Java.Lang.Object[0])));
            return this;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>The app's Resource class calls this from its static constructors; ids are already final here.</summary>
        public static void UpdateIdValues() { }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object { }

    public static class Log
    {
        public static int Debug(string tag, string msg) => Phone.Log("D", tag, msg);
        public static int Info(string tag, string msg) => Phone.Log("I", tag, msg);
        public static int Error(string tag, string msg) => Phone.Log("E", tag, msg);
    }

    [Flags]
    public enum Base64Flags { Default = 0, NoPadding = 1, NoWrap = 2, Crlf = 4, UrlSafe = 8 }

    public static class Base64
    {
        /// <summary>As Android: without NoWrap, lines of 76 characters, each ended by a newline.</summary>
        public static string EncodeToString(byte[] input, Base64Flags flags)
        {
            string s = Convert.ToBase64String(input);
            if ((flags & Base64Flags.UrlSafe) != 0) s = s.Replace('+', '-').Replace('/', '_');
            if ((flags & Base64Flags.NoPadding) != 0) s = s.TrimEnd('=');
            if ((flags & Base64Flags.NoWrap) != 0 || s.Length == 0) return s;
            string nl = (flags & Base64Flags.Crlf) != 0 ? "\r\n" : "\n";
            return string.Concat(Enumerable.Range(0, (s.Length + 75) / 76).Select(i => s.Substring(i * 76, Math.Min(76, s.Length - i * 76)) + nl));
        }
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes { ClassText = 0x1, TextVariationPassword = 0x80, TextFlagNoSuggestions = 0x80000 }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object, OS.IParcelable
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString ?? throw new Java.Lang.NullPointerException("uriString"));
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);
        internal string LocalPath => text.StartsWith("file://") ? System.Uri.UnescapeDataString(text.Substring(7)) : null;
        internal string LastSegment => text.Split('?', '#')[0].TrimEnd('/').Split('/', ':').Last();
        public override string ToString() => text;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => true;
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        /// <summary>Null while the device's network is off (command <c>network off</c>).</summary>
        public NetworkInfo ActiveNetworkInfo => Phone.NetworkOn ? new NetworkInfo() : null;
    }
}

namespace Android.Media
{
    public static class RingtoneManager
    {
        public const string ActionRingtonePicker = "android.intent.action.RINGTONE_PICKER";
        public const string ExtraRingtonePickedUri = "android.intent.extra.ringtone.PICKED_URI";
        public static Ringtone GetRingtone(Content.Context context, Net.Uri uri) => uri == null ? null : new Ringtone(uri);
    }

    public class Ringtone : Java.Lang.Object
    {
        readonly Net.Uri uri;
        internal Ringtone(Net.Uri uri) { this.uri = uri; }
        /// <summary>The URI's last path segment stands for the ringtone's title.</summary>
        public string GetTitle(Content.Context context) => uri.LastSegment;
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public static Color Transparent => new Color();
    }

    public class Bitmap : Java.Lang.Object
    {
        internal readonly string Description;
        internal Bitmap(string description) { Description = description; }
        public override string ToString() => Description;
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeResource(Content.Res.Resources res, int id) => new Bitmap(AppResources.DrawableName(id));
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) =>
            data == null ? null : new Bitmap("bitmap " + length + " bytes");
    }
}

// Namespaces the app imports but calls nothing from. A namespace without a type is not in the assembly,
// so each holds one internal placeholder.
namespace Android.Graphics.Drawables { internal static class Namespace { } }
namespace Android.Telephony { internal static class Namespace { } }
namespace Android.Preferences { internal static class Namespace { } }
namespace Android.Provider { internal static class Namespace { } }
namespace Android.Database { internal static class Namespace { } }
