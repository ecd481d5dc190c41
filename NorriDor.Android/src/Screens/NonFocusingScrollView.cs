/*
 * A ScrollView that refuses focus requests from its children and whose scrolling can be switched
 * off. While mScrollable is false, which is its initial value, it does not intercept touches and
 * does not handle down or up events itself. Other actions still reach the base handler.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using Android.Util;

namespace NorriDor.Android.Screens
{
	public class NonFocusingScrollView : ScrollView
	{
	    private bool mScrollable;
	    
	    protected NonFocusingScrollView(IntPtr javaReference, JniHandleOwnership transfer): base(javaReference, transfer) {}
	    public NonFocusingScrollView(Context context):base(context) {}
	    public NonFocusingScrollView(Context context, IAttributeSet attrs):base(context, attrs) {}
	    public NonFocusingScrollView(Context context, IAttributeSet attrs, int defStyle):base(context, attrs, defStyle) {}
    	/// <summary>
    	/// Returning true reports focus as handled without passing it to a child, so a focused
    	/// child does not make the view scroll to it.
    	/// </summary>
    	protected override Boolean OnRequestFocusInDescendants(int direction, global::Android.Graphics.Rect previouslyFocusedRect) 
    	{
    		return true;
    	}
	    
	    public void setScrollingEnabled(bool enabled) 
	    {
	        mScrollable = enabled;
	    }
	
	    public bool isScrollable() 
	    {
	        return mScrollable;
	    }
	
	    /// <summary>
	    /// When scrolling is off, down and up events return false. Move and the other actions still
	    /// go to the base ScrollView.
	    /// </summary>
	    public override bool OnTouchEvent(MotionEvent e) 
	    {
	    	
	        switch (e.Action) 
	        {
	            case MotionEventActions.Down:
	                if (mScrollable)
	                    return base.OnTouchEvent(e);
	                return mScrollable;
	            case MotionEventActions.Up:
	                if (mScrollable)
	                    return base.OnTouchEvent(e);
	                return mScrollable;
	            default:
	                return base.OnTouchEvent(e);
	        }
	    }
	
	    public override bool OnInterceptTouchEvent(MotionEvent ev) 
	    {
	        // When not scrollable, the view does not intercept, so the child views get the whole
	        // gesture.
	        if (!mScrollable) return false;
	        return base.OnInterceptTouchEvent(ev);
	    }
	}
}
