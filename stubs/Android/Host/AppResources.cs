// Part of the stand-in for the Android host: the app's resources (what aapt and the resource system do on a phone).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
    /// <summary>Reads the resources embedded in the app assembly (Resources/layout|menu|values/*.xml,
    /// AndroidManifest.xml) and maps ids to names by reflection on the app's Resource class.</summary>
    internal static class AppResources
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        static Assembly app;
        static Dictionary<string, string> files; // logical name, lower case -> manifest resource name
        static Dictionary<string, Dictionary<int, string>> names; // kind (Layout, Id, ...) -> id -> name
        static Dictionary<string, Dictionary<string, int>> ids;
        static Dictionary<string, Dictionary<string, string>> strings; // "" or language -> name -> text
        static Dictionary<string, string[]> arrays;
        internal static string PackageName, AppLabel;

        internal static void Load(Assembly assembly, Type[] types)
        {
            app = assembly;
            files = assembly.GetManifestResourceNames().GroupBy(n => n.Replace('\\', '/').ToLowerInvariant()).ToDictionary(g => g.Key, g => g.First());
            names = new Dictionary<string, Dictionary<int, string>>();
            ids = new Dictionary<string, Dictionary<string, int>>();
            var resource = types.Where(t => t.Name == "Resource" && t.GetNestedType("Layout") != null)
                .OrderBy(t => t.Namespace == assembly.GetName().Name ? 0 : 1).FirstOrDefault();
            foreach (var kind in resource?.GetNestedTypes() ?? new Type[0])
            {
                var byId = names[kind.Name] = new Dictionary<int, string>();
                var byName = ids[kind.Name] = new Dictionary<string, int>();
                foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    int v = (int)(f.IsLiteral ? f.GetRawConstantValue() : f.GetValue(null));
                    byId.TryAdd(v, f.Name);
                    byName[f.Name] = v;
                }
            }

            strings = new Dictionary<string, Dictionary<string, string>>();
            arrays = new Dictionary<string, string[]>();
            // Only folders named values or values-LETTERS are read, so a folder with a region, API
            // level or other qualifier is skipped, whereas Android picks the best match among all
            // qualifiers.
            foreach (var key in files.Keys.Where(k => Regex.IsMatch(k, @"^resources/values(-[a-z]+)?/[^/]+\.xml$")))
            {
                string dir = key.Split('/')[1];
                string lang = dir.Contains('-') ? dir.Substring(dir.IndexOf('-') + 1) : "";
                if (!strings.TryGetValue(lang, out var table)) strings[lang] = table = new Dictionary<string, string>();
                foreach (var e in Xml(key).Root.Elements())
                {
                    string name = (string)e.Attribute("name");
                    if (name == null) continue;
                    // Arrays are taken only from the default folder, unlike Android, which
                    // localizes them as it does strings.
                    if (e.Name.LocalName == "string") table[name] = Unescape(e.Value);
                    else if (e.Name.LocalName.EndsWith("array") && lang == "")
                        arrays[name] = e.Elements("item").Select(i => Unescape(i.Value)).ToArray();
                }
            }

            var manifest = files.ContainsKey("androidmanifest.xml") ? Xml("androidmanifest.xml").Root : null;
            PackageName = (string)manifest?.Attribute("package");
            AppLabel = Text((string)manifest?.Element("application")?.Attribute(A + "label"));
        }

        static XDocument Xml(string key)
        {
            using var s = app.GetManifestResourceStream(files[key]);
            return XDocument.Load(s);
        }

        static XElement Resource(string folder, string kind, int id)
        {
            string name = Name(kind, id) ?? throw new ArgumentException($"no {kind} resource with id {id}");
            string key = $"resources/{folder}/{name.ToLowerInvariant()}.xml";
            if (!files.ContainsKey(key)) throw new FileNotFoundException($"Resources/{folder}/{name}.xml is not in the app");
            return Xml(key).Root;
        }

        internal static string Name(string kind, int id) =>
            names != null && names.TryGetValue(kind, out var m) && m.TryGetValue(id, out var n) ? n : null;

        static int? Id(string kind, string name) =>
            ids != null && ids.TryGetValue(kind, out var m) && m.TryGetValue(name, out var v) ? v : null;

        /// <summary>An id's name as `screen` shows it: the Resource.Id name, or android:NAME for Android's own ids.</summary>
        internal static string IdName(int id) =>
            Name("Id", id) ?? Platform(typeof(Android.Resource.Id), id) ?? (id == 0 ? "(no id)" : id.ToString());

        /// <summary>The id named in a command: a Resource.Id name, or android:NAME.</summary>
        internal static int? IdOf(string name) =>
            name.StartsWith("android:") ? AndroidId(typeof(Android.Resource.Id), name.Substring(8)) : Id("Id", name);

        internal static string DrawableName(int id) =>
            id == 0 ? null : "@" + (Name("Drawable", id) != null ? "drawable/" + Name("Drawable", id)
                : Platform(typeof(Android.Resource.Drawable), id) is string a ? a.Replace(":", ":drawable/") : "drawable#" + id);

        static string Platform(Type t, int id) =>
            t.GetFields().Where(f => (int)f.GetRawConstantValue() == id).Select(f => "android:" + Snake(f.Name)).FirstOrDefault();
        static int? AndroidId(Type t, string name) =>
            t.GetFields().Where(f => Snake(f.Name) == name).Select(f => (int?)(int)f.GetRawConstantValue()).FirstOrDefault();
        static string Snake(string pascal) => Regex.Replace(pascal, "(?<=[a-z])([A-Z])", "_$1").ToLowerInvariant();

        /// <summary>A string in the configured language (values-LANG) or the default one (values).</summary>
        internal static string GetString(int id)
        {
            string name = Name("String", id) ?? throw new Android.Content.Res.Resources.NotFoundException("String resource ID #0x" + id.ToString("x"));
            return StringNamed(name) ?? throw new Android.Content.Res.Resources.NotFoundException("String resource " + name + " is not in strings.xml");
        }

        static string StringNamed(string name)
        {
            string lang = (Content.Res.Resources.Instance.locale ?? Java.Util.Locale.Default).Language;
            if (strings.TryGetValue(lang, out var t) && t.TryGetValue(name, out var s)) return s;
            return strings.TryGetValue("", out t) && t.TryGetValue(name, out s) ? s : null;
        }

        /// <summary>An attribute's text: @string/NAME resolved, a literal as is.</summary>
        internal static string Text(string value) =>
            value != null && value.StartsWith("@string/") ? StringNamed(value.Substring(8)) ?? value : value;

        static string Unescape(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[^1] == '"') s = s.Substring(1, s.Length - 2);
            else s = Regex.Replace(s, @"\s+", " ");
            return Regex.Replace(s, @"\\(.)", m => m.Groups[1].Value switch { "n" => "\n", "t" => "\t", var c => c });
        }

        internal static string ActivityLabel(Type type)
        {
            var attr = type.GetCustomAttribute<App.ActivityAttribute>();
            return Text(attr?.Label) ?? AppLabel ?? type.Name;
        }

        // ---- Inflating layouts and menus.

        internal static View Inflate(Context context, int layoutId)
        {
            var root = Resource("layout", "Layout", layoutId);
            return Build(context, root);
        }

        static View Build(Context context, XElement e)
        {
            if (e.Name.LocalName == "include")
            {
                string layout = ((string)e.Attribute("layout") ?? "").Replace("@layout/", "");
                var included = Inflate(context, Id("Layout", layout) ?? throw new ArgumentException("no layout " + layout));
                if (RefId((string)e.Attribute(A + "id")) is int incId) included.Id = incId;
                return included;
            }
            var view = (View)Activator.CreateInstance(WidgetType(e), context);
            if (RefId((string)e.Attribute(A + "id")) is int id) view.Id = id;
            string Attr(string n) => (string)e.Attribute(A + n);
            if (view is TextView tv)
            {
                tv.Text = Text(Attr("text"));
                tv.Hint = Text(Attr("hint"));
            }
            if (view is CompoundButton cb) cb.Checked = Attr("checked") == "true";
            if (view is ImageView iv && Attr("src") is string src) iv.image = src;
            if (view is Spinner sp && Attr("entries") is string entries)
                sp.SetEntries(arrays.TryGetValue(entries.Replace("@array/", ""), out var items) ? items.Select(Text).ToList() : new List<string>());
            if (Attr("enabled") == "false") view.Enabled = false;
            view.Visibility = Attr("visibility") switch { "invisible" => ViewStates.Invisible, "gone" => ViewStates.Gone, _ => ViewStates.Visible };
            if (view is ViewGroup g)
                foreach (var child in e.Elements()) g.Add(Build(context, child));
            return view;
        }

        static int? RefId(string value)
        {
            if (value == null) return null;
            var m = Regex.Match(value, @"^@(\+)?(android:)?id/(.+)$");
            if (!m.Success) return null;
            return m.Groups[2].Success ? AndroidId(typeof(Android.Resource.Id), m.Groups[3].Value)
                : Id("Id", m.Groups[3].Value) ?? throw new ArgumentException($"layout id {value} is not in Resource.Id");
        }

        /// <summary>A widget simple name is looked up in Android.Widget, Android.Webkit and Android.Views; a
        /// qualified name in every loaded assembly. Anything else is a plain ViewGroup, or TextView/View.</summary>
        static Type WidgetType(XElement e)
        {
            string name = e.Name.LocalName;
            var mine = typeof(View).Assembly;
            Type t = name.Contains('.')
                ? AppDomain.CurrentDomain.GetAssemblies().Prepend(app).Prepend(mine)
                    .Select(a => a.GetType(name, false, true)).FirstOrDefault(x => x != null)
                : new[] { "Android.Widget.", "Android.Webkit.", "Android.Views." }.Select(ns => mine.GetType(ns + name)).FirstOrDefault(x => x != null);
            if (t != null && typeof(View).IsAssignableFrom(t) && !t.IsAbstract) return t;
            return e.HasElements ? typeof(ViewGroup) : e.Attribute(A + "text") != null ? typeof(TextView) : typeof(View);
        }

        internal static void InflateMenu(int menuId, Menu menu)
        {
            // Items are read from the whole tree, so submenu items join the top menu flat, and
            // groups, icons and other item attributes are dropped, unlike Android's MenuInflater.
            foreach (var item in Resource("menu", "Menu", menuId).Descendants("item"))
                menu.Items.Add(new Views.MenuItem(RefId((string)item.Attribute(A + "id")) ?? 0, Text((string)item.Attribute(A + "title"))));
        }
    }
}
