// Stand-in for Android's resource system: resolves the app's Resource ids by reflection and reads
// the files under Resources/ beside the app (layouts, drawables, values[-xx]) and inflates layouts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;

namespace AndroidStandIn
{
    /// <summary>What the inflater reads from a layout element: android:id, android:text, android:visibility.</summary>
    internal sealed class LayoutAttrs : IAttributeSet
    {
        public int Id = View.NoId;
        public string Text;
        public ViewStates Visibility;
    }

    internal sealed class ResTable
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        readonly Host host;
        readonly string dir;
        readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>>();
        readonly Dictionary<string, Dictionary<string, int>> ids = new Dictionary<string, Dictionary<string, int>>();
        readonly Dictionary<string, int> madeIds = new Dictionary<string, int>();
        readonly Dictionary<string, Dictionary<string, string>> values = new Dictionary<string, Dictionary<string, string>>();

        public ResTable(Host host, IEnumerable<Type> appTypes, string dir)
        {
            this.host = host;
            this.dir = dir;
            var res = appTypes.FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Id") != null && t.GetNestedType("Layout") != null);
            if (res != null) foreach (var k in res.GetNestedTypes()) Add(k.Name, k);
            Add("Android.Id", typeof(Android.Resource.Id));
        }

        void Add(string kind, Type t)
        {
            var n = names[kind] = new Dictionary<int, string>();
            var i = ids[kind] = new Dictionary<string, int>();
            foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral && f.FieldType == typeof(int)))
            {
                var v = (int)f.GetRawConstantValue();
                if (!n.ContainsKey(v)) n[v] = f.Name;
                i[f.Name] = v;
            }
        }

        public string Name(string kind, int id)
        {
            Dictionary<int, string> n;
            string s;
            return names.TryGetValue(kind, out n) && n.TryGetValue(id, out s) ? s : null;
        }

        string Need(string kind, int id)
        {
            var s = Name(kind, id);
            if (s == null) throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " (not a " + kind.ToLowerInvariant() + ")");
            return s;
        }

        /// <summary>A view id's name: the app's Resource.Id, the framework's, or one made for a layout id the app lacks.</summary>
        public string IdName(int id)
        {
            var s = Name("Id", id) ?? Name("Android.Id", id);
            if (s != null) return s;
            lock (madeIds) return madeIds.Where(p => p.Value == id).Select(p => p.Key).FirstOrDefault();
        }

        int IdOf(string spec)
        {
            bool framework = spec.StartsWith("@android:id/");
            var name = spec.Substring(spec.IndexOf('/') + 1);
            Dictionary<string, int> m;
            int v;
            if (ids.TryGetValue(framework ? "Android.Id" : "Id", out m) && m.TryGetValue(name, out v)) return v;
            lock (madeIds)
            {
                // An id the app's Resource.Id lacks gets 0x7f7f0000 plus the number made so far
                // (first 0x7f7f0000, next 0x7f7f0001), and a repeated name keeps its id; Android's
                // build gives each layout id a field.
                if (!madeIds.TryGetValue(name, out v)) madeIds[name] = v = 0x7f7f0000 + madeIds.Count;
                return v;
            }
        }

        public string GetString(int id) { return StringNamed(Need("String", id)); }

        public string StringNamed(string name)
        {
            var v = Value("string", name);
            if (v == null) throw new Resources.NotFoundException("String resource not found: " + name);
            return v;
        }

        public Android.Graphics.Color GetColor(int id)
        {
            var name = Need("Color", id);
            var v = Value("color", name);
            if (v == null) throw new Resources.NotFoundException("Color resource not found: " + name);
            v = v.Trim();
            // Short forms are widened by doubling each digit, so "#f0a" becomes "#ff00aa"; a
            // reference such as "@color/x" is not followed and ParseColor throws, unlike Android.
            if (v.Length == 4 || v.Length == 5) v = "#" + string.Concat(v.Substring(1).Select(c => new string(c, 2)));
            return Android.Graphics.Color.ParseColor(v);
        }

        /// <summary>A drawable's name, when its file exists.</summary>
        public string DrawableName(int id)
        {
            var name = Need("Drawable", id);
            if (FindFile("drawable", name, ".png", ".xml", ".jpg", ".gif", ".9.png") == null) throw new Resources.NotFoundException("Drawable file not found: drawable/" + name);
            return name;
        }

        /// <summary>Looks in values-LANG first (the current locale's language), then values.</summary>
        string Value(string element, string name)
        {
            string v;
            var lang = host.ResLanguage;
            // Only values-LANG and values are read; qualifiers such as a region (values-nl-rBE) or
            // screen size are never tried, unlike Android.
            if (!string.IsNullOrEmpty(lang) && Values("values-" + lang).TryGetValue(element + "/" + name, out v)) return v;
            return Values("values").TryGetValue(element + "/" + name, out v) ? v : null;
        }

        Dictionary<string, string> Values(string folder)
        {
            lock (values)
            {
                Dictionary<string, string> m;
                if (values.TryGetValue(folder, out m)) return m;
                m = values[folder] = new Dictionary<string, string>();
                var path = Path.Combine(dir, folder);
                if (Directory.Exists(path))
                    foreach (var file in Directory.GetFiles(path, "*.xml"))
                        foreach (var e in XDocument.Load(file).Root.Elements())
                            if (e.Attribute("name") != null) m[e.Name.LocalName + "/" + (string)e.Attribute("name")] = Unescape(e.Value);
                return m;
            }
        }

        static string Unescape(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') s = s.Substring(1, s.Length - 2);
            else s = System.Text.RegularExpressions.Regex.Replace(s, @"\s+", " ");
            var b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
                var c = s[++i];
                b.Append(c == 'n' ? '\n' : c == 't' ? '\t' : c);
            }
            return b.ToString();
        }

        string FindFile(string folder, string name, params string[] exts)
        {
            var d = Path.Combine(dir, folder);
            foreach (var e in exts) if (File.Exists(Path.Combine(d, name + e))) return Path.Combine(d, name + e);
            if (!Directory.Exists(d)) return null;
            return Directory.GetFiles(d).FirstOrDefault(f => exts.Any(e => string.Equals(Path.GetFileName(f), name + e, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>Builds the view tree of layout/NAME.xml, or drawable/NAME.xml for a drawable id.</summary>
        public View Inflate(Context context, int id)
        {
            string path;
            var layout = Name("Layout", id);
            if (layout != null) path = FindFile("layout", layout, ".xml");
            else
            {
                var drawable = Name("Drawable", id);
                if (drawable == null) throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " (not a layout)");
                path = FindFile("drawable", drawable, ".xml");
            }
            if (path == null) throw new Resources.NotFoundException("Layout file not found for " + (layout ?? Name("Drawable", id)));
            return Build(context, XDocument.Load(path).Root);
        }

        View Build(Context context, XElement e)
        {
            var name = e.Name.LocalName;
            var attrs = new LayoutAttrs();
            var id = (string)e.Attribute(A + "id");
            if (id != null) attrs.Id = IdOf(id);
            var text = (string)e.Attribute(A + "text");
            if (text != null) attrs.Text = text.StartsWith("@string/") ? StringNamed(text.Substring(8)) : text.Replace("\\n", "\n");
            var vis = (string)e.Attribute(A + "visibility");
            attrs.Visibility = vis == "gone" ? ViewStates.Gone : vis == "invisible" ? ViewStates.Invisible : ViewStates.Visible;

            var type = ViewType(name);
            // Only view classes are built: <include>, <merge> and any element with no matching
            // type throw here, while Android expands include and merge.
            if (type == null) throw new InvalidOperationException("Binary XML file: Error inflating class " + name);
            View view;
            try { view = (View)Activator.CreateInstance(type, context, attrs); }
            catch (TargetInvocationException x) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(x.InnerException).Throw(); throw; }
            var group = view as ViewGroup;
            if (group != null)
                foreach (var c in e.Elements().Where(c => c.Name.LocalName != "fragment" && c.Name.LocalName != "requestFocus"))
                    group.AddView(Build(context, c));
            return view;
        }

        Type ViewType(string name)
        {
            Type t;
            if (name.Contains("."))
                t = host.AppTypes.FirstOrDefault(x => x.FullName == name) ?? typeof(View).Assembly.GetType(name);
            else
                t = new[] { "Android.Widget.", "Android.Webkit.", "Android.Views." }.Select(ns => typeof(View).Assembly.GetType(ns + name)).FirstOrDefault(x => x != null);
            return t != null && typeof(View).IsAssignableFrom(t) && !t.IsAbstract && t.IsPublic ? t : null;
        }
    }
}
