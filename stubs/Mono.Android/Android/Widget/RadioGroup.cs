// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// One radio button of the group is checked at a time.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	/// <summary>
	/// Tracks the one checked child through ChildChecked and reports each change of id through
	/// CheckedChange.
	/// </summary>
	public class RadioGroup : LinearLayout
	{
		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (int checkedId)
			{
				CheckedId = checkedId;
			}

			public int CheckedId { get; }
		}

		int checkedId = NoId;
		bool protect;

		public RadioGroup (Context context) : base (context)
		{
			Orientation = Orientation.Vertical;
		}

		public RadioGroup (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			if ((attrs as XmlAttributeSet)?.Get ("orientation") == null)
				Orientation = Orientation.Vertical;
		}

		protected RadioGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public int CheckedRadioButtonId => checkedId;

		public void Check (int id)
		{
			if (id != NoId && id == checkedId)
				return;
			if (id == NoId) {
				ClearCheck ();
				return;
			}
			// An id with no RadioButton child leaves the check and CheckedRadioButtonId unchanged,
			// whereas Android unchecks the old button and records the id anyway.
			if (FindViewById (id) is RadioButton r)
				r.Checked = true;
		}

		public void ClearCheck ()
		{
			if (checkedId != NoId && FindViewById (checkedId) is CompoundButton b)
				b.Checked = false;
			SetCheckedId (NoId);
		}

		public override void AddView (View child, int index, ViewGroup.LayoutParams @params)
		{
			base.AddView (child, index, @params);
			if (child is RadioButton r && r.Checked)
				ChildChecked (r, true);
		}

		internal void ChildChecked (CompoundButton button, bool isChecked)
		{
			if (protect)
				return;
			if (!isChecked) {
				if (button.Id == checkedId)
					SetCheckedId (NoId);
				return;
			}
			protect = true;
			try {
				if (checkedId != NoId && checkedId != button.Id && FindViewById (checkedId) is CompoundButton old)
					old.Checked = false;
			} finally {
				protect = false;
			}
			SetCheckedId (button.Id);
		}

		void SetCheckedId (int id)
		{
			if (checkedId == id)
				return;
			checkedId = id;
			CheckedChange?.Invoke (this, new CheckedChangeEventArgs (id));
		}
	}
}
