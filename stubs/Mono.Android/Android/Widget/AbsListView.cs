// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Keeps the choice (checked rows) and, in its saved state, the selected row.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public abstract class AbsListView : AdapterView<IListAdapter>
	{
		sealed class SavedState : Java.Lang.Object, IParcelable
		{
			public int Selected;
			public int [] Checked;

			public int DescribeContents () => 0;

			/// <summary>
			/// Nothing is written to the parcel here, so this state lives only in memory; Android's
			/// saved state writes its fields.
			/// </summary>
			public void WriteToParcel (Parcel dest, ParcelableWriteFlags flags)
			{
			}
		}

		readonly SortedSet<int> checkedRows = new SortedSet<int> ();
		ChoiceMode choiceMode;

		protected AbsListView (Context context) : base (context)
		{
		}

		protected AbsListView (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		protected AbsListView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
			// Only two choiceMode values are read here; multipleChoiceModal, which Android also
			// accepts, leaves the mode at none.
			switch ((attrs as XmlAttributeSet)?.Get ("choiceMode")) {
			case "singleChoice":
				choiceMode = ChoiceMode.Single;
				break;
			case "multipleChoice":
				choiceMode = ChoiceMode.Multiple;
				break;
			}
		}

		protected AbsListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public ChoiceMode ChoiceMode {
			get => choiceMode;
			set {
				choiceMode = value;
				checkedRows.Clear ();
			}
		}

		public virtual bool IsItemChecked (int position) => checkedRows.Contains (position);

		public virtual void SetItemChecked (int position, bool value)
		{
			if (choiceMode == ChoiceMode.None)
				return;
			if (value && choiceMode == ChoiceMode.Single)
				checkedRows.Clear ();
			if (value)
				checkedRows.Add (position);
			else
				checkedRows.Remove (position);
		}

		/// <summary>A tap on a row checks it first when the list has a choice mode, as on Android.</summary>
		public override bool PerformItemClick (View view, int position, long id)
		{
			if (choiceMode == ChoiceMode.Single)
				SetItemChecked (position, true);
			else if (choiceMode != ChoiceMode.None)
				SetItemChecked (position, !IsItemChecked (position));
			return base.PerformItemClick (view, position, id);
		}

		public virtual IParcelable OnSaveInstanceState ()
		{
			var s = new SavedState { Selected = SelectedItemPosition, Checked = new int [checkedRows.Count] };
			checkedRows.CopyTo (s.Checked);
			return s;
		}

		public virtual void OnRestoreInstanceState (IParcelable state)
		{
			if (!(state is SavedState s))
				return;
			checkedRows.Clear ();
			foreach (var p in s.Checked)
				checkedRows.Add (p);
			if (s.Selected != InvalidPosition)
				SetSelection (s.Selected);
		}
	}
}
