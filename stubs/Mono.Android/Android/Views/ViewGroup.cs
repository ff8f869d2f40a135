// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public abstract class ViewGroup : View, IViewParent, IViewManager
	{
		public class LayoutParams : Java.Lang.Object
		{
			public const int FillParent = -1;
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public LayoutParams (LayoutParams source) : this (source.Width, source.Height)
			{
			}

			public LayoutParams (Context c, IAttributeSet attrs) : this (Size (attrs, "layout_width"), Size (attrs, "layout_height"))
			{
			}

			/// <summary>
			/// A missing attribute, or a value that does not resolve, gives WrapContent here;
			/// Android throws when layout_width or layout_height is missing.
			/// </summary>
			static int Size (IAttributeSet attrs, string name)
			{
				var v = (attrs as XmlAttributeSet)?.Get (name);
				switch (v) {
				case null:
				case "wrap_content":
					return WrapContent;
				case "match_parent":
				case "fill_parent":
					return MatchParent;
				}
				return (int) (Resources.System.ResolveDimension (v) ?? WrapContent);
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height)
			{
			}

			public MarginLayoutParams (LayoutParams source) : base (source)
			{
			}

			public MarginLayoutParams (Context c, IAttributeSet attrs) : base (c, attrs)
			{
				// Only layout_margin and the four side margins are read; the start, end,
				// horizontal and vertical margins that Android also reads are ignored.
				if (attrs is XmlAttributeSet a) {
					int m = Dimension (a, "layout_margin", 0);
					SetMargins (Dimension (a, "layout_marginLeft", m), Dimension (a, "layout_marginTop", m), Dimension (a, "layout_marginRight", m), Dimension (a, "layout_marginBottom", m));
				}
			}

			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }

			public void SetMargins (int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				TopMargin = top;
				RightMargin = right;
				BottomMargin = bottom;
			}
		}

		readonly List<View> children = new List<View> ();

		protected ViewGroup (Context context) : base (context)
		{
		}

		protected ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		IViewParent IViewParent.Parent => Parent;

		public int ChildCount => children.Count;

		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;

		public int IndexOfChild (View child) => children.IndexOf (child);

		public void AddView (View child) => AddView (child, -1);

		public void AddView (View child, int index) => AddView (child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams ());

		public void AddView (View child, int width, int height) => AddView (child, -1, new LayoutParams (width, height));

		public virtual void AddView (View child, LayoutParams @params) => AddView (child, -1, @params);

		public virtual void AddView (View child, int index, LayoutParams @params)
		{
			if (child.parent != null)
				throw new Java.Lang.IllegalStateException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			// No layout request or redraw follows an add here; Android requests a new layout and
			// invalidates the group.
			child.LayoutParameters = CheckLayoutParams (@params) ? @params : GenerateLayoutParams (@params);
			if (index < 0 || index > children.Count)
				children.Add (child);
			else
				children.Insert (index, child);
			child.parent = this;
			if (IsAttachedToWindow)
				child.DispatchAttachedToWindow (true);
			OnViewAdded (child);
		}

		/// <summary>
		/// The parameters are set with no checks here; Android throws when the view is not a child
		/// or the parameters fail CheckLayoutParams, and it requests a layout.
		/// </summary>
		void IViewManager.UpdateViewLayout (View view, LayoutParams @params) => view.LayoutParameters = @params;

		public virtual void RemoveView (View view)
		{
			RemoveViewAt (children.IndexOf (view));
		}

		public virtual void RemoveViewAt (int index)
		{
			if (index < 0 || index >= children.Count)
				return;
			var child = children [index];
			children.RemoveAt (index);
			var w = Window;
			if (w != null && w.Focus != null && (w.Focus == child || IsDescendant (child, w.Focus)))
				w.Focus = null;
			if (IsAttachedToWindow)
				child.DispatchAttachedToWindow (false);
			child.parent = null;
			OnViewRemoved (child);
		}

		static bool IsDescendant (View ancestor, View v)
		{
			for (var p = v.Parent as View; p != null; p = p.Parent as View)
				if (p == ancestor)
					return true;
			return false;
		}

		public virtual void RemoveAllViews ()
		{
			while (children.Count > 0)
				RemoveViewAt (children.Count - 1);
		}

		public virtual void OnViewAdded (View child)
		{
		}

		public virtual void OnViewRemoved (View child)
		{
		}

		protected virtual LayoutParams GenerateDefaultLayoutParams () => new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);

		public virtual LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams (Context, attrs);

		protected virtual LayoutParams GenerateLayoutParams (LayoutParams p) => p;

		protected virtual bool CheckLayoutParams (LayoutParams p) => p != null;

		protected virtual void MeasureChild (View child, int parentWidthMeasureSpec, int parentHeightMeasureSpec)
		{
			var lp = child.LayoutParameters;
			child.Measure (ChildMeasureSpec (parentWidthMeasureSpec, PaddingLeft + PaddingRight, lp?.Width ?? LayoutParams.WrapContent),
				ChildMeasureSpec (parentHeightMeasureSpec, PaddingTop + PaddingBottom, lp?.Height ?? LayoutParams.WrapContent));
		}

		protected void MeasureChildren (int widthMeasureSpec, int heightMeasureSpec)
		{
			foreach (var child in children)
				if (child.Visibility != ViewStates.Gone)
					MeasureChild (child, widthMeasureSpec, heightMeasureSpec);
		}

		public static int GetChildMeasureSpec (int spec, int padding, int childDimension) => ChildMeasureSpec (spec, padding, childDimension);

		static int ChildMeasureSpec (int spec, int padding, int childDimension)
		{
			int size = Math.Max (0, MeasureSpec.GetSize (spec) - padding);
			var mode = MeasureSpec.GetMode (spec);
			if (childDimension >= 0)
				return MeasureSpec.MakeMeasureSpec (childDimension, MeasureSpecMode.Exactly);
			if (childDimension == LayoutParams.MatchParent)
				return MeasureSpec.MakeMeasureSpec (size, mode == MeasureSpecMode.Unspecified ? MeasureSpecMode.Unspecified : mode);
			return MeasureSpec.MakeMeasureSpec (size, mode == MeasureSpecMode.Unspecified ? MeasureSpecMode.Unspecified : MeasureSpecMode.AtMost);
		}

		protected abstract override void OnLayout (bool changed, int l, int t, int r, int b);

		internal override void DispatchAttachedToWindow (bool attached)
		{
			base.DispatchAttachedToWindow (attached);
			foreach (var child in children.ToArray ())
				child.DispatchAttachedToWindow (attached);
		}

		public override bool HasFocus {
			get {
				var f = Window?.Focus;
				return f != null && (f == this || IsDescendant (this, f));
			}
		}

		public View FocusedChild {
			get {
				var f = Window?.Focus;
				foreach (var c in children)
					if (c == f || (c is ViewGroup g && g.HasFocus))
						return c;
				return null;
			}
		}

		internal override View FindViewTraversal (int id)
		{
			if (Id == id)
				return this;
			foreach (var child in children) {
				var v = child.FindViewTraversal (id);
				if (v != null)
					return v;
			}
			return null;
		}

		internal override View FindViewWithTagTraversal (Java.Lang.Object tag)
		{
			var self = base.FindViewWithTagTraversal (tag);
			if (self != null)
				return self;
			foreach (var child in children) {
				var v = child.FindViewWithTagTraversal (tag);
				if (v != null)
					return v;
			}
			return null;
		}
	}
}
