// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// An activity's fragments: transactions run on the UI thread after commit (or at once when asked),
// each added fragment follows the activity's lifecycle, and the back key pops the back stack.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;

namespace Android.App
{
	public class FragmentManager : Java.Lang.Object
	{
		readonly List<Fragment> added = new List<Fragment> ();
		readonly List<FragmentTransaction> backStack = new List<FragmentTransaction> ();
		readonly List<FragmentTransaction> pending = new List<FragmentTransaction> ();
		int hostState = Fragment.Initializing;
		bool executing;
		int nextIndex;

		internal FragmentManager (Activity activity)
		{
			Activity = activity;
		}

		internal Activity Activity { get; }

		public event EventHandler BackStackChanged;

		public IList<Fragment> Fragments => added.ToList ();

		public int BackStackEntryCount => backStack.Count;

		public FragmentTransaction BeginTransaction () => new FragmentTransaction (this);

		public Fragment FindFragmentById (int id)
		{
			return added.LastOrDefault (f => f.Id == id) ?? backStack.SelectMany (t => t.Fragments).LastOrDefault (f => f.Id == id);
		}

		public Fragment FindFragmentByTag (string tag)
		{
			if (tag == null)
				return null;
			return added.LastOrDefault (f => f.Tag == tag) ?? backStack.SelectMany (t => t.Fragments).LastOrDefault (f => f.Tag == tag);
		}

		internal static Type FindType (string name)
		{
			foreach (var asm in ActivityThread.CodeAssemblies ()) {
				// The lookup ignores case in this stub, unlike Java class loading in Android,
				// which is case-sensitive; '$' is turned into '+' so a nested type's name
				// resolves.
				var t = asm.GetType (name.Replace ('$', '+'), false, true);
				if (t != null && typeof (Fragment).IsAssignableFrom (t))
					return t;
			}
			return null;
		}

		#region Transactions

		internal int Enqueue (FragmentTransaction transaction)
		{
			pending.Add (transaction);
			new Handler (Looper.MainLooper).Post (() => ExecutePendingTransactions ());
			return transaction.AddToStack ? nextIndex++ : -1;
		}

		public bool ExecutePendingTransactions ()
		{
			// A nested call returns false in this stub, unlike Android, which throws
			// IllegalStateException when transactions are already being executed.
			if (executing)
				return false;
			bool any = false;
			executing = true;
			try {
				while (pending.Count > 0) {
					var t = pending [0];
					pending.RemoveAt (0);
					t.Run (false);
					if (t.AddToStack) {
						backStack.Add (t);
						BackStackChanged?.Invoke (this, EventArgs.Empty);
					}
					any = true;
				}
			} finally {
				executing = false;
			}
			return any;
		}

		internal void RunNow (FragmentTransaction t)
		{
			ExecutePendingTransactions ();
			t.Run (false);
			if (t.AddToStack) {
				backStack.Add (t);
				BackStackChanged?.Invoke (this, EventArgs.Empty);
			}
		}

		public void PopBackStack ()
		{
			new Handler (Looper.MainLooper).Post (() => PopBackStackImmediate ());
		}

		public bool PopBackStackImmediate ()
		{
			ExecutePendingTransactions ();
			if (backStack.Count == 0)
				return false;
			var t = backStack [backStack.Count - 1];
			backStack.RemoveAt (backStack.Count - 1);
			t.Run (true);
			BackStackChanged?.Invoke (this, EventArgs.Empty);
			return true;
		}

		internal void Add (Fragment f)
		{
			// Adding a fragment that is already added does nothing in this stub, unlike Android,
			// which throws IllegalStateException.
			if (added.Contains (f))
				return;
			f.manager = this;
			f.removing = false;
			added.Add (f);
			InvalidateMenu (f);
			if (!f.detached)
				MoveToState (f, hostState);
		}

		/// <summary>Takes the fragment out; one the back stack still holds keeps its instance (state Created).</summary>
		internal void Remove (Fragment f, bool keep)
		{
			InvalidateMenu (f);
			if (!added.Remove (f))
				return;
			f.removing = !keep;
			MoveToState (f, keep ? Math.Min (hostState, Fragment.Created) : Fragment.Initializing);
		}

		internal IEnumerable<Fragment> InContainer (int containerId) => added.Where (f => f.containerId == containerId).ToList ();

		internal void SetHidden (Fragment f, bool hidden)
		{
			if (f.hidden == hidden)
				return;
			f.hidden = hidden;
			InvalidateMenu (f);
			if (f.View != null)
				f.View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
			f.OnHiddenChanged (hidden);
		}

		internal void SetDetached (Fragment f, bool detached)
		{
			if (f.detached == detached)
				return;
			f.detached = detached;
			InvalidateMenu (f);
			MoveToState (f, detached ? Math.Min (hostState, Fragment.Created) : hostState);
		}

		#endregion

		#region Lifecycle

		internal void DispatchState (int state)
		{
			hostState = state;
			foreach (var f in added.ToList ())
				if (!f.detached)
					MoveToState (f, state);
		}

		void MoveToState (Fragment f, int newState)
		{
			var activity = Activity;
			while (f.state < newState) {
				switch (f.state) {
				case Fragment.Initializing:
					f.manager = this;
					f.OnAttach (activity);
					// The saved state is always null in this stub, unlike Android, which passes
					// the bundle the fragment saved before it was recreated.
					f.OnCreate (null);
					f.state = Fragment.Created;
					break;
				case Fragment.Created:
					if (f.View == null)
						CreateView (f);
					f.OnActivityCreated (null);
					f.state = Fragment.ActivityCreated;
					break;
				case Fragment.ActivityCreated:
					f.OnStart ();
					f.state = Fragment.Started;
					break;
				case Fragment.Started:
					f.OnResume ();
					f.state = Fragment.Resumed;
					break;
				}
			}
			while (f.state > newState) {
				switch (f.state) {
				case Fragment.Resumed:
					f.OnPause ();
					f.state = Fragment.Started;
					break;
				case Fragment.Started:
					f.OnStop ();
					f.state = Fragment.ActivityCreated;
					break;
				case Fragment.ActivityCreated:
					f.OnDestroyView ();
					if (f.View != null && f.View.Parent is ViewGroup parent)
						parent.RemoveView (f.View);
					f.View = null;
					f.container = null;
					f.state = Fragment.Created;
					break;
				case Fragment.Created:
					f.OnDestroy ();
					f.OnDetach ();
					f.state = Fragment.Initializing;
					if (f.removing)
						f.manager = null;
					break;
				}
			}
		}

		void CreateView (Fragment f)
		{
			var activity = Activity;
			f.container = f.containerId != 0 ? activity.FindViewById (f.containerId) as ViewGroup : null;
			if (f.containerId != 0 && f.container == null)
				throw new Java.Lang.IllegalArgumentException ("No view found for id 0x" + f.containerId.ToString ("x") + " for fragment " + f);
			var view = f.OnCreateView (activity.LayoutInflater, f.container, null);
			f.View = view;
			if (view == null)
				return;
			if (f.container != null)
				f.container.AddView (view);
			if (f.hidden)
				view.Visibility = ViewStates.Gone;
			f.OnViewCreated (view, null);
		}

		/// <summary>A &lt;fragment&gt; element of a layout: the fragment is made, added and its view returned for the layout.</summary>
		internal View InflateFragment (string className, int id, string tag, ViewGroup parent)
		{
			var f = (id != 0 ? FindFragmentById (id) : null) ?? (tag != null ? FindFragmentByTag (tag) : null);
			if (f == null) {
				f = Fragment.Instantiate (Activity, className);
				f.fromLayout = true;
				f.Id = id != 0 ? id : parent?.Id ?? 0;
				f.Tag = tag;
				f.containerId = parent?.Id ?? 0;
				f.manager = this;
				added.Add (f);
				MoveToState (f, Fragment.Created);
			}
			var view = f.OnCreateView (Activity.LayoutInflater, parent, null) ?? throw new Java.Lang.IllegalStateException ("Fragment " + className + " did not create a view.");
			f.View = view;
			if (id != 0)
				view.Id = id;
			f.OnViewCreated (view, null);
			if (hostState > Fragment.Created)
				new Handler (Looper.MainLooper).Post (() => MoveToState (f, hostState));
			return view;
		}

		#endregion

		#region Menu

		internal void CreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			foreach (var f in added.Where (f => f.hasMenu && !f.hidden && f.state >= Fragment.Created).ToList ())
				f.OnCreateOptionsMenu (menu, inflater);
		}

		internal void PrepareOptionsMenu (IMenu menu)
		{
			foreach (var f in added.Where (f => f.hasMenu && !f.hidden && f.state >= Fragment.Created).ToList ())
				f.OnPrepareOptionsMenu (menu);
		}

		/// <summary>A fragment with a menu came, went or changed: the activity's menu is built again.</summary>
		internal void InvalidateMenu (Fragment f)
		{
			if (f.hasMenu && added.Contains (f))
				Activity.InvalidateOptionsMenu ();
		}

		internal bool OptionsItemSelected (IMenuItem item)
		{
			foreach (var f in added.Where (f => f.hasMenu && !f.hidden).ToList ())
				if (f.OnOptionsItemSelected (item))
					return true;
			return false;
		}

		#endregion
	}
}
