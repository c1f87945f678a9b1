// Stand-in for Mono.Android's Android.Widget and Android.Webkit, plus OxyPlot.XamarinAndroid.PlotView and Com.Androidquery.AQuery: only what the app calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Host;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";
        public TextView(Context context) : base(context) { }
        public string Text { get => text; set => text = value ?? ""; }
        public string Hint { get; set; }
        public Android.Text.InputTypes InputType { get; set; }
        internal override string Describe() =>
            Phone.Quote(Text) + (Text.Length == 0 && Hint != null ? " hint " + Phone.Quote(Hint) : "");
    }

    public class EditText : TextView { public EditText(Context context) : base(context) { } }
    public class Button : TextView { public Button(Context context) : base(context) { } }

    public abstract class CompoundButton : Button
    {
        protected CompoundButton(Context context) : base(context) { }
        public bool Checked { get; set; }
        internal override void PerformClick() { Checked = !Checked; base.PerformClick(); }
        internal override string Describe() => base.Describe() + (Checked ? " checked" : " unchecked");
    }

    public class CheckBox : CompoundButton { public CheckBox(Context context) : base(context) { } }
    public class ToggleButton : CompoundButton { public ToggleButton(Context context) : base(context) { } }

    public class ImageView : View
    {
        internal string image; // what it shows: a drawable name, a bitmap, an image URL
        public ImageView(Context context) : base(context) { }
        public void SetImageBitmap(Bitmap bm) => image = bm?.Description;
        public void SetImageResource(int resId) => image = AppResources.DrawableName(resId);
        /// <summary>
        /// The scale type is ignored in this stub, unlike Android, where it decides how the image
        /// is sized and cropped within the view.
        /// </summary>
        public void SetScaleType(ScaleType scaleType) { }
        internal override string Describe() => image ?? "";

        public sealed class ScaleType : Java.Lang.Object
        {
            ScaleType() { }
            public static readonly ScaleType FitXy = new ScaleType();
        }
    }

    public class ImageButton : ImageView { public ImageButton(Context context) : base(context) { } }

    public class RatingBar : View
    {
        public RatingBar(Context context) : base(context) { }
        public float Rating { get; set; }
        internal override string Describe() => "rating " + Rating.ToString(CultureInfo.InvariantCulture);
    }

    public class TimePicker : View
    {
        public TimePicker(Context context) : base(context) { }
        public Java.Lang.Integer CurrentHour { get; set; } = new Java.Lang.Integer(DateTime.Now.Hour);
        public Java.Lang.Integer CurrentMinute { get; set; } = new Java.Lang.Integer(DateTime.Now.Minute);
        internal override string Describe() => $"{CurrentHour?.IntValue():00}:{CurrentMinute?.IntValue():00}";
    }

    public class FrameLayout : ViewGroup { public FrameLayout(Context context) : base(context) { } }
    public class LinearLayout : ViewGroup { public LinearLayout(Context context) : base(context) { } }
    public class RelativeLayout : ViewGroup { public RelativeLayout(Context context) : base(context) { } }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        /// <summary>
        /// The duration is ignored and Show reports the text at once, unlike Android, which puts a
        /// toast on screen for a short or long period.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.GetString(resId));
        public void Show() => Phone.Toast(text);
    }

    // ---- Adapters and the views that show them. Rows are built by the adapter (GetView) in the layout
    // pass that follows each device command, and again after NotifyDataSetChanged.

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal readonly List<AdapterView> views = new List<AdapterView>();
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual void NotifyDataSetChanged() { foreach (var v in views) v.dirty = true; }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.Box(this[position]);
    }

    /// <summary>Rows are TextViews (id Android.Resource.Id.Text1 for SimpleListItem1) showing each item's text.</summary>
    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        readonly Context context;
        readonly int resource;
        readonly IList<T> items;
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            this.context = context; resource = textViewResourceId; items = objects;
        }
        public override int Count => items.Count;
        public override T this[int position] => items[position];
        public override long GetItemId(int position) => position;
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? (resource == Resource.Layout.SimpleListItem1
                ? new TextView(context) { Id = Resource.Id.Text1 } : AppResources.Inflate(context, resource));
            // Any inflated layout works here because the first TextView in its tree takes the
            // item's text, whereas Android's ArrayAdapter with this constructor throws
            // IllegalStateException unless the row itself is a TextView.
            var text = view.Tree().OfType<TextView>().First();
            text.Text = items[position]?.ToString();
            return view;
        }
    }

    public abstract class BaseExpandableListAdapter : Java.Lang.Object
    {
        internal readonly List<AdapterView> views = new List<AdapterView>();
        public abstract int GroupCount { get; }
        public abstract int GetChildrenCount(int groupPosition);
        public abstract Java.Lang.Object GetGroup(int groupPosition);
        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);
        public abstract long GetGroupId(int groupPosition);
        public abstract long GetChildId(int groupPosition, int childPosition);
        public abstract bool HasStableIds { get; }
        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        public abstract bool IsChildSelectable(int groupPosition, int childPosition);
        public virtual void NotifyDataSetChanged() { foreach (var v in views) v.dirty = true; }
    }

    public abstract class AdapterView : ViewGroup
    {
        internal bool dirty;
        internal List<View> rows = new List<View>();
        BaseAdapter adapter;
        View emptyView;

        protected AdapterView(Context context) : base(context) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public BaseAdapter Adapter
        {
            get => adapter;
            set { adapter?.views.Remove(this); adapter = value; value?.views.Add(this); dirty = true; UpdateEmpty(); }
        }

        /// <summary>As Android: while the adapter is empty the empty view shows and the list is gone.</summary>
        public View EmptyView { get => emptyView; set { emptyView = value; UpdateEmpty(); } }

        public Java.Lang.Object GetItemAtPosition(int position) => adapter?.GetItem(position);

        internal virtual int RowCount => adapter?.Count ?? 0;
        internal virtual long RowId(int position) => adapter.GetItemId(position);
        internal View RowView(int position) => position < rows.Count ? rows[position] : null;

        internal void UpdateEmpty()
        {
            if (emptyView == null) return;
            bool empty = RowCount == 0;
            emptyView.Visibility = empty ? ViewStates.Visible : ViewStates.Gone;
            Visibility = empty ? ViewStates.Gone : ViewStates.Visible;
        }

        internal override void Layout()
        {
            if (!dirty) return;
            dirty = false;
            var scrap = new Queue<View>(rows.Where(r => r != null));
            rows = new List<View>();
            // A row is built for every item on each dirty layout, whereas Android's ListView
            // builds and recycles rows only for the items on screen.
            for (int i = 0; i < RowCount; i++) rows.Add(adapter.GetView(i, scrap.Count > 0 ? scrap.Dequeue() : null, this));
            UpdateEmpty();
        }

        internal virtual void ClickRow(int position) =>
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, RowView(position), position, RowId(position)));
        internal void LongClickRow(int position) =>
            ItemLongClick?.Invoke(this, new ItemLongClickEventArgs(true, this, RowView(position), position, RowId(position)));
        internal void SelectRow(int position) =>
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, RowView(position), position, RowId(position)));

        internal override string Describe() => RowCount + " rows";
        internal override IEnumerable<string> Details() => rows.Select((r, i) => $"[{i}] {RowText(r)}");

        /// <summary>A row as `screen` shows it: its visible texts joined, or else its images.</summary>
        internal static string RowText(View row)
        {
            if (row == null) return "";
            var shown = row.Tree().Where(v => v.IsShown).ToList();
            var texts = shown.OfType<TextView>().Select(t => t.Text).Where(t => t.Length > 0).ToList();
            if (texts.Count == 0) texts = shown.OfType<ImageView>().Select(v => v.image).Where(s => s != null).ToList();
            return string.Join(" | ", texts);
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) { Handled = handled; Parent = parent; View = view; Position = position; Id = id; }
            public bool Handled { get; set; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public class ListView : AdapterView { public ListView(Context context) : base(context) { } }
    public class Gallery : AdapterView { public Gallery(Context context) : base(context) { } }

    /// <summary>Items come from android:entries (or an adapter); `item ID N` selects entry N and fires ItemSelected.</summary>
    public class Spinner : AdapterView
    {
        int selected;
        public Spinner(Context context) : base(context) { }
        internal void SetEntries(IList<string> entries) => Adapter = new ArrayAdapter<string>(Context, Resource.Layout.SimpleListItem1, entries);
        /// <summary>
        /// No rows are built, so the adapter's GetView is never called and ItemSelected fires only
        /// through ClickRow, whereas Android's Spinner gets its shown view from GetView and reports
        /// the first selection after layout.
        /// </summary>
        internal override void Layout() => dirty = false;
        internal override void ClickRow(int position) { selected = position; SelectRow(position); }
        string Item(int i) => GetItemAtPosition(i)?.ToString();
        internal override string Describe() => RowCount == 0 ? "empty" :
            Phone.Quote(Item(Math.Min(selected, RowCount - 1))) + " [" + string.Join(", ", Enumerable.Range(0, RowCount).Select(Item)) + "]";
        internal override IEnumerable<string> Details() => Enumerable.Empty<string>();
    }


    /// <summary>Flat positions count a group, then its children if it is expanded, then the next group.</summary>
    public class ExpandableListView : ListView
    {
        const long PackedNull = 0xFFFFFFFFL;
        BaseExpandableListAdapter adapter;
        readonly HashSet<int> expanded = new HashSet<int>();
        List<(int group, int child)> rendered = new List<(int, int)>();
        bool rendering;

        public ExpandableListView(Context context) : base(context) { }

        public void SetAdapter(BaseExpandableListAdapter a)
        {
            adapter?.views.Remove(this);
            adapter = a;
            a?.views.Add(this);
            dirty = true;
            UpdateEmpty();
        }
        public bool ExpandGroup(int groupPos) => Changed(expanded.Add(groupPos));
        public bool CollapseGroup(int groupPos) => Changed(expanded.Remove(groupPos));
        public bool IsGroupExpanded(int groupPosition) => expanded.Contains(groupPosition);
        bool Changed(bool changed) { if (changed && !rendering) dirty = true; return changed; }

        public long GetExpandableListPosition(int flatListPosition)
        {
            var flat = Flat().ToList();
            if (flatListPosition < 0 || flatListPosition >= flat.Count) return PackedNull;
            var (g, c) = flat[flatListPosition];
            long packed = (long)(g & 0x7FFFFFFF) << 32;
            return c < 0 ? packed : long.MinValue | packed | (c & 0xFFFFFFFFL);
        }
        public static int GetPackedPositionGroup(long packedPosition) =>
            packedPosition == PackedNull ? -1 : (int)((packedPosition & 0x7FFFFFFF00000000L) >> 32);

        IEnumerable<(int group, int child)> Flat()
        {
            if (adapter == null) yield break;
            for (int g = 0; g < adapter.GroupCount; g++)
            {
                yield return (g, -1);
                if (expanded.Contains(g))
                    for (int c = 0; c < adapter.GetChildrenCount(g); c++) yield return (g, c);
            }
        }

        internal override int RowCount => Flat().Count();
        internal override long RowId(int position)
        {
            var (g, c) = Flat().ElementAt(position);
            return c < 0 ? adapter.GetGroupId(g) : adapter.GetChildId(g, c);
        }

        internal override void Layout()
        {
            if (!dirty) return;
            dirty = false;
            rendering = true;
            try
            {
                // Recycle group rows as group views and child rows as child views, as Android does.
                var groupScrap = new Queue<View>(rows.Where((r, i) => r != null && rendered[i].child < 0));
                var childScrap = new Queue<View>(rows.Where((r, i) => r != null && rendered[i].child >= 0));
                rows = new List<View>();
                rendered = new List<(int, int)>();
                // Flat() is lazy: a group's view is built before its expansion is read, so an adapter
                // that expands its group in GetGroupView gets that group's children at once.
                foreach (var (g, c) in Flat())
                {
                    rows.Add(c < 0
                        ? adapter.GetGroupView(g, expanded.Contains(g), groupScrap.Count > 0 ? groupScrap.Dequeue() : null, this)
                        : adapter.GetChildView(g, c, c == adapter.GetChildrenCount(g) - 1, childScrap.Count > 0 ? childScrap.Dequeue() : null, this));
                    rendered.Add((g, c));
                }
            }
            finally { rendering = false; }
            UpdateEmpty();
        }

        /// <summary>A group row expands or collapses its group; a child row is an item click.</summary>
        internal override void ClickRow(int position)
        {
            var (g, c) = Flat().ElementAt(position);
            if (c >= 0) { base.ClickRow(position); return; }
            if (!CollapseGroup(g)) ExpandGroup(g);
            Phone.Print($"group {g} {(IsGroupExpanded(g) ? "expanded" : "collapsed")}");
        }

        internal override IEnumerable<string> Details() =>
            rows.Select((r, i) => rendered[i].child < 0
                ? $"[{i}] {(expanded.Contains(rendered[i].group) ? "-" : "+")} {RowText(r)}"
                : $"[{i}]   {RowText(r)}");
    }
}

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebViewClient : Java.Lang.Object { }

    /// <summary>Records what it is asked to load; nothing is fetched.</summary>
    public class WebView : View
    {
        readonly List<string> history = new List<string>();
        public WebView(Context context) : base(context) { }
        public WebSettings Settings { get; } = new WebSettings();
        /// <summary>The current page: the last URL loaded, or "data:" and the HTML given to LoadDataWithBaseURL.</summary>
        public string Url => history.LastOrDefault();
        public void LoadUrl(string url) => history.Add(url);
        /// <summary>For tests: the body of the last PostUrl, as text.</summary>
        public string PostData { get; private set; }
        public void PostUrl(string url, byte[] postData) { history.Add(url); PostData = System.Text.Encoding.UTF8.GetString(postData); }
        /// <summary>
        /// Only the data is kept, and the base URL, MIME type, encoding and history URL are
        /// ignored, whereas Android uses them to resolve links, decode the data and fill the
        /// history.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) => history.Add("data:" + data);
        public bool CanGoBack() => history.Count > 1;
        public void GoBack() { if (CanGoBack()) history.RemoveAt(history.Count - 1); }
        /// <summary>
        /// The client is ignored, so none of its callbacks ever runs, unlike Android, which routes
        /// page loads through the WebViewClient.
        /// </summary>
        public void SetWebViewClient(WebViewClient client) { }
        internal override string Describe() =>
            Url == null ? "blank" : Url.StartsWith("data:") ? "data " + Phone.Quote(Url.Substring(5)) : "url " + Url;
    }
}

namespace OxyPlot.XamarinAndroid
{
    using OxyPlot.Axes;
    using OxyPlot.Series;

    /// <summary>Stand-in for OxyPlot.Xamarin.Android's PlotView: holds the model; `screen` lists its series.</summary>
    public class PlotView : View
    {
        public PlotView(Context context) : base(context) { }
        public PlotModel Model { get; set; }

        internal override string Describe() => Model == null ? "empty" : Phone.Quote(Model.Title ?? "");

        internal override IEnumerable<string> Details()
        {
            if (Model == null) yield break;
            var timeAxis = Model.Axes.OfType<DateTimeAxis>().FirstOrDefault();
            string X(double x) => timeAxis == null ? N(x) : timeAxis.ConvertToDateTime(x).ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
            foreach (var s in Model.Series)
            {
                IEnumerable<string> points = s switch
                {
                    DataPointSeries d => (d.Points.Count > 0 ? d.Points : d.ItemsSource?.OfType<object>().Select(o =>
                        o is DataPoint p ? p : o is IDataPointProvider dp ? dp.GetDataPoint() : DataPoint.Undefined) ?? Enumerable.Empty<DataPoint>())
                        .Select(p => $"({X(p.X)}, {N(p.Y)})"),
                    ScatterSeries sc => sc.Points.Select(p => $"({X(p.X)}, {N(p.Y)})"),
                    BarSeries b => b.Items.Select(i => N(i.Value)),
                    _ => Enumerable.Empty<string>(),
                };
                yield return $"{s.GetType().Name} {Phone.Quote(s.Title ?? "")}: {string.Join(" ", points)}".TrimEnd();
            }
        }
        static string N(double d) => d.ToString("0.##", CultureInfo.InvariantCulture);
    }
}

namespace Com.Androidquery
{
    using Android.Widget;

    /// <summary>Stand-in for Android Query (AQuery): sets images on the selected ImageView; URLs are shown, not fetched.</summary>
    public class AQuery : Java.Lang.Object
    {
        View current;
        public AQuery(View root) { current = root; }
        public Bitmap GetCachedImage(int resId) => BitmapFactory.DecodeResource(null, resId);
        /// <summary>
        /// This is always false here, whereas AQuery returns true while a list is scrolling fast
        /// and the image is not yet cached, so the caller can show a placeholder.
        /// </summary>
        public bool ShouldDelay(int position, View convertView, ViewGroup parent, string url) => false;
        public AQuery Id(View view) { current = view; return this; }
        public AQuery Image(int resId) { (current as ImageView)?.SetImageResource(resId); return this; }
        public AQuery Image(Bitmap bm, float ratio) { (current as ImageView)?.SetImageBitmap(bm); return this; }
        public AQuery Image(string url, bool memCache, bool fileCache, int targetWidth, int fallbackId, Bitmap preset, int animId, float ratio)
        {
            // Only the URL is recorded, and caching, target width, fallback, preset, animation and
            // ratio are ignored, whereas AQuery downloads the image and applies them.
            if (current is ImageView iv) iv.image = "url " + url;
            return this;
        }
    }
}
