// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The fragment manager moves a fragment through its lifecycle along with its activity's.
using System;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public class Fragment : Java.Lang.Object
	{
		internal const int Initializing = 0, Created = 1, ActivityCreated = 2, Started = 3, Resumed = 4;

		internal int state = Initializing;
		internal int containerId;
		internal bool fromLayout;
		internal bool removing;
		internal bool detached;
		internal bool hidden;
		internal bool hasMenu;
		internal FragmentManager manager;
		internal ViewGroup container;

		public Fragment ()
		{
		}

		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public static Fragment Instantiate (Context context, string fname) => Instantiate (context, fname, null);

		public static Fragment Instantiate (Context context, string fname, Bundle args)
		{
			// An unknown name throws InflateException in this stub, unlike Android, which throws
			// Fragment.InstantiationException; passing true to CreateInstance also accepts a
			// non-public parameterless constructor, which Android refuses.
			var type = FragmentManager.FindType (fname) ?? throw new InflateException ("Unable to instantiate fragment " + fname);
			var f = (Fragment) Activator.CreateInstance (type, true);
			f.Arguments = args;
			return f;
		}

		public Activity Activity => manager?.Activity;

		public Context Context => Activity;

		/// <summary>
		/// Without an activity this stub falls back to the system resources, unlike Android, which
		/// throws IllegalStateException for a fragment that is not attached.
		/// </summary>
		public Resources Resources => Activity?.Resources ?? Resources.System;

		public FragmentManager FragmentManager => manager;

		public Bundle Arguments { get; set; }

		public int Id { get; internal set; }

		public string Tag { get; internal set; }

		public View View { get; internal set; }

		public bool IsAdded => manager != null && !removing;

		public bool IsDetached => detached;

		public bool IsHidden => hidden;

		public bool IsRemoving => removing;

		public bool IsResumed => state >= Resumed;

		public bool IsVisible => IsAdded && !hidden && View != null && View.IsAttachedToWindow && View.Visibility == ViewStates.Visible;

		public bool IsInLayout => fromLayout;

		public bool RetainInstance { get; set; }

		public bool UserVisibleHint { get; set; } = true;

		public Fragment TargetFragment { get; private set; }

		public int TargetRequestCode { get; private set; }

		public void SetTargetFragment (Fragment fragment, int requestCode)
		{
			TargetFragment = fragment;
			TargetRequestCode = requestCode;
		}

		public string GetString (int resId) => Resources.GetString (resId);

		public string GetText (int resId) => Resources.GetText (resId);

		public string GetString (int resId, params Java.Lang.Object [] formatArgs) => Resources.GetString (resId, formatArgs);

		public void SetHasOptionsMenu (bool hasMenu)
		{
			if (this.hasMenu == hasMenu)
				return;
			this.hasMenu = hasMenu;
			if (!hidden && manager != null && manager.Fragments.Contains (this))
				manager.Activity.InvalidateOptionsMenu ();
		}

		#region Lifecycle

		public virtual void OnAttach (Context context)
		{
			OnAttach (context as Activity);
		}

		[Obsolete]
		public virtual void OnAttach (Activity activity)
		{
		}

		public virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

		public virtual void OnViewCreated (View view, Bundle savedInstanceState)
		{
		}

		public virtual void OnActivityCreated (Bundle savedInstanceState)
		{
		}

		public virtual void OnStart ()
		{
		}

		public virtual void OnResume ()
		{
		}

		public virtual void OnPause ()
		{
		}

		public virtual void OnStop ()
		{
		}

		public virtual void OnDestroyView ()
		{
		}

		public virtual void OnDestroy ()
		{
		}

		public virtual void OnDetach ()
		{
		}

		public virtual void OnHiddenChanged (bool hidden)
		{
		}

		public virtual void OnConfigurationChanged (Configuration newConfig)
		{
		}

		public virtual void OnSaveInstanceState (Bundle outState)
		{
		}

		public virtual void OnActivityResult (int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
		}

		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, [GeneratedEnum] Permission [] grantResults)
		{
		}

		#endregion

		#region Options menu

		public virtual void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
		}

		public virtual void OnPrepareOptionsMenu (IMenu menu)
		{
		}

		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;

		#endregion

		public void StartActivity (Intent intent) => Activity.StartActivity (intent);

		public void StartActivityForResult (Intent intent, int requestCode) => Activity.StartActivityForResult (intent, requestCode);

		public override string ToString () => GetType ().Name + "{" + (Tag ?? "") + "}";
	}
}
