// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// An adapter view shows one child per adapter row (all rows count as visible). The rows are
// (re)made from the adapter on the UI thread after the adapter is set or its data changes, as a
// layout pass would.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	/// <summary>
	/// AddView and RemoveView are inherited unchanged, so children can be added directly; Android's
	/// adapter views throw UnsupportedOperationException for those calls.
	/// </summary>
	public abstract class AdapterView : ViewGroup
	{
		public const int InvalidPosition = -1;
		public const long InvalidRowId = long.MinValue;

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public class ItemSelectedEventArgs : ItemClickEventArgs
		{
			public ItemSelectedEventArgs (AdapterView parent, View view, int position, long id) : base (parent, view, position, id)
			{
			}
		}

		public class NothingSelectedEventArgs : EventArgs
		{
			public NothingSelectedEventArgs (AdapterView parent)
			{
				Parent = parent;
			}

			public AdapterView Parent { get; }
		}

		public interface IOnItemClickListener : IJavaObject
		{
			void OnItemClick (AdapterView parent, View view, int position, long id);
		}

		public interface IOnItemSelectedListener : IJavaObject
		{
			void OnItemSelected (AdapterView parent, View view, int position, long id);

			void OnNothingSelected (AdapterView parent);
		}

		public class ItemLongClickEventArgs : EventArgs
		{
			public ItemLongClickEventArgs (bool handled, AdapterView parent, View view, int position, long id)
			{
				Handled = handled;
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public bool Handled { get; set; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		class Observer : DataSetObserver
		{
			readonly AdapterView owner;

			public Observer (AdapterView owner)
			{
				this.owner = owner;
			}

			public override void OnChanged () => owner.RowsChanged ();

			public override void OnInvalidated () => owner.RowsChanged ();
		}

		IAdapter rawAdapter;
		Observer observer;
		bool layoutPending;
		readonly List<int> rowTypes = new List<int> ();
		int selected = InvalidPosition;

		protected AdapterView (Context context) : base (context)
		{
		}

		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected AdapterView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;
		public event EventHandler<ItemSelectedEventArgs> ItemSelected;
		public event EventHandler<NothingSelectedEventArgs> NothingSelected;

		public IOnItemClickListener OnItemClickListener { get; set; }

		public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

		public IOnItemSelectedListener OnItemSelectedListener { get; set; }

		/// <summary>The adapter, for the host: the typed Adapter property sets it.</summary>
		public IAdapter RawAdapter {
			get => rawAdapter;
			protected set {
				if (rawAdapter != null && observer != null)
					rawAdapter.UnregisterDataSetObserver (observer);
				rawAdapter = value;
				if (value != null)
					value.RegisterDataSetObserver (observer ?? (observer = new Observer (this)));
				selected = InvalidPosition;
				OnAdapterChanged ();
				RowsChanged ();
			}
		}

		public int Count => rawAdapter?.Count ?? 0;

		/// <summary>
		/// Setting this changes nothing until the next LayoutRows; Android shows or hides the empty
		/// view at once.
		/// </summary>
		public View EmptyView { get; set; }

		public int FirstVisiblePosition => 0;

		public int LastVisiblePosition => ChildCount - 1;

		public Java.Lang.Object GetItemAtPosition (int position) => rawAdapter == null || position < 0 ? null : rawAdapter.GetItem (position);

		public long GetItemIdAtPosition (int position) => rawAdapter == null || position < 0 ? InvalidRowId : rawAdapter.GetItemId (position);

		public int GetPositionForView (View view)
		{
			for (var v = view; v != null; v = v.Parent as View)
				if (v.Parent == this)
					return IndexOfChild (v);
			return InvalidPosition;
		}

		#region Selection

		public virtual int SelectedItemPosition => selected;

		public virtual long SelectedItemId => GetItemIdAtPosition (selected);

		public virtual Java.Lang.Object SelectedItem => GetItemAtPosition (selected);

		public virtual View SelectedView => GetChildAt (selected);

		/// <summary>Selects a row; the selection is told (ItemSelected) after the next layout, as on Android.</summary>
		public virtual void SetSelection (int position)
		{
			if (position < 0 || position >= Count)
				return;
			selected = position;
			RowsChanged ();
		}

		internal void SetSelectedQuietly (int position) => selected = position;

		internal virtual void OnAdapterChanged ()
		{
		}

		internal void FireSelected (View view)
		{
			if (selected == InvalidPosition) {
				OnItemSelectedListener?.OnNothingSelected (this);
				NothingSelected?.Invoke (this, new NothingSelectedEventArgs (this));
			} else {
				OnItemSelectedListener?.OnItemSelected (this, view, selected, GetItemIdAtPosition (selected));
				ItemSelected?.Invoke (this, new ItemSelectedEventArgs (this, view, selected, GetItemIdAtPosition (selected)));
			}
		}

		#endregion

		/// <summary>A tap on a row: the item click listener and the ItemClick event run.</summary>
		public virtual bool PerformItemClick (View view, int position, long id)
		{
			bool handled = false;
			if (OnItemClickListener != null) {
				OnItemClickListener.OnItemClick (this, view, position, id);
				handled = true;
			}
			if (ItemClick != null) {
				ItemClick (this, new ItemClickEventArgs (this, view, position, id));
				handled = true;
			}
			return handled;
		}

		/// <summary>A long press on a row: the ItemLongClick event runs (a handler leaves Handled true unless it clears it).</summary>
		public virtual bool PerformItemLongClick (View view, int position, long id)
		{
			if (ItemLongClick != null) {
				var args = new ItemLongClickEventArgs (true, this, view, position, id);
				ItemLongClick (this, args);
				return args.Handled;
			}
			return false;
		}

		#region Rows

		internal void RowsChanged ()
		{
			if (layoutPending)
				return;
			layoutPending = true;
			new Handler (Looper.MainLooper).Post (LayoutRows);
		}

		/// <summary>Makes the row views now (reusing the old ones as convert views).</summary>
		public void LayoutRows ()
		{
			layoutPending = false;
			MakeRows ();
			// Only the empty view is toggled here; Android also hides this view while the adapter
			// is empty and shows it again otherwise.
			if (EmptyView != null)
				EmptyView.Visibility = Count == 0 ? ViewStates.Visible : ViewStates.Gone;
			OnRowsLaidOut ();
		}

		internal virtual void OnRowsLaidOut ()
		{
		}

		/// <summary>A view for the row at that position from the adapter, reusing convert when its type fits.</summary>
		internal virtual void MakeRows ()
		{
			var old = new List<View> ();
			for (int i = 0; i < ChildCount; i++)
				old.Add (GetChildAt (i));
			RemoveAllViews ();
			var oldTypes = new List<int> (rowTypes);
			rowTypes.Clear ();
			int count = Count;
			for (int i = 0; i < count; i++) {
				int type = rawAdapter.GetItemViewType (i);
				var convert = i < old.Count && i < oldTypes.Count && oldTypes [i] == type ? old [i] : null;
				var row = rawAdapter.GetView (i, convert, this) ?? new View (Context);
				if (row.Parent is ViewGroup p)
					p.RemoveView (row);
				base.AddView (row, -1, row.LayoutParameters ?? GenerateDefaultLayoutParams ());
				rowTypes.Add (type);
			}
			if (selected >= count)
				selected = count > 0 ? count - 1 : InvalidPosition;
		}

		public bool RowsPending => layoutPending;

		#endregion

		/// <summary>
		/// Rows are never positioned here; Android's list and spinner views place each child in
		/// their layout pass.
		/// </summary>
		protected override void OnLayout (bool changed, int left, int top, int right, int bottom)
		{
		}
	}
}
