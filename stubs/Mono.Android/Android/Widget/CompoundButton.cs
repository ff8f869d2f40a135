// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A click toggles the checked state before the click listeners run, as on Android.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	public abstract class CompoundButton : Button
	{
		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked)
			{
				IsChecked = isChecked;
			}

			public bool IsChecked { get; }
		}

		public interface IOnCheckedChangeListener : IJavaObject
		{
			void OnCheckedChanged (CompoundButton buttonView, bool isChecked);
		}

		bool isChecked;
		IOnCheckedChangeListener listener;

		protected CompoundButton (Context context) : base (context)
		{
		}

		protected CompoundButton (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		protected CompoundButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
			isChecked = attrs.GetAttributeBooleanValue (XmlAttributeSet.AndroidNs, "checked", false);
		}

		protected CompoundButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Fires alongside a listener set by SetOnCheckedChangeListener; in Xamarin.Android,
		/// setting either one replaces the other.
		/// </summary>
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public void SetOnCheckedChangeListener (IOnCheckedChangeListener listener) => this.listener = listener;

		public virtual bool Checked {
			get => isChecked;
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				listener?.OnCheckedChanged (this, value);
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
				(Parent as RadioGroup)?.ChildChecked (this, value);
			}
		}

		/// <summary>The drawable resource of the check mark (the stand-in's own record).</summary>
		public int ButtonDrawableResId { get; private set; }

		public void SetButtonDrawable (int resId) => ButtonDrawableResId = resId;

		public virtual void Toggle () => Checked = !Checked;

		public override bool PerformClick ()
		{
			Toggle ();
			base.PerformClick ();
			// Always true here; Android returns the base click's result.
			return true;
		}
	}
}
