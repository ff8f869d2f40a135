// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A spinner shows the selected row only; it starts on the first row and tells each new selection
// (ItemSelected) after the layout that follows it.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
	{
		int told = InvalidPosition;

		protected AbsSpinner (Context context) : base (context)
		{
		}

		protected AbsSpinner (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected AbsSpinner (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected AbsSpinner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal override void OnAdapterChanged ()
		{
			told = InvalidPosition;
			SetSelectedQuietly (Count > 0 ? 0 : InvalidPosition);
		}

		public void SetSelection (int position, bool animate) => SetSelection (position);

		internal override void MakeRows ()
		{
			var old = ChildCount > 0 ? GetChildAt (0) : null;
			RemoveAllViews ();
			if (Count == 0) {
				SetSelectedQuietly (InvalidPosition);
				return;
			}
			if (SelectedItemPosition < 0 || SelectedItemPosition >= Count)
				SetSelectedQuietly (Math.Max (0, Math.Min (SelectedItemPosition, Count - 1)));
			var row = RawAdapter.GetView (SelectedItemPosition, old, this) ?? new View (Context);
			if (row.Parent is ViewGroup p)
				p.RemoveView (row);
			base.AddView (row, -1, row.LayoutParameters ?? GenerateDefaultLayoutParams ());
		}

		internal override void OnRowsLaidOut ()
		{
			if (told == SelectedItemPosition)
				return;
			told = SelectedItemPosition;
			FireSelected (GetChildAt (0));
		}
	}
}
