// Stand-in for Mono.Android's Android.Views and Android.Views.Animations: only what the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;

namespace Android.Views
{
    /// <summary>
    /// Imitates the view tree the app builds: layouts come from AppResources, children sit in
    /// ViewGroup lists that are walked depth-first for id lookup, and a tap goes to Touch handlers
    /// before Click.
    /// </summary>
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum WindowFeatures { NoTitle = 1, ActionBar = 8 }
    public enum Keycode { Back = 4 }

    public class KeyEvent : Java.Lang.Object
    {
        internal KeyEvent() { }
    }

    public class View : Java.Lang.Object
    {
        internal ViewGroup parent;

        public View(Context context) { Context = context; }

        public Context Context { get; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public Java.Lang.Object Tag { get; set; }

        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;

        public View FindViewById(int id) => Tree().FirstOrDefault(v => v.Id == id && id != 0);
        public T FindViewById<T>(int id) where T : View => Cast<T>(FindViewById(id), id);
        /// <summary>
        /// Does nothing, so no colour is kept; Android's View repaints its background with it.
        /// </summary>
        public void SetBackgroundColor(Graphics.Color color) { }
        public void StartAnimation(Animations.Animation animation) { }

        internal static T Cast<T>(View v, int id) where T : View =>
            v == null || v is T ? (T)v : throw new InvalidCastException(
                $"view {AppResources.IdName(id)} is a {v.GetType().Name}, not a {typeof(T).Name}");

        /// <summary>This view and its descendants, in layout order.</summary>
        internal virtual IEnumerable<View> Tree() { yield return this; }

        internal bool IsShown
        {
            get { for (View v = this; v != null; v = v.parent) if (v.Visibility != ViewStates.Visible) return false; return true; }
        }

        /// <summary>A tap: Touch (a handler consumes it unless it sets Handled = false), else Click.</summary>
        internal virtual void Tap()
        {
            if (Touch != null)
            {
                var e = new TouchEventArgs(true);
                Touch(this, e);
                if (e.Handled) return;
            }
            PerformClick();
        }
        internal virtual void PerformClick() => Click?.Invoke(this, EventArgs.Empty);

        /// <summary>What `screen` shows after the id and type.</summary>
        internal virtual string Describe() => "";
        /// <summary>Extra lines `screen` shows under the view (list rows, plot series).</summary>
        internal virtual IEnumerable<string> Details() => Enumerable.Empty<string>();
        /// <summary>Brings adapter-backed views up to date (the layout pass of the real phone).</summary>
        internal virtual void Layout() { }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> children = new List<View>();
        public ViewGroup(Context context) : base(context) { }

        internal void Add(View child)
        {
            if (child == null) return;
            child.parent?.children.Remove(child);
            child.parent = this;
            children.Add(child);
        }
        internal override IEnumerable<View> Tree() => new[] { (View)this }.Concat(children.ToList().SelectMany(c => c.Tree()));
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            View v = AppResources.Inflate(context, resource);
            // With a root but attachToRoot false, the root is not used at all, while Android still
            // takes the inflated view's layout parameters from it.
            if (root == null || !attachToRoot) return v;
            root.Add(v);
            return root;
        }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public interface IMenu
    {
        IMenuItem FindItem(int id);
    }

    internal sealed class MenuItem : IMenuItem
    {
        public MenuItem(int id, string title) { ItemId = id; Title = title; }
        public int ItemId { get; }
        public string Title { get; }
    }

    internal sealed class Menu : IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
    }

    public class MenuInflater : Java.Lang.Object
    {
        public MenuInflater(Context context) { }
        public void Inflate(int menuRes, IMenu menu) => AppResources.InflateMenu(menuRes, (Menu)menu);
    }
}

namespace Android.Views.Animations
{
    public enum RepeatMode { Restart = 1, Reverse = 2 }

    /// <summary>Inert: nothing is drawn.</summary>
    public abstract class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
        public long StartOffset { get; set; }
        public RepeatMode RepeatMode { get; set; }
        public int RepeatCount { get; set; }
    }

    public class AlphaAnimation : Animation
    {
        public AlphaAnimation(float fromAlpha, float toAlpha) { }
    }
}
