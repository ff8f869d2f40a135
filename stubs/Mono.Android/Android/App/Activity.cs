// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The stand-in's activity thread calls the lifecycle methods in Android's order; the activity's
// window is on screen from its first resume until it is destroyed.
using System;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public class Activity : ContextThemeWrapper
	{
		Application application;
		Window window;
		Handler handler;
		FragmentManager fragments;
		MenuBuilder optionsMenu;

		public Activity ()
		{
		}

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal Activity Caller { get; private set; }
		internal int RequestCode { get; private set; } = -1;
		internal Result ResultCode { get; private set; } = Result.Canceled;
		internal Intent ResultData { get; private set; }

		/// <summary>Where the activity stands in its lifecycle.</summary>
		public ActivityState State { get; private set; }

		internal void Attach (Application app, Intent intent, Activity caller, int requestCode)
		{
			application = app;
			AttachBaseContext (app);
			Intent = intent;
			Caller = caller;
			RequestCode = requestCode;
			window = new Window (this) { Callback = this };
			var label = GetType ().GetCustomAttributes (typeof (ActivityAttribute), false).Length > 0 ? ((ActivityAttribute) GetType ().GetCustomAttributes (typeof (ActivityAttribute), false) [0]).Label : null;
			window.Title = label == null ? null : Resources.System.ResolveString (label);
			handler = new Handler (Looper.MainLooper);
			fragments = new FragmentManager (this);
		}

		public Application Application => application;

		/// <summary>
		/// The action bar is never null in this stub, unlike Android, where an activity whose
		/// window has no action bar (for example under a NoActionBar theme) gets null here.
		/// </summary>
		public ActionBar ActionBar { get; } = new ActionBar.Impl ();

		/// <summary>The task the activity runs in: the stand-in keeps all of the app's activities in one.</summary>
		public int TaskId => 1;

		public virtual Intent Intent { get; set; }

		public Window Window => window;

		public FragmentManager FragmentManager => fragments;

		public IWindowManager WindowManager => WindowManagerImpl.Instance;

		public LayoutInflater LayoutInflater => LayoutInflater.From (this);

		public View CurrentFocus => window?.CurrentFocus;

		public bool IsFinishing { get; private set; }

		public bool IsDestroyed => State == ActivityState.Destroyed;

		public string Title {
			get => window?.Title;
			set {
				if (window != null)
					window.Title = value;
			}
		}

		public void SetTitle (int titleId) => Title = GetString (titleId);

		public override Java.Lang.Object GetSystemService (string name)
		{
			return name == LayoutInflaterService ? LayoutInflater : base.GetSystemService (name);
		}

		#region Content

		public virtual void SetContentView (int layoutResID) => window.SetContentView (layoutResID);

		public virtual void SetContentView (View view) => window.SetContentView (view);

		public virtual void SetContentView (View view, ViewGroup.LayoutParams @params) => window.SetContentView (view, @params);

		public View FindViewById (int id) => window.FindViewById (id);

		public T FindViewById<T> (int id) where T : View => window.FindViewById (id) as T;

		public void RunOnUiThread (Action action)
		{
			if (Looper.MainLooper.IsCurrentThread)
				action ();
			else
				handler.Post (action);
		}

		public void RunOnUiThread (Java.Lang.IRunnable action) => RunOnUiThread (action.Run);

		#endregion

		#region Lifecycle

		/// <summary>
		/// An override of OnCreate, OnStart, OnRestart, OnResume, OnPause, OnStop or OnDestroy that
		/// does not call the base method gets no error in this stub, unlike Android, which throws
		/// SuperNotCalledException.
		/// </summary>
		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart ()
		{
		}

		protected virtual void OnRestart ()
		{
		}

		protected virtual void OnResume ()
		{
		}

		protected virtual void OnPause ()
		{
		}

		protected virtual void OnStop ()
		{
		}

		protected virtual void OnDestroy ()
		{
		}

		protected virtual void OnNewIntent (Intent intent)
		{
		}

		protected virtual void OnSaveInstanceState (Bundle outState)
		{
		}

		protected virtual void OnRestoreInstanceState (Bundle savedInstanceState)
		{
		}

		/// <summary>A configuration change the activity declared it handles; its fragments hear of it too.</summary>
		public virtual void OnConfigurationChanged (Configuration newConfig)
		{
			foreach (var f in fragments.Fragments)
				f.OnConfigurationChanged (newConfig);
		}

		protected virtual void OnActivityResult (int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
		}

		internal void PerformCreate (Bundle state)
		{
			State = ActivityState.Created;
			fragments.DispatchState (Fragment.Created);
			OnCreate (state);
			fragments.DispatchState (Fragment.ActivityCreated);
		}

		internal void PerformStart ()
		{
			State = ActivityState.Started;
			fragments.ExecutePendingTransactions ();
			OnStart ();
			fragments.DispatchState (Fragment.Started);
		}

		internal void PerformRestart ()
		{
			OnRestart ();
		}

		internal void PerformResume ()
		{
			State = ActivityState.Resumed;
			if (!window.IsShown)
				window.Show ();
			WindowManagerImpl.Instance.BringToFront (this);
			OnResume ();
			fragments.DispatchState (Fragment.Resumed);
			fragments.ExecutePendingTransactions ();
		}

		internal void PerformPause ()
		{
			State = ActivityState.Paused;
			fragments.DispatchState (Fragment.Started);
			OnPause ();
		}

		internal void PerformStop ()
		{
			State = ActivityState.Stopped;
			fragments.DispatchState (Fragment.ActivityCreated);
			OnStop ();
		}

		internal void PerformDestroy ()
		{
			State = ActivityState.Destroyed;
			fragments.DispatchState (Fragment.Initializing);
			OnDestroy ();
			foreach (var root in WindowManagerImpl.Instance.Roots)
				if (WindowManagerImpl.WindowOf (root)?.Owner == this)
					WindowManagerImpl.Instance.RemoveView (root);
		}

		internal void PerformSaveInstanceState (Bundle state) => OnSaveInstanceState (state);

		internal void PerformRestoreInstanceState (Bundle state) => OnRestoreInstanceState (state);

		internal void DispatchNewIntent (Intent intent)
		{
			OnNewIntent (intent);
		}

		internal void DispatchActivityResult (int requestCode, Result resultCode, Intent data)
		{
			OnActivityResult (requestCode, resultCode, data);
		}

		#endregion

		#region Navigation

		public override void StartActivity (Intent intent)
		{
			ActivityThread.StartActivity (this, intent, -1, null);
		}

		public virtual void StartActivityForResult (Intent intent, int requestCode)
		{
			ActivityThread.StartActivity (this, intent, requestCode, this);
		}

		public void SetResult (Result resultCode)
		{
			ResultCode = resultCode;
		}

		public void SetResult (Result resultCode, Intent data)
		{
			ResultCode = resultCode;
			ResultData = data;
		}

		public virtual void Finish ()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			ActivityThread.FinishActivity (this);
		}

		public virtual void Recreate ()
		{
			ActivityThread.RecreateActivity (this);
		}

		public virtual void OnUserInteraction ()
		{
		}

		public virtual bool OnKeyDown ([GeneratedEnum] Keycode keyCode, KeyEvent e) => keyCode == Keycode.Back;

		/// <summary>The back key goes to OnBackPressed when it is let go.</summary>
		public virtual bool OnKeyUp ([GeneratedEnum] Keycode keyCode, KeyEvent e)
		{
			if (keyCode != Keycode.Back)
				return false;
			OnBackPressed ();
			return true;
		}

		/// <summary>The back key: by default the fragment back stack pops, or else the activity finishes.</summary>
		public virtual void OnBackPressed ()
		{
			if (!fragments.PopBackStackImmediate ())
				Finish ();
		}

		#endregion

		#region Options menu

		public virtual MenuInflater MenuInflater => new MenuInflater (this);

		public virtual bool OnCreateOptionsMenu (IMenu menu) => true;

		public virtual bool OnPrepareOptionsMenu (IMenu menu) => true;

		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;

		public virtual bool OnMenuOpened (int featureId, IMenu menu) => true;

		/// <summary>The built menu is dropped; the next opening builds it again.</summary>
		public virtual void InvalidateOptionsMenu ()
		{
			optionsMenu = null;
		}

		/// <summary>The options menu as the menu key opens it; null when the activity shows none.
		/// It is built once and kept until invalidated; it is prepared at each opening.</summary>
		internal MenuBuilder CreateOptionsMenu ()
		{
			var menu = optionsMenu;
			if (menu == null) {
				menu = new MenuBuilder ();
				bool show = OnCreateOptionsMenu (menu);
				fragments.CreateOptionsMenu (menu, MenuInflater);
				if (!show && !menu.HasVisibleItems)
					return null;
				optionsMenu = menu;
			}
			bool prepared = OnPrepareOptionsMenu (menu);
			fragments.PrepareOptionsMenu (menu);
			if (!prepared || !menu.HasVisibleItems)
				return null;
			OnMenuOpened ((int) WindowFeatures.ActionBar, menu);
			return menu;
		}

		internal bool PerformOptionsItemSelected (IMenuItem item) => OnOptionsItemSelected (item) || fragments.OptionsItemSelected (item);

		#endregion

		#region Permissions

		public void RequestPermissions (string [] permissions, int requestCode)
		{
			ActivityThread.RequestPermissions (this, permissions, requestCode);
		}

		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, [GeneratedEnum] Permission [] grantResults)
		{
		}

		#endregion
	}
}
