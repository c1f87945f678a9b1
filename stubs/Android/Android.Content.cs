// Stand-in for Mono.Android's Android.Content, Android.Content.PM and Android.Content.Res: only what the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Host;

namespace Android.Content
{
    /// <summary>
    /// Imitates the Android context, intent and package classes the app calls: intents keep their
    /// extras in a dictionary keyed by name, PackageManager knows only the app's own package with
    /// one fixed certificate, and Resources passes string lookups to AppResources.
    /// </summary>
    public class Context : Java.Lang.Object
    {
        public const string AlarmService = "alarm";
        public const string ConnectivityService = "connectivity";
        public const string DownloadService = "download";

        public Res.Resources Resources => Res.Resources.Instance;
        public PM.PackageManager PackageManager => PM.PackageManager.Instance;
        public string GetString(int resId) => Resources.GetString(resId);
        public Java.Lang.Object GetSystemService(string name) => Phone.SystemService(name);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public virtual void StartActivity(Intent intent) => Phone.StartActivity(this, intent, null);
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000,
        SingleTop = 0x20000000,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        internal readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        internal Type Component;

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Net.Uri uri) { Action = action; Data = uri; }
        /// <summary>
        /// The context argument is ignored and only the class is kept as the component, whereas
        /// Android's Intent also records the context's package name.
        /// </summary>
        public Intent(Context packageContext, Type type) { Component = type; }

        public string Action { get; set; }
        public string Type { get; set; }
        public Net.Uri Data { get; set; }
        public ActivityFlags Flags { get; set; }

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }

        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, int value) { extras[name] = value; return this; }
        internal Intent Put(string name, object value) { extras[name] = value; return this; }
        public Intent PutExtras(Intent src)
        {
            if (src != null) foreach (var e in src.extras) extras[e.Key] = e.Value;
            return this;
        }

        public string GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v as string : null;
        public int GetIntExtra(string name, int defaultValue) => extras.TryGetValue(name, out var v) && v is int i ? i : defaultValue;
        public Java.Lang.Object GetParcelableExtra(string name) => extras.TryGetValue(name, out var v) ? v as Java.Lang.Object : null;
        public OS.IParcelable[] GetParcelableArrayExtra(string name) => extras.TryGetValue(name, out var v) ? v as OS.IParcelable[] : null;

        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser).Put(ExtraIntent, target).Put(ExtraTitle, title);

        internal Intent Copy()
        {
            var c = new Intent { Action = Action, Type = Type, Data = Data, Flags = Flags, Component = Component };
            return c.PutExtras(this);
        }

        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null) parts.Add("act=" + Action);
            if (Data != null) parts.Add("dat=" + Data);
            if (Type != null) parts.Add("typ=" + Type);
            if (Component != null) parts.Add("cmp=" + Component.Name);
            // Extras are listed with their values, sorted by key, while Android's Intent only
            // notes that it has extras.
            if (extras.Count > 0) parts.Add("extras=" + ExtrasText());
            return "Intent { " + string.Join(" ", parts) + " }";
        }
        internal string ExtrasText() =>
            "{" + string.Join(", ", extras.OrderBy(e => e.Key, StringComparer.Ordinal).Select(e => e.Key + "=" + Show(e.Value))) + "}";
        static string Show(object v) => v is Array a ? "[" + string.Join(", ", a.Cast<object>()) + "]" : v?.ToString() ?? "null";
    }

    public class ActivityNotFoundException : Java.Lang.Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public class IntentFilter : Java.Lang.Object
    {
        /// <summary>
        /// The action is ignored here; Android's IntentFilter adds it to the filter's actions.
        /// </summary>
        public IntentFilter(string action) { }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute { }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs() { }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Locale = 0x4, LayoutDirection = 0x2000 }

    [Flags]
    public enum PackageInfoFlags { Signatures = 0x40 }

    public class Signature : Java.Lang.Object
    {
        readonly byte[] bytes;
        internal Signature(byte[] bytes) { this.bytes = bytes; }
        public byte[] ToByteArray() => (byte[])bytes.Clone();
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public Signature[] Signatures { get; internal set; }
    }

    /// <summary>Knows one package, the app's own (from its AndroidManifest.xml), signed with one fixed certificate.</summary>
    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();
        static readonly byte[] Certificate = System.Text.Encoding.ASCII.GetBytes("Calnevel stand-in signing certificate");

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // Any package but the app's own throws NameNotFoundException, where Android looks up
            // every installed package.
            if (packageName == null || packageName != AppResources.PackageName) throw new NameNotFoundException(packageName);
            return new PackageInfo
            {
                PackageName = packageName,
                Signatures = (flags & PackageInfoFlags.Signatures) != 0 ? new[] { new Signature(Certificate) } : null,
            };
        }

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}

namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; }
    }

    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();
        internal Java.Util.Locale locale; // set by UpdateConfiguration; null means Locale.Default

        public Util.DisplayMetrics DisplayMetrics { get; } = new Util.DisplayMetrics();
        public string GetString(int id) => AppResources.GetString(id);
        /// <summary>
        /// The metrics argument is ignored and only the locale is taken, unlike Android, which
        /// applies the whole configuration.
        /// </summary>
        public void UpdateConfiguration(Configuration config, Util.DisplayMetrics metrics) => locale = config?.Locale ?? locale;

        public class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}
