// Stand-in for Android's view system (Android.Views, Android.Views.InputMethods): only what the
// NorriDor app calls. Views keep their state; the device reads it.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using AndroidStandIn;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum Keycode { Back = 4 }
    public enum KeyEventActions { Down = 0 }
    public enum MotionEventActions { Down = 0, Up = 1 }
    public enum FocusSearchDirection { Down = 130 }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; private set; }
        public Keycode KeyCode { get; private set; }
    }

    public class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action) { Action = action; }
        public MotionEventActions Action { get; private set; }
    }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;
        bool focused;

        public View(Context context) { Context = context; Id = NoId; Enabled = true; HorizontalScrollBarEnabled = VerticalScrollBarEnabled = true; }
        public View(Context context, IAttributeSet attrs) : this(context)
        {
            var a = attrs as LayoutAttrs;
            if (a != null) { Id = a.Id; Visibility = a.Visibility; }
        }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Id = NoId; Enabled = true; }

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }

        internal ViewGroup ParentGroup;
        internal Color? BackgroundColor;

        public Context Context { get; private set; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; }
        public bool Focusable { get; set; }
        public bool HorizontalScrollBarEnabled { get; set; }
        public bool VerticalScrollBarEnabled { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public int ScrollY { get; private set; }
        /// <summary>
        /// Always the device's token, unlike Android, which gives null for a view not attached to a
        /// window.
        /// </summary>
        public Android.OS.IBinder WindowToken { get { return Host.Current.WindowToken; } }

        public event EventHandler Click;

        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public void SetBackgroundColor(Color color) { BackgroundColor = color; }
        /// <summary>
        /// x is ignored and only ScrollY keeps y, unlike Android, which stores both scroll offsets.
        /// </summary>
        public void ScrollTo(int x, int y) { ScrollY = y; }
        public void BringToFront() { if (ParentGroup != null) ParentGroup.BringChildToFront(this); }
        /// <summary>
        /// Always false here, unlike Android, which consumes the event for a clickable view.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e) { return false; }

        /// <summary>Like a tap: nothing happens on a disabled view.</summary>
        public virtual bool PerformClick()
        {
            // Android's performClick calls the click listener even on a disabled view and returns
            // false when no listener is set; this one does nothing when disabled and returns true
            // whenever enabled.
            if (!Enabled) return false;
            var h = Click;
            if (h != null) h(this, EventArgs.Empty);
            return true;
        }

        public View FindViewById(int id) { return Find(id); }
        public T FindViewById<T>(int id) where T : View { return (T)Find(id); }
        internal virtual View Find(int id) { return Id == id ? this : null; }
        internal virtual IEnumerable<View> Tree() { yield return this; }

        internal View RootView { get { var v = this; while (v.ParentGroup != null) v = v.ParentGroup; return v; } }
        internal bool Shown { get { for (var v = this; v != null; v = v.ParentGroup) if (v.Visibility != ViewStates.Visible) return false; return true; } }

        // Focus: one focused view per view tree.
        public bool IsFocused { get { return focused; } }
        public bool HasFocus { get { foreach (var v in Tree()) if (v.focused) return true; return false; } }
        public bool RequestFocus() { return RequestFocus(FocusSearchDirection.Down); }
        public bool RequestFocus(FocusSearchDirection direction)
        {
            if (!Focusable || !Enabled || Visibility != ViewStates.Visible) return false;
            foreach (var v in RootView.Tree()) v.focused = false;
            focused = true;
            return true;
        }
        public void ClearFocus() { focused = false; }
        /// <summary>The next focusable view after this one in the tree, or null.</summary>
        public View FocusSearch(FocusSearchDirection direction)
        {
            bool after = false;
            // The direction is ignored: the search walks tree order, unlike Android, which picks
            // by screen position in the given direction.
            foreach (var v in RootView.Tree())
            {
                if (v == this) after = true;
                else if (after && v.Focusable && v.Enabled && v.Shown) return v;
            }
            return null;
        }
    }

    public abstract class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        protected ViewGroup(Context context) : base(context) { }
        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public class LayoutParams : Java.Lang.Object
        {
            public const int FillParent = -1;
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public int ChildCount { get { return Children.Count; } }
        public View GetChildAt(int index) { return index >= 0 && index < Children.Count ? Children[index] : null; }

        public void AddView(View child)
        {
            if (child.ParentGroup != null) throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.ParentGroup = this;
            Children.Add(child);
        }

        public void RemoveAllViews()
        {
            foreach (var c in Children) c.ParentGroup = null;
            Children.Clear();
        }

        public void BringChildToFront(View child) { if (Children.Remove(child)) Children.Add(child); }

        protected virtual bool OnRequestFocusInDescendants(int direction, Rect previouslyFocusedRect) { return false; }
        public virtual bool OnInterceptTouchEvent(MotionEvent ev) { return false; }

        internal override View Find(int id)
        {
            if (Id == id) return this;
            foreach (var c in Children) { var f = c.Find(id); if (f != null) return f; }
            return null;
        }

        internal override IEnumerable<View> Tree()
        {
            yield return this;
            foreach (var c in Children.ToArray()) foreach (var v in c.Tree()) yield return v;
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) { return new LayoutInflater(context); }

        public View Inflate(int resource, ViewGroup root) { return Inflate(resource, root, root != null); }

        /// <summary>Reads layout/NAME.xml (or drawable/NAME.xml for a drawable id) into a view tree.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Host.Current.Res.Inflate(context, resource);
            if (root == null || !attachToRoot) return view;
            root.AddView(view);
            return root;
        }
    }

    public class Window : Java.Lang.Object
    {
        internal Window(Android.App.Activity owner) { DecorView = new DecorView(owner); }
        public View DecorView { get; private set; }
        /// <summary>The focused view of this window, or else its decor view.</summary>
        public View CurrentFocus
        {
            get { foreach (var v in DecorView.Tree()) if (v.IsFocused) return v; return DecorView; }
        }
    }

    /// <summary>An activity's top view; the device uses it to know whose views it prints.</summary>
    internal class DecorView : Android.Widget.FrameLayout
    {
        internal DecorView(Android.App.Activity owner) : base(owner) { Owner = owner; }
        internal Android.App.Activity Owner { get; private set; }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0 }

    public class InputMethodManager : Java.Lang.Object
    {
        internal InputMethodManager() { }
        /// <summary>There is no soft keyboard here; hiding it always succeeds.</summary>
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) { return true; }
    }
}
