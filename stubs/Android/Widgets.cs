// Stand-in for Android's widgets (Android.Widget): only what the NorriDor app calls.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using AndroidStandIn;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { TextSize = 14; }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            TextSize = 14;
            var a = attrs as LayoutAttrs;
            if (a != null && a.Text != null) text = a.Text;
        }

        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public string Text { get { return text; } set { SetText(value, BufferType.Normal); } }
        /// <summary>
        /// The getter wraps the plain text in a new SpannableString and the setter keeps only
        /// ToString, so spans set on the text are lost, unlike Android, which keeps them.
        /// </summary>
        public Java.Lang.ICharSequence TextFormatted { get { return new SpannableString(text); } set { SetText(value, BufferType.Spannable); } }
        public string Error { get; set; }
        public float TextSize { get; set; }
        public Color? TextColor { get; private set; }
        public Typeface Typeface { get; private set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }

        public void SetText(Java.Lang.ICharSequence text, BufferType type) { SetText(text == null ? null : text.ToString(), type); }

        /// <summary>Sets the text and fires TextChanged and AfterTextChanged, as typing would.</summary>
        public void SetText(string value, BufferType type)
        {
            var before = text.Length;
            text = value ?? "";
            var changed = TextChanged;
            if (changed != null) changed(this, new TextChangedEventArgs(text, 0, before, text.Length));
            var after = AfterTextChanged;
            if (after != null) after(this, new AfterTextChangedEventArgs());
        }

        public void SetTextColor(Color color) { TextColor = color; }
        /// <summary>
        /// The style argument is ignored, unlike Android, which derives a bold or italic face from
        /// it.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) { Typeface = tf; }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { Focusable = true; }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { Focusable = true; }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { Focusable = true; }
    }

    public class CheckBox : Button
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public bool Checked { get; set; }

        /// <summary>A tap toggles the box, then the click fires.</summary>
        public override bool PerformClick()
        {
            // Unlike Android, a disabled box neither toggles nor clicks.
            if (!Enabled) return false;
            Checked = !Checked;
            return base.PerformClick();
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        internal string Drawable { get; private set; }
        /// <summary>Throws Resources.NotFoundException for a drawable the app does not have.</summary>
        public void SetImageResource(int resId) { Drawable = Host.Current.Res.DrawableName(resId); }
        public void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable) { Drawable = drawable == null ? null : drawable.ToString(); }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// defStyle is dropped, unlike Android, which applies that default style.
        /// </summary>
        public ScrollView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
    }

    public interface IListAdapter
    {
        int Count { get; }
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface ISectionIndexer
    {
        int GetPositionForSection(int section);
        int GetSectionForPosition(int position);
        Java.Lang.Object[] GetSections();
    }

    /// <summary>The device asks GetView for each row when it shows a list.</summary>
    public abstract class BaseAdapter<T> : Java.Lang.Object, IListAdapter
    {
        public abstract T this[int position] { get; }
        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        /// <summary>
        /// Empty body, unlike Android, which tells the adapter's registered observers so attached
        /// lists refresh.
        /// </summary>
        public void NotifyDataSetChanged() { }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        internal void PerformItemClick(View view, int position, long id)
        {
            var h = ItemClick;
            if (h != null) h(this, new ItemClickEventArgs(this, view, position, id));
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { Focusable = true; }
        public IListAdapter Adapter { get; set; }
        /// <summary>
        /// Empty body: nothing is redrawn, unlike Android, which rebuilds the visible rows.
        /// </summary>
        public void InvalidateViews() { }
    }

    public class TabWidget : LinearLayout
    {
        public TabWidget(Context context, IAttributeSet attrs) : base(context, attrs) { }
        internal int Selected;
        public void SetCurrentTab(int index) { Selected = index; }
    }

    /// <summary>Tabs; its owner (a TabActivity) shows the current tab's activity in the tab content.</summary>
    public class TabHost : FrameLayout
    {
        internal readonly List<TabSpec> Tabs = new List<TabSpec>();
        internal Android.App.TabActivity Owner;
        int current = -1;

        public TabHost(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public class TabSpec : Java.Lang.Object
        {
            internal TabSpec(string tag) { Tag = tag; }
            public string Tag { get; private set; }
            internal View Indicator;
            internal Intent Content;
            public TabSpec SetIndicator(View view) { Indicator = view; return this; }
            public TabSpec SetContent(Intent intent) { Content = intent; return this; }
        }

        public class TabChangeEventArgs : EventArgs
        {
            public TabChangeEventArgs(string tabId) { TabId = tabId; }
            public string TabId { get; private set; }
        }

        public event EventHandler<TabChangeEventArgs> TabChanged;

        public TabWidget TabWidget { get { return Part<TabWidget>(Android.Resource.Id.tabs, "TabWidget", "tabs"); } }
        internal FrameLayout TabContent { get { return Part<FrameLayout>(Android.Resource.Id.tabcontent, "FrameLayout", "tabcontent"); } }

        T Part<T>(int id, string type, string name) where T : View
        {
            var v = FindViewById(id) as T;
            if (v == null) throw new InvalidOperationException("Your TabHost must have a " + type + " whose id attribute is 'android.R.id." + name + "'");
            return v;
        }

        public TabSpec NewTabSpec(string tag) { return new TabSpec(tag); }

        public void AddTab(TabSpec tabSpec)
        {
            if (tabSpec.Indicator == null || tabSpec.Content == null) throw new ArgumentException("you must specify a way to create the tab indicator and content.");
            TabWidget.AddView(tabSpec.Indicator);
            Tabs.Add(tabSpec);
            if (current == -1) CurrentTab = 0;
        }

        public string CurrentTabTag { get { return current >= 0 ? Tabs[current].Tag : null; } }

        /// <summary>Switching shows the tab's activity and then fires TabChanged.</summary>
        public int CurrentTab
        {
            get { return current; }
            set
            {
                if (value < 0 || value >= Tabs.Count || value == current) return;
                current = value;
                if (Owner != null) Owner.ShowTab(this, Tabs[value], value);
                var h = TabChanged;
                if (h != null) h(this, new TabChangeEventArgs(CurrentTabTag));
            }
        }
    }
}
