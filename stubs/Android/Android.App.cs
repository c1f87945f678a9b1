// Stand-in for Mono.Android's Android.App (plus Android.Support.V4.App.FragmentActivity): only what the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }
    public enum ActionBarNavigationMode { Standard = 0, List = 1, Tabs = 2 }
    public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }
    public enum StartCommandResult { StickyCompatibility = 0, Sticky = 1, NotSticky = 2, RedeliverIntent = 3 }
    [Flags] public enum StartCommandFlags { Redelivery = 1, Retry = 2 }
    public enum AlarmType { RtcWakeup = 0, Rtc = 1, ElapsedRealtimeWakeup = 2, ElapsedRealtime = 3 }
    [Flags] public enum PendingIntentFlags { UpdateCurrent = 0x08000000, CancelCurrent = 0x10000000, NoCreate = 0x20000000, OneShot = 0x40000000 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataMimeType { get; set; }
        public int Priority { get; set; }
    }

    public class Application : Context
    {
        public static Content.Context Context => Phone.AppContext;
    }

    public class ActionBar : Java.Lang.Object
    {
        readonly Activity activity;
        internal bool homeShown;
        internal ActionBar(Activity activity) { this.activity = activity; }
        public ActionBarNavigationMode NavigationMode { get; set; }
        public string Title { get => activity.Title; set => activity.Title = value; }
        /// <summary>
        /// Does nothing in this stub; in Android it shows or hides the action bar title.
        /// </summary>
        public void SetDisplayShowTitleEnabled(bool showTitle) { }
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => homeShown |= showHomeAsUp;
        public void SetHomeButtonEnabled(bool enabled) => homeShown |= enabled;
    }

    /// <summary>An activity; the device (Android.Host.Phone) creates it and drives its lifecycle.</summary>
    public class Activity : Context
    {
        internal View content;
        internal readonly Menu menu = new Menu();
        internal readonly List<Dialog> dialogs = new List<Dialog>(); // showing, last on top
        readonly Dictionary<int, Dialog> managedDialogs = new Dictionary<int, Dialog>();
        internal bool resumed, stopped, finished;
        internal Activity resultTo;
        internal int requestCode;
        internal Result resultCode = Result.Canceled;
        internal Intent resultData;
        ActionBar actionBar;
        FragmentManager fragmentManager;

        public Intent Intent { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Never null in this stub. Android's ActionBar gives null when the activity's window has
        /// no action bar.
        /// </summary>
        public ActionBar ActionBar => actionBar ??= new ActionBar(this);
        public MenuInflater MenuInflater => new MenuInflater(this);
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public FragmentManager FragmentManager => fragmentManager ??= new FragmentManager(this);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        protected virtual Dialog OnCreateDialog(int id) => null;
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnBackPressed() => Finish();
        /// <summary>
        /// Calls OnBackPressed as soon as Back goes down. Android normally only starts tracking
        /// Back on key down and calls OnBackPressed on key up.
        /// </summary>
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back) return false;
            OnBackPressed();
            return true;
        }

        /// <summary>
        /// Always returns true and changes nothing. Android applies the feature and throws if it is
        /// requested after the content is set.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId) => true;
        public void SetContentView(int layoutResID) => content = AppResources.Inflate(this, layoutResID);
        public View FindViewById(int id) => content?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => View.Cast<T>(FindViewById(id), id);
        /// <summary>
        /// Runs the action at once on the calling thread. Android runs it at once only when called
        /// on the UI thread and otherwise posts it to the UI thread's queue.
        /// </summary>
        public void RunOnUiThread(Action action) => action();
        public void Finish() => Phone.Finish(this);
        public bool IsFinishing => finished;
        public void StartActivityForResult(Intent intent, int requestCode) => Phone.StartActivity(this, intent, requestCode);
        public void SetResult(Result resultCode) => SetResult(resultCode, null);
        public void SetResult(Result resultCode, Intent data) { this.resultCode = resultCode; resultData = data; }

        /// <summary>
        /// A null from OnCreateDialog is cached for the id here, so OnCreateDialog is not asked
        /// again. Android stores nothing for a null and asks again next time. Android also calls
        /// OnPrepareDialog before each show, which this stub does not.
        /// </summary>
        public void ShowDialog(int id)
        {
            if (!managedDialogs.TryGetValue(id, out var d)) managedDialogs[id] = d = OnCreateDialog(id);
            d?.Show();
        }
        public void DismissDialog(int id)
        {
            if (!managedDialogs.TryGetValue(id, out var d) || d == null)
                throw new ArgumentException("no dialog with id " + id + " was ever shown via Activity#showDialog");
            d.Dismiss();
        }

        // Hooks for the device.
        internal void DoCreate() => OnCreate(null);
        internal void DoStart() => OnStart();
        internal void DoResume() => OnResume();
        internal void DoPause() => OnPause();
        internal void DoStop() => OnStop();
        internal void DoDestroy() => OnDestroy();
        internal void DoNewIntent(Intent intent) => OnNewIntent(intent);
        internal void DoActivityResult(int code, Result result, Intent data) => OnActivityResult(code, result, data);
        internal void DoCreateMenu() { menu.Items.Clear(); OnCreateOptionsMenu(menu); }
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
        public View View { get; internal set; }
        internal ViewGroup container;
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly Activity activity;
        internal readonly List<Fragment> added = new List<Fragment>();
        internal FragmentManager(Activity activity) { this.activity = activity; }
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(activity, this);
    }

    /// <summary>Commit runs the transaction at once: the fragment's view replaces the container's fragments.</summary>
    public class FragmentTransaction : Java.Lang.Object
    {
        readonly Activity activity;
        readonly FragmentManager manager;
        readonly List<(int container, Fragment fragment)> replaces = new List<(int, Fragment)>();
        internal FragmentTransaction(Activity activity, FragmentManager manager) { this.activity = activity; this.manager = manager; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment) { replaces.Add((containerViewId, fragment)); return this; }

        public int Commit()
        {
            foreach (var (id, fragment) in replaces)
            {
                var container = activity.FindViewById(id) as ViewGroup
                    ?? throw new ArgumentException("No view found for id " + AppResources.IdName(id) + " for fragment " + fragment.GetType().Name);
                foreach (var old in manager.added.Where(f => f.container == container).ToList())
                {
                    if (old.View != null) container.children.Remove(old.View);
                    manager.added.Remove(old);
                }
                fragment.Activity = activity;
                fragment.container = container;
                manager.added.Add(fragment);
                fragment.View = fragment.OnCreateView(activity.LayoutInflater, container, null);
                if (fragment.View != null && fragment.View != container) container.Add(fragment.View);
            }
            // Always 0 here. Android returns the back-stack entry's id, or a negative number when
            // AddToBackStack was not called.
            return 0;
        }
    }

    public abstract class Service : Context
    {
        public abstract IBinder OnBind(Intent intent);
        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
    }

    // ---- Dialogs: each belongs to an activity and shows over it while it is in that activity's list.

    public class Dialog : Java.Lang.Object
    {
        internal readonly Activity owner;
        internal View view;
        internal bool cancelable = true;

        public Dialog(Context context) { owner = context as Activity ?? Phone.Current; }

        /// <summary>For tests: what the dialog shows.</summary>
        public string Title { get; private set; }

        public void SetTitle(string title) => Title = title;
        public void SetCancelable(bool flag) => cancelable = flag;
        public View FindViewById(int id) => view?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => View.Cast<T>(FindViewById(id), id);
        public void Show() => Phone.ShowDialog(this);
        public void Dismiss() => owner?.dialogs.Remove(this);

        internal virtual IEnumerable<string> Describe() => Enumerable.Empty<string>();
    }

    public class AlertDialog : Dialog
    {
        internal string icon;
        internal readonly (string text, EventHandler<DialogClickEventArgs> handler)?[] buttons = new (string, EventHandler<DialogClickEventArgs>)?[3];
        internal static readonly string[] ButtonNames = { "positive", "negative", "neutral" };

        public AlertDialog(Context context) : base(context) { }

        /// <summary>For tests: what the dialog shows.</summary>
        public string Message { get; private set; }
        public void SetMessage(string message) => Message = message;
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => buttons[0] = (text, handler);

        /// <summary>Runs the button's handler (sender: this dialog), then dismisses the dialog.</summary>
        internal void Press(int which)
        {
            var b = buttons[which] ?? throw new Phone.DeviceError("the dialog has no " + ButtonNames[which] + " button");
            b.handler?.Invoke(this, new DialogClickEventArgs());
            Dismiss();
        }

        internal override IEnumerable<string> Describe()
        {
            if (icon != null) yield return "icon " + icon;
            if (Message != null) yield return "message " + Phone.Quote(Message);
        }

        internal string ButtonsLine()
        {
            var bs = buttons.Select((b, i) => b == null ? null : ButtonNames[i] + " " + Phone.Quote(b.Value.text)).Where(s => s != null).ToList();
            return bs.Count == 0 ? null : "buttons: " + string.Join(", ", bs);
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog d;
            readonly Context context;
            public Builder(Context context) { this.context = context; d = new AlertDialog(context); }
            public Builder SetTitle(string title) { d.SetTitle(title); return this; }
            public Builder SetMessage(string message) { d.SetMessage(message); return this; }
            public Builder SetIcon(int iconId) { d.icon = AppResources.DrawableName(iconId); return this; }
            public Builder SetView(View view) { d.view = view; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { d.buttons[0] = (text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { d.buttons[1] = (text, handler); return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(context.GetString(textId), handler);
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(context.GetString(textId), handler);
            public AlertDialog Create() => d;
            public AlertDialog Show() { d.Show(); return d; }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public bool Indeterminate { get; set; }
        /// <summary>
        /// The style is ignored here; in Android it switches between a spinner and a bar.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style) { }
    }

    public class DatePickerDialog : AlertDialog
    {
        internal DateTime date;
        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            date = new DateTime(year, monthOfYear + 1, dayOfMonth);
            buttons[0] = ("OK", (s, e) => callBack?.Invoke(this, new DateSetEventArgs(date)));
            buttons[1] = ("Hủy", null);
        }
        internal override IEnumerable<string> Describe() => base.Describe().Prepend("date " + date.ToString("yyyy-MM-dd"));

        public class DateSetEventArgs : EventArgs
        {
            internal DateSetEventArgs(DateTime date) { Date = date; }
            public DateTime Date { get; }
            public int Year => Date.Year;
            public int DayOfMonth => Date.Day;
        }
    }

    // ---- System services.

    public sealed class PendingIntent : Java.Lang.Object
    {
        internal enum Kinds { Activity, Service }
        internal readonly Kinds Kind;
        internal readonly int RequestCode;
        internal Intent Intent;
        PendingIntent(Kinds kind, int code, Intent intent) { Kind = kind; RequestCode = code; Intent = intent; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => Get(Kinds.Activity, requestCode, intent, flags);
        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => Get(Kinds.Service, requestCode, intent, flags);

        /// <summary>As Android: the same kind, request code and intent target (class, action, data) give the
        /// same PendingIntent; extras do not count, and UpdateCurrent replaces the existing one's extras.</summary>
        static PendingIntent Get(Kinds kind, int code, Intent intent, PendingIntentFlags flags)
        {
            // Matching here looks only at the component, action and data. Android's
            // Intent.filterEquals also compares the MIME type, package and categories.
            var existing = Phone.PendingIntents.FirstOrDefault(p => p.Kind == kind && p.RequestCode == code && p.Intent.Component == intent.Component
                && p.Intent.Action == intent.Action && p.Intent.Data?.ToString() == intent.Data?.ToString());
            if (existing != null && (flags & PendingIntentFlags.CancelCurrent) != 0)
            {
                Phone.PendingIntents.Remove(existing);
                Phone.CancelAlarm(existing);
                existing = null;
            }
            if (existing != null)
            {
                if ((flags & PendingIntentFlags.UpdateCurrent) != 0) existing.Intent = intent.Copy();
                return existing;
            }
            if ((flags & PendingIntentFlags.NoCreate) != 0) return null;
            var pi = new PendingIntent(kind, code, intent.Copy());
            Phone.PendingIntents.Add(pi);
            return pi;
        }

        public override string ToString() => Kind.ToString().ToLowerInvariant() + " #" + RequestCode + " " + Intent;
    }

    public class AlarmManager : Java.Lang.Object
    {
        /// <summary>
        /// Set fires exactly here, while Android may defer alarms set with Set in order to batch
        /// them.
        /// </summary>
        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation) => SetExact(type, triggerAtMillis, operation);
        public void SetExact(AlarmType type, long triggerAtMillis, PendingIntent operation) => Phone.SetAlarm(triggerAtMillis, operation);
        public void Cancel(PendingIntent operation) => Phone.CancelAlarm(operation);
    }

    /// <summary>Enqueue really fetches the URL (synchronously) into the request's destination file.</summary>
    public class DownloadManager : Java.Lang.Object
    {
        long lastId;
        public long Enqueue(Request request)
        {
            long id = ++lastId;
            Phone.Download(request.uri.ToString(), request.destination?.LocalPath);
            return id;
        }

        public class Request : Java.Lang.Object
        {
            internal readonly Net.Uri uri;
            internal Net.Uri destination;
            public Request(Net.Uri uri) { this.uri = uri; }
            public Request SetDestinationUri(Net.Uri uri) { destination = uri; return this; }
        }
    }
}

namespace Android.Support.V4.App
{
    /// <summary>
    /// Adds nothing to Activity, so there is no SupportFragmentManager as in the support library.
    /// </summary>
    public class FragmentActivity : Android.App.Activity { }
}
