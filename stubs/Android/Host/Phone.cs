// Part of the stand-in for the Android host: the phone itself (activity stack, main-thread queue, system
// services, alarms, broadcasts, NFC) and the device commands that the console and the tests drive.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Net;
using Android.Nfc;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
    /// <summary>The phone: in-process, one main thread, synchronous. Start launches the app; Run takes one
    /// device command (see <c>help</c>) and returns what it printed.</summary>
    public static class Phone
    {
        /// <summary>When set, everything the phone prints is echoed here too (the console sets Console.Out).</summary>
        public static TextWriter Out { get; set; }

        static Assembly app;
        static List<Type> activities = new List<Type>(), receivers = new List<Type>(), serviceTypes = new List<Type>();
        static readonly List<Activity> stack = new List<Activity>();
        static readonly List<(long due, long seq, Action action)> posted = new List<(long, long, Action)>();
        static readonly Queue<Action> background = new Queue<Action>();
        static readonly List<string> toasts = new List<string>(), logs = new List<string>();
        static readonly List<Intent> started = new List<Intent>();
        static readonly List<(long at, PendingIntent pi)> alarms = new List<(long, PendingIntent)>();
        static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        static readonly List<Exception> crashes = new List<Exception>();
        static StringBuilder output = new StringBuilder();
        static long clock, seq;
        static int transitions, startId;
        static (Activity activity, int code)? pendingResult;
        static Tag lastTag;
        static ConnectivityManager connectivity;
        static AlarmManager alarmManager;
        static DownloadManager downloads;

        internal static string DataDir = Path.GetFullPath("device-data");
        internal static Context AppContext;
        internal static bool NetworkOn = true, NfcOn = true;
        /// <summary>How far the phone's clock is ahead of the machine's: a fired alarm moves it to the alarm's time.</summary>
        internal static long ClockAhead;
        internal static Activity ForegroundDispatch;
        internal static readonly List<PendingIntent> PendingIntents = new List<PendingIntent>();

        // ---- What tests look at.

        /// <summary>The foreground activity, or null when the app is closed.</summary>
        public static Activity Current => stack.Count > 0 ? stack[stack.Count - 1] : null;
        /// <summary>The dialog showing over the foreground activity, or null.</summary>
        public static Dialog TopDialog => Current?.dialogs.LastOrDefault();
        public static IReadOnlyList<string> Toasts => toasts.ToArray();
        /// <summary>Log lines as "I/tag: message".</summary>
        public static IReadOnlyList<string> Logs => logs.ToArray();
        /// <summary>Intents no activity of the app handles (dialer, chooser, ringtone picker...).</summary>
        public static IReadOnlyList<Intent> StartedIntents => started.ToArray();
        /// <summary>The set alarms, earliest first: trigger time (Unix ms) and the intent they deliver.</summary>
        public static IReadOnlyList<(long AtMillis, Intent Intent)> Alarms => alarms.OrderBy(a => a.at).Select(a => (a.at, a.pi.Intent)).ToArray();
        /// <summary>Exceptions the app threw out to the phone (printed as "crash: ...").</summary>
        public static IReadOnlyList<Exception> Crashes => crashes.ToArray();

        /// <summary>The view with that Resource.Id name in the showing dialog, else in the foreground activity; null if none.</summary>
        public static T View<T>(string idName) where T : View
        {
            LayoutScreen();
            int id = AppResources.IdOf(idName) ?? throw new ArgumentException("no id named " + idName);
            return Views.View.Cast<T>(OnScreen(id), id);
        }

        // ---- Starting the phone and taking commands.

        /// <summary>Resets the phone, points HOME at dataDir (with its Documents folder) and launches the app's
        /// MainLauncher activity. Returns what was printed.</summary>
        public static string Start(Assembly appAssembly, string dataDir)
        {
            output = new StringBuilder();
            stack.Clear(); posted.Clear(); background.Clear(); toasts.Clear(); logs.Clear(); started.Clear();
            alarms.Clear(); PendingIntents.Clear(); services.Clear(); crashes.Clear();
            clock = seq = 0; transitions = startId = 0;
            pendingResult = null; lastTag = null; ForegroundDispatch = null;
            NetworkOn = NfcOn = true;
            ClockAhead = 0;
            Java.Util.Locale.Reset();
            Content.Res.Resources.Instance.locale = null;
            connectivity = new ConnectivityManager(); alarmManager = new AlarmManager(); downloads = new DownloadManager();

            DataDir = Path.GetFullPath(dataDir);
            string documents = Path.Combine(DataDir, "Documents");
            Directory.CreateDirectory(documents);
            System.Environment.SetEnvironmentVariable("HOME", DataDir);
            System.Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", null);
            if (Personal() != documents) System.Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            if (Personal() != documents) throw new InvalidOperationException($"SpecialFolder.Personal is {Personal()}, not {documents}");

            app = appAssembly;
            Type[] types;
            try { types = app.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            AppResources.Load(app, types);
            activities = types.Where(t => typeof(Activity).IsAssignableFrom(t) && t.IsDefined(typeof(ActivityAttribute))).ToList();
            receivers = types.Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && t.IsDefined(typeof(BroadcastReceiverAttribute))).ToList();
            serviceTypes = types.Where(t => typeof(Service).IsAssignableFrom(t) && t.IsDefined(typeof(ServiceAttribute))).ToList();
            AppContext = new ApplicationContext();
            var main = activities.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>().MainLauncher)
                ?? throw new InvalidOperationException("the app has no [Activity(MainLauncher = true)]");
            return Guard(() => StartActivity(AppContext, new Intent(AppContext, main) { Action = "android.intent.action.MAIN" }, null));
        }

        static string Personal() => System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

        /// <summary>Runs one device command and the work it leaves for the main thread; returns what was printed.
        /// A failing command prints "error: ..."; an exception from the app prints "crash: ..." (see Crashes).</summary>
        public static string Run(string commandLine)
        {
            output = new StringBuilder();
            return Guard(() => Command(commandLine?.Trim() ?? ""));
        }

        static string Guard(Action action)
        {
            try
            {
                action();
                RunBackground();
                LayoutScreen();
            }
            catch (DeviceError e) { Print("error: " + e.Message); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                crashes.Add(e);
                Print($"crash: {e.GetType().FullName}: {e.Message}");
                foreach (var frame in (e.StackTrace ?? "").Split('\n').Take(8)) Print("  " + frame.Trim());
            }
            return output.ToString();
        }

        internal sealed class DeviceError : Exception { public DeviceError(string message) : base(message) { } }

        internal static void Print(string line)
        {
            output.AppendLine(line);
            Out?.WriteLine(line);
        }

        internal static string Quote(string s) => "\"" + (s ?? "").Replace("\r", "").Replace("\n", "\\n") + "\"";

        const string Help = @"screen                 the foreground activity, its views and the dialog on top
type ID TEXT           set the text of EditText ID
tap ID                 touch and click view ID
menu ID | menu home    choose an options-menu item / the up button
item ID N              click row N of list ID (spinner: select entry N)
longpress ID N         long-press row N of list ID
time ID HH:MM          set time picker ID
date YYYY-MM-DD        set and confirm the showing date picker
button positive|negative|neutral   press a button of the showing dialog
back                   the back key
result ok|cancel [URI] answer the last StartActivityForResult
wait                   run the work posted to the main thread
network on|off         change the connection and broadcast CONNECTIVITY_CHANGE
nfc on|off             whether the phone has NFC
tag | tag readonly     hold a blank writable / read-only tag to the phone
tag read               hold the last written tag to the phone
alarms | alarm         list the set alarms / fire the earliest now
boot                   broadcast BOOT_COMPLETED";

        static void Command(string line)
        {
            var parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts[0].StartsWith("#")) return;
            string Arg(int i) => i < parts.Length ? parts[i] : throw new DeviceError("missing argument; try help");
            int Number(int i) => int.TryParse(Arg(i), out int n) ? n : throw new DeviceError(Arg(i) + " is not a number");
            bool OnOff(int i) => Arg(i) == "on" || (Arg(i) == "off" ? false : throw new DeviceError("expected on or off"));

            switch (parts[0])
            {
                case "help": Print(Help); break;
                case "screen": Print(Screen()); break;
                case "type":
                    {
                        var v = Find(Arg(1));
                        if (!(v is EditText et)) throw new DeviceError($"{parts[1]} is a {v.GetType().Name}, not an EditText");
                        string text = Regex.Match(line, @"^type\s+\S+\s?(.*)$").Groups[1].Value;
                        et.Text = text;
                        Print($"typed {Quote(text)} into {parts[1]}");
                        break;
                    }
                case "tap":
                    {
                        var v = Find(Arg(1));
                        if (!v.IsShown) throw new DeviceError(parts[1] + " is not visible");
                        if (!v.Enabled) throw new DeviceError(parts[1] + " is disabled");
                        Print("tap " + parts[1]);
                        v.Tap();
                        break;
                    }
                case "menu":
                    {
                        var a = Foreground();
                        IMenuItem item = Arg(1) == "home" ? new Views.MenuItem(Android.Resource.Id.Home, "home")
                            : a.menu.FindItem(AppResources.IdOf(parts[1]) ?? -1) ?? throw new DeviceError("the options menu has no item " + parts[1]);
                        Print("menu " + parts[1]);
                        a.OnOptionsItemSelected(item);
                        break;
                    }
                case "item":
                case "longpress":
                    {
                        var list = Find(Arg(1)) as AdapterView ?? throw new DeviceError(parts[1] + " is not a list");
                        int n = Number(2);
                        if (n < 0 || n >= list.RowCount) throw new DeviceError($"{parts[1]} has {list.RowCount} rows");
                        Print($"{parts[0]} {parts[1]} {n}");
                        if (parts[0] == "item") list.ClickRow(n); else list.LongClickRow(n);
                        break;
                    }
                case "time":
                    {
                        var tp = Find(Arg(1)) as TimePicker ?? throw new DeviceError(parts[1] + " is not a TimePicker");
                        if (!TimeSpan.TryParseExact(Arg(2), "h\\:mm", CultureInfo.InvariantCulture, out var t)) throw new DeviceError("expected HH:MM");
                        tp.CurrentHour = new Java.Lang.Integer(t.Hours);
                        tp.CurrentMinute = new Java.Lang.Integer(t.Minutes);
                        Print($"time {parts[1]} {t.Hours:00}:{t.Minutes:00}");
                        break;
                    }
                case "date":
                    {
                        var d = TopDialog as DatePickerDialog ?? throw new DeviceError("no date picker is showing");
                        if (!DateTime.TryParseExact(Arg(1), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
                            throw new DeviceError("expected YYYY-MM-DD");
                        d.date = date;
                        Print("date " + parts[1]);
                        d.Press(0);
                        break;
                    }
                case "button":
                    {
                        var d = TopDialog as AlertDialog ?? throw new DeviceError("no dialog with buttons is showing");
                        int which = Array.IndexOf(AlertDialog.ButtonNames, Arg(1));
                        if (which < 0) throw new DeviceError("expected positive, negative or neutral");
                        Print($"button {parts[1]} {Quote(d.buttons[which]?.text)}");
                        d.Press(which);
                        break;
                    }
                case "back":
                    {
                        var a = Foreground();
                        var d = TopDialog;
                        if (d != null && !d.cancelable) Print("back: the dialog cannot be cancelled");
                        else if (d != null) { Print("back: dialog cancelled"); d.Dismiss(); }
                        else { Print("back"); a.OnKeyDown(Keycode.Back, new KeyEvent()); }
                        break;
                    }
                case "result":
                    {
                        var (a, code) = pendingResult ?? throw new DeviceError("no activity is waiting for a result");
                        bool ok = Arg(1) == "ok" || (parts[1] == "cancel" ? false : throw new DeviceError("expected ok or cancel"));
                        pendingResult = null;
                        if (a.finished) throw new DeviceError(a.GetType().Name + " is finished");
                        // ok without a URI answers an intent without one (a picker's "silent" choice)
                        Intent data = ok ? new Intent() : null;
                        if (parts.Length > 2)
                        {
                            var uri = Net.Uri.Parse(parts[2]);
                            data = new Intent { Data = uri }.Put(RingtoneManager.ExtraRingtonePickedUri, uri);
                        }
                        Print($"result {(ok ? "ok" : "cancel")} to {a.GetType().Name} (request {code})");
                        a.DoActivityResult(code, ok ? Result.Ok : Result.Canceled, data);
                        break;
                    }
                case "wait": Wait(); break;
                case "network":
                    NetworkOn = OnOff(1);
                    Print("network " + parts[1]);
                    Broadcast(new Intent("android.net.conn.CONNECTIVITY_CHANGE"));
                    break;
                case "nfc":
                    NfcOn = OnOff(1);
                    Print("nfc " + parts[1]);
                    break;
                case "tag":
                    if (!NfcOn) throw new DeviceError("the phone's NFC is off");
                    if (parts.Length > 1 && parts[1] == "read") ReadTag(); else HoldBlankTag(parts.Length > 1 && parts[1] == "readonly");
                    break;
                case "alarms":
                    if (alarms.Count == 0) Print("no alarms");
                    foreach (var (at, pi) in alarms.OrderBy(x => x.at))
                        Print($"{When(at)} {Target(pi)} {pi.Intent.ExtrasText()}");
                    break;
                case "alarm":
                    {
                        if (alarms.Count == 0) throw new DeviceError("no alarm is set");
                        var first = alarms.OrderBy(x => x.at).First();
                        alarms.Remove(first);
                        // Alarms never fire on their own, as Android's do at their trigger time;
                        // only the alarm command fires the earliest one. The phone's clock then
                        // moves ahead to that time if the alarm was due later than now.
                        ClockAhead = Math.Max(ClockAhead, first.at - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
                        Print($"alarm {When(first.at)} fires: {Target(first.pi)}");
                        Deliver(first.pi);
                        break;
                    }
                case "boot":
                    Print("boot");
                    Broadcast(new Intent(Intent.ActionBootCompleted));
                    break;
                default: throw new DeviceError($"unknown command {parts[0]}; try help");
            }
        }

        static Activity Foreground() => Current ?? throw new DeviceError("the app is closed");

        static View Find(string idName)
        {
            Foreground();
            LayoutScreen();
            int id = AppResources.IdOf(idName) ?? throw new DeviceError($"no id named {idName} in Resource.Id");
            return OnScreen(id) ?? throw new DeviceError($"no view {idName} on the screen");
        }

        /// <summary>The view with that id in the showing dialog, else in the foreground activity.</summary>
        static View OnScreen(int id) => TopDialog?.FindViewById(id) ?? Current?.FindViewById(id);

        // ---- Activities.

        sealed class ApplicationContext : Context { public override string ToString() => "Application"; }

        static object Create(Type t)
        {
            try { return Activator.CreateInstance(t, true); }
            catch (TargetInvocationException e) when (e.InnerException != null) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        static IEnumerable<IntentFilterAttribute> Filters(Type t) => t.GetCustomAttributes<IntentFilterAttribute>();

        /// <summary>The app activity whose [IntentFilter] takes this action and MIME type.</summary>
        static Type ActivityFor(string action, string mime) =>
            activities.FirstOrDefault(t => Filters(t).Any(f => f.Actions.Contains(action) && (f.DataMimeType == null || f.DataMimeType == mime)));

        /// <summary>StartActivity from any context: an app activity (named by the intent, or whose [IntentFilter]
        /// matches its action and type) is created and brought to the front; any other intent is printed.</summary>
        internal static void StartActivity(Context from, Intent intent, int? requestCode)
        {
            var type = intent.Component;
            if (type != null && !activities.Contains(type))
                throw new ActivityNotFoundException($"Unable to find explicit activity class {type.FullName}; have you declared it with [Activity]?");
            type ??= ActivityFor(intent.Action, intent.Type);
            var requester = from as Activity;
            if (type == null)
            {
                started.Add(intent);
                Print("intent " + intent);
                if (requestCode != null && requester != null) pendingResult = (requester, requestCode.Value);
                return;
            }
            var top = Current;
            if ((intent.Flags & ActivityFlags.SingleTop) != 0 && top?.GetType() == type)
            {
                Print("new intent to " + type.Name);
                top.DoNewIntent(intent);
                return;
            }
            var act = (Activity)Create(type);
            act.Intent = intent;
            act.Title = AppResources.ActivityLabel(type);
            if (requestCode != null && requester != null) { act.resultTo = requester; act.requestCode = requestCode.Value; }
            Print("start " + type.Name);
            stack.Add(act);
            transitions++;
            try
            {
                if (top != null && top.resumed) { top.resumed = false; top.DoPause(); }
                act.DoCreate();
                if (!act.finished) { act.DoStart(); act.DoCreateMenu(); }
            }
            finally { transitions--; }
            Settle();
        }

        /// <summary>Brings the lifecycle up to date: the top activity resumed, the ones it covers stopped.</summary>
        static void Settle()
        {
            if (transitions > 0) return;
            for (int guard = 0; guard < 100; guard++)
            {
                var top = Current;
                if (top != null && !top.resumed)
                {
                    if (top.stopped) { top.stopped = false; top.DoStart(); }
                    top.resumed = true;
                    top.DoResume();
                    continue;
                }
                var covered = stack.FirstOrDefault(a => a != top && !a.stopped);
                if (covered == null) return;
                if (covered.resumed) { covered.resumed = false; covered.DoPause(); }
                covered.stopped = true;
                covered.DoStop();
            }
        }

        internal static void Finish(Activity a)
        {
            if (a.finished) return;
            a.finished = true;
            stack.Remove(a);
            a.dialogs.Clear();
            if (ForegroundDispatch == a) ForegroundDispatch = null;
            if (pendingResult?.activity == a) pendingResult = null;
            Print("finish " + a.GetType().Name);
            if (a.resumed) { a.resumed = false; a.DoPause(); }
            if (!a.stopped) { a.stopped = true; a.DoStop(); }
            a.DoDestroy();
            // Here the finishing activity is paused, stopped and destroyed before its caller gets
            // onActivityResult. On Android the caller gets the result and resumes first, and the
            // finishing activity is stopped and destroyed afterwards.
            if (a.resultTo != null && !a.resultTo.finished) a.resultTo.DoActivityResult(a.requestCode, a.resultCode, a.resultData);
            Settle();
            if (stack.Count == 0 && transitions == 0) Print("app closed");
        }

        internal static void ShowDialog(Dialog d)
        {
            // Android throws WindowManager.BadTokenException when a dialog is shown for a finished
            // activity; this stub prints a line and ignores the call.
            if (d.owner == null || d.owner.finished) { Print($"{d.GetType().Name} not shown: its activity is finished"); return; }
            d.owner.dialogs.Remove(d);
            d.owner.dialogs.Add(d);
            Print(DialogLine(d));
        }

        static string DialogLine(Dialog d) => $"dialog {d.GetType().Name}" + (d.Title != null ? " " + Quote(d.Title) : "");

        // ---- The main thread's queues.

        internal static void Post(Action action, long delayMillis) => posted.Add((clock + Math.Max(0, delayMillis), seq++, action));
        internal static void Background(Action work) => background.Enqueue(work);

        /// <summary>
        /// Background work runs here on the main thread, one item after another until the queue is
        /// empty, after each command and after each posted task. On Android it would run on other
        /// threads at the same time as the main thread.
        /// </summary>
        static void RunBackground()
        {
            while (background.Count > 0) background.Dequeue()();
        }

        static void Wait()
        {
            int n = 0;
            // Unlike an Android Looper, posted work runs only when the wait command asks for it,
            // and delays pass on a virtual clock. The task due first runs, with ties going in
            // posting order, and the clock jumps to its due time. So a task posted with a 5000 ms
            // delay runs at once on wait and costs no real time.
            while (posted.Count > 0)
            {
                if (++n > 1000) throw new DeviceError("the app keeps posting work; stopped after 1000 tasks");
                var next = posted.OrderBy(p => p.due).ThenBy(p => p.seq).First();
                posted.Remove(next);
                clock = Math.Max(clock, next.due);
                next.action();
                RunBackground();
            }
            Print(n == 0 ? "nothing was posted" : $"ran {n} posted task(s)");
        }

        /// <summary>The layout pass: adapter views build their rows.</summary>
        static void LayoutScreen()
        {
            for (int pass = 0; pass < 3; pass++)
                foreach (var root in new[] { Current?.content, TopDialog?.view }.Where(r => r != null))
                    foreach (var v in root.Tree().ToList()) v.Layout();
        }

        // ---- What the screen shows.

        static string Screen()
        {
            var a = Current;
            if (a == null) return "(app closed)";
            LayoutScreen();
            var lines = new List<string> { $"{a.GetType().Name} {Quote(a.Title)}" };
            var menu = a.menu.Items.Select(i => $"{AppResources.IdName(i.ItemId)} {Quote(i.Title)}").ToList();
            if (a.ActionBar.homeShown) menu.Insert(0, "home");
            if (menu.Count > 0) lines.Add("  menu: " + string.Join(", ", menu));
            ViewLines(a.content, lines);
            if (TopDialog is Dialog d)
            {
                lines.Add(DialogLine(d));
                lines.AddRange(d.Describe().Select(l => "  " + l));
                ViewLines(d.view, lines);
                if ((d as AlertDialog)?.ButtonsLine() is string buttons) lines.Add("  " + buttons);
            }
            return string.Join(System.Environment.NewLine, lines);
        }

        static void ViewLines(View root, List<string> lines)
        {
            if (root == null) return;
            foreach (var v in root.Tree().Where(v => v.Id != 0))
            {
                string line = $"  {AppResources.IdName(v.Id)} {v.GetType().Name}";
                string d = v.Describe();
                if (d.Length > 0) line += " " + d;
                if (v.Visibility != ViewStates.Visible) line += " " + v.Visibility.ToString().ToLowerInvariant();
                if (!v.Enabled) line += " disabled";
                lines.Add(line);
                lines.AddRange(v.Details().Select(l => "    " + l));
            }
        }

        // ---- System services, broadcasts, alarms.

        internal static Java.Lang.Object SystemService(string name) => name switch
        {
            Context.ConnectivityService => connectivity,
            Context.AlarmService => alarmManager,
            Context.DownloadService => downloads,
            _ => null,
        };

        internal static int Log(string level, string tag, string msg)
        {
            string line = $"{level}/{tag}: {msg}";
            logs.Add(line);
            Print("log " + line.TrimEnd('\n').Replace("\n", "\\n"));
            return line.Length;
        }

        internal static void Toast(string text)
        {
            toasts.Add(text);
            Print("toast " + Quote(text));
        }

        /// <summary>Delivers the intent to the app's [BroadcastReceiver]s whose [IntentFilter] has its action.</summary>
        static void Broadcast(Intent intent)
        {
            var targets = receivers.Select(r => (r, f: Filters(r).FirstOrDefault(f => f.Actions.Contains(intent.Action))))
                .Where(x => x.f != null).OrderByDescending(x => x.f.Priority).Select(x => x.r).ToList();
            if (targets.Count == 0) Print($"broadcast {intent.Action}: no receiver");
            foreach (var t in targets)
            {
                Print($"broadcast {intent.Action} -> {t.Name}");
                ((BroadcastReceiver)Create(t)).OnReceive(AppContext, intent);
            }
        }

        internal static void SetAlarm(long at, PendingIntent pi)
        {
            alarms.RemoveAll(x => x.pi == pi);
            alarms.Add((at, pi));
            Print($"alarm set {When(at)} {Target(pi)}");
        }

        internal static void CancelAlarm(PendingIntent pi)
        {
            if (alarms.RemoveAll(x => x.pi == pi) > 0) Print("alarm cancelled " + Target(pi));
        }

        static string When(long millis) =>
            DateTimeOffset.FromUnixTimeMilliseconds(millis).ToLocalTime().ToString("yyyy-MM-dd HH:mm (ddd)", CultureInfo.InvariantCulture);
        static string Target(PendingIntent pi) => pi.Kind.ToString().ToLowerInvariant() + " " + (pi.Intent.Component?.Name ?? pi.Intent.Action);

        static void Deliver(PendingIntent pi)
        {
            var intent = pi.Intent.Copy();
            switch (pi.Kind)
            {
                case PendingIntent.Kinds.Activity: StartActivity(AppContext, intent.AddFlags(ActivityFlags.NewTask), null); break;
                default:
                    var type = intent.Component;
                    if (type == null || !serviceTypes.Contains(type)) throw new DeviceError("the alarm's service is not a [Service] of the app");
                    if (!services.TryGetValue(type, out var service))
                    {
                        services[type] = service = (Service)Create(type);
                        Print("service " + type.Name + " created");
                        service.OnCreate();
                    }
                    service.OnStartCommand(intent, 0, ++startId);
                    break;
            }
        }

        internal static void Download(string url, string path)
        {
            try
            {
                // Unlike DownloadManager, which queues a download and returns at once, this blocks
                // the calling thread until the bytes arrive or 30 seconds pass.
                using var http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
                byte[] bytes = http.GetByteArrayAsync(url).GetAwaiter().GetResult();
                if (path != null)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.WriteAllBytes(path, bytes);
                }
                Print($"download {url} -> {path} ({bytes.Length} bytes)");
            }
            catch (Exception e) // as DownloadManager: a failed download is reported, not thrown to the app
            {
                Print($"download {url} failed: {e.Message}");
            }
        }

        // ---- NFC.

        static void HoldBlankTag(bool readOnly)
        {
            var tag = new Tag { readOnly = readOnly };
            var a = Current;
            if (a == null || ForegroundDispatch != a || !a.resumed) { Print("tag: nothing on the phone handles a blank tag"); return; }
            Print("tag -> " + a.GetType().Name);
            a.DoNewIntent(new Intent(NfcAdapter.ActionTagDiscovered).Put(NfcAdapter.ExtraTag, tag));
        }

        internal static void WriteTag(Tag tag, NdefMessage message)
        {
            tag.message = message;
            lastTag = tag;
            Print("tag written: " + message);
        }

        static void ReadTag()
        {
            var message = lastTag?.message ?? throw new DeviceError("no tag has been written");
            string mime = message.GetRecords().FirstOrDefault()?.MimeType;
            var type = mime == null ? null : ActivityFor(NfcAdapter.ActionNdefDiscovered, mime);
            Print("tag read: " + message);
            if (type == null) { Print("tag read: no activity handles " + (mime ?? "it")); return; }
            var intent = new Intent(NfcAdapter.ActionNdefDiscovered) { Type = mime, Component = type }
                .Put(NfcAdapter.ExtraNdefMessages, new OS.IParcelable[] { message }).Put(NfcAdapter.ExtraTag, lastTag);
            StartActivity(AppContext, intent, null);
        }
    }
}
