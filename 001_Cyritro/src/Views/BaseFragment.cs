/*
 * A base Android fragment for the app's views. It holds a view id, name, priority and lifecycle
 * flag, and gets a view manager from the service container when constructed. A subclass can assign
 * intentReceiver and override RegisterFilter; the receiver is registered on resume and
 * unregistered on pause, stop or detach. Finish either returns to the home view through the view
 * manager or asks the activity to go back.
 */
namespace Cyritro.Views
{
	using System;
	using Android.App;
	using Android.Content;
	using Android.OS;
	using Android.Views;
	using Android.Widget;
	using Cyritro;
	using Cyritro.Misc;
	using Evteza.Diagnostics;

	public class BaseFragment : Fragment, IBaseView
	{
		public enum State
		{
			Creating = 0,
			Created,
			Destory,
		};

		const string TAG = "BaseFragment";

		readonly bool D = false;
		readonly bool D2 = false;

		private ViewPriority priority = ViewPriority.Normal;
		private string name = TAG;

		protected Orientation orientation;
		protected BroadcastReceiver intentReceiver = null;

		protected readonly IDroidViewManager jd;

		#region IView Members

		public ViewPriority Priority
		{
			get { return priority; }
			set { priority = value; }
		}

		public bool IsTopLevel { get; set; }

		public int ViewId { get; set; }

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public State Flags { get; set; }

		public Fragment BackPage { get; set; }

		#endregion

		#region IBaseView Members

		public bool HasOptionsMenu { get; protected set; }

		#endregion

		public Fragment Page { get { return this; } }

		protected BaseActivity BaseActivity { get { return this.Activity as BaseActivity; } }

		/// <summary>
		/// IsTopLevel starts true, so Finish goes home unless a subclass clears it.
		/// </summary>
		public BaseFragment (int viewId, String viewName)
		{
			Flags = State.Creating;

			this.IsTopLevel = true;

			this.ViewId = viewId;
			this.Name = viewName;
			this.jd = Evteza.ServiceContainer.GetService<IDroidViewManager>();
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			Flags = State.Created;
			// Only portrait sets orientation to Vertical; in any other configuration the field
			// keeps its default value.
			var orig = Resources.Configuration.Orientation;
			if (orig == Android.Content.Res.Orientation.Portrait)
				orientation = Orientation.Vertical;
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			// Images in the new view hierarchy are resized before the base class handles the view.
			ImageResizer.ResizeImages(view);

			base.OnViewCreated(view, savedInstanceState);
		}

		public override void OnActivityCreated (Bundle savedInstanceState)
		{
			base.OnActivityCreated (savedInstanceState);

			// A subclass must set HasOptionsMenu before this callback runs, or the menu is never
			// requested.
			if (HasOptionsMenu)
				SetHasOptionsMenu (true);
		}

		public override void OnResume ()
		{
			base.OnResume ();

			RegisterReceiver ();

			if (D2)
				Logger.Debug (name, "OnResume()");
		}

		public override void OnPause ()
		{
			if (D2)
				Logger.Debug (name, "OnPause()");

			UnregisterReceiver ();

			base.OnPause ();
		}

		public override void OnStart ()
		{
			base.OnStart ();
			
			if (D2)
				Logger.Debug (name, "OnStart()");
		}

		public override void OnStop ()
		{
			if (D2)
				Logger.Debug (name, "OnStop()");

			UnregisterReceiver ();

			base.OnStop ();
		}

		public override void OnAttach (Activity activity)
		{
			base.OnAttach (activity);

			if (D2)
				Logger.Debug (name, "OnAttach()");
		}

		public override void OnDetach ()
		{
			if (D2)
				Logger.Debug (name, "OnDetach()");

			UnregisterReceiver ();

			base.OnDetach ();
		}

		/// <summary>
		/// The default null filter means the base class never registers the receiver.
		/// </summary>
		protected virtual IntentFilter RegisterFilter { get { return null; } }

		/// <summary>
		/// UnregisterReceiver runs from OnPause, OnStop and OnDetach, so this flag turns every call
		/// after the first into a no-op. It also stops a second registration on a repeated resume.
		/// </summary>
		bool hasRegistered = false;
		private void RegisterReceiver ()
		{
			if ((intentReceiver != null) && !hasRegistered && RegisterFilter != null)
			{
				Activity.RegisterReceiver(intentReceiver, RegisterFilter);
				hasRegistered = true;
				if (D)
					Logger.Debug(name, "registerReceiver()");
			}
		}

		private void UnregisterReceiver ()
		{
			if (intentReceiver != null && hasRegistered)
			{
				Activity.UnregisterReceiver(intentReceiver);
				hasRegistered = false;
				if (D) 
					Logger.Debug(name, "unregisterReceiver()");
			}
		}

		protected void StartActivity (Type cls)
		{
			var intent = new Intent (this.Activity, cls);
			this.StartActivity (intent);
		}

		public virtual void Finish ()
		{
			// A view with id zero returns here and does not navigate.
			if (ViewId == 0)
				return;

			if (this.IsTopLevel)
				jd.ShowHome ();
			else if (this.Activity != null)
				this.Activity.OnBackPressed ();
		}

		public virtual void UpdateLayout ()
		{
		}

		public virtual void UpdateBundle (Bundle args)
		{
		}

		protected void SetTitle (string title)
		{
			Activity.Title = title;
		}

		protected void SetSubtitle (string title)
		{
			Activity.ActionBar.Subtitle = title;
		}
	}
}
