// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Tabs: a row of indicators (the TabWidget, @android:id/tabs) and a content frame
// (@android:id/tabcontent). The content of the current tab is shown, the others are gone; a
// change of tab is told to the TabChanged event.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	/// <summary>
	/// Setup must run first: it finds the TabWidget and the content frame and routes taps on the
	/// widget to CurrentTab. A label tab gets a bare TextView with the title id as its indicator,
	/// where Android inflates its own indicator layout, and a tab's content comes only from a view
	/// id.
	/// </summary>
	public class TabHost : FrameLayout
	{
		public class TabChangeEventArgs : EventArgs
		{
			public TabChangeEventArgs (string tabId)
			{
				TabId = tabId;
			}

			public string TabId { get; }
		}

		public class TabSpec : Java.Lang.Object
		{
			internal View indicator;
			internal string label;
			internal int contentId;
			internal View content;

			internal TabSpec (string tag)
			{
				Tag = tag;
			}

			public string Tag { get; }

			public TabSpec SetIndicator (string label)
			{
				this.label = label;
				indicator = null;
				return this;
			}

			public TabSpec SetIndicator (View view)
			{
				indicator = view;
				label = null;
				return this;
			}

			public TabSpec SetContent (int viewId)
			{
				contentId = viewId;
				return this;
			}
		}

		readonly List<TabSpec> specs = new List<TabSpec> ();
		int current = -1;
		TabWidget tabWidget;
		FrameLayout tabContent;

		public TabHost (Context context) : base (context)
		{
		}

		public TabHost (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected TabHost (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public event EventHandler<TabChangeEventArgs> TabChanged;

		public TabWidget TabWidget => tabWidget;

		public void Setup ()
		{
			tabWidget = FindViewById<TabWidget> (Android.Resource.Id.Tabs)
				?? throw new Java.Lang.RuntimeException ("Your TabHost must have a TabWidget whose id attribute is 'android.R.id.tabs'");
			tabContent = FindViewById<FrameLayout> (Android.Resource.Id.TabContent)
				?? throw new Java.Lang.RuntimeException ("Your TabHost must have a FrameLayout whose id attribute is 'android.R.id.tabcontent'");
			tabWidget.Selected = index => CurrentTab = index;
		}

		public TabSpec NewTabSpec (string tag)
		{
			if (tag == null)
				throw new Java.Lang.IllegalArgumentException ("tag must be non-null");
			return new TabSpec (tag);
		}

		public void AddTab (TabSpec tabSpec)
		{
			if (tabSpec.indicator == null && tabSpec.label == null)
				throw new Java.Lang.IllegalArgumentException ("you must specify a way to create the tab indicator.");
			if (tabSpec.contentId == 0)
				throw new Java.Lang.IllegalArgumentException ("you must specify a way to create the tab content");
			var indicator = tabSpec.indicator;
			if (indicator == null) {
				var title = new TextView (Context) { Id = Android.Resource.Id.Title };
				title.SetText (tabSpec.label);
				indicator = title;
			}
			tabSpec.content = tabContent.FindViewById (tabSpec.contentId)
				?? throw new Java.Lang.RuntimeException ("Could not create tab content because could not find view with id " + tabSpec.contentId);
			tabSpec.content.Visibility = ViewStates.Gone;
			tabWidget.AddView (indicator);
			specs.Add (tabSpec);
			if (current == -1)
				CurrentTab = 0;
		}

		public void ClearAllTabs ()
		{
			tabWidget.RemoveAllViews ();
			current = -1;
			tabContent.RemoveAllViews ();
			specs.Clear ();
		}

		public int CurrentTab {
			get => current;
			set {
				if (value < 0 || value >= specs.Count || value == current)
					return;
				if (current != -1)
					specs [current].content.Visibility = ViewStates.Gone;
				current = value;
				var spec = specs [current];
				tabWidget.SetCurrentTab (current);
				spec.content.Visibility = ViewStates.Visible;
				TabChanged?.Invoke (this, new TabChangeEventArgs (spec.Tag));
			}
		}

		public void SetCurrentTabByTag (string tag)
		{
			for (int i = 0; i < specs.Count; i++)
				if (specs [i].Tag == tag) {
					CurrentTab = i;
					break;
				}
		}
	}
}
