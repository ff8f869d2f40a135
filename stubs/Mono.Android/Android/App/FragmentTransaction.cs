// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A transaction is a list of operations; on the back stack it is undone in reverse when popped.
using System.Collections.Generic;
using System.Linq;

namespace Android.App
{
	public class FragmentTransaction : Java.Lang.Object
	{
		enum Op { Add, Replace, Remove, Show, Hide, Attach, Detach }

		sealed class Step
		{
			public Op Op;
			public Fragment Fragment;
			public int ContainerId;
			public string Tag;
			public List<Fragment> Replaced = new List<Fragment> ();
		}

		readonly FragmentManager manager;
		readonly List<Step> steps = new List<Step> ();
		bool committed;

		internal FragmentTransaction (FragmentManager manager)
		{
			this.manager = manager;
		}

		internal bool AddToStack { get; private set; }

		internal IEnumerable<Fragment> Fragments => steps.Select (s => s.Fragment).Concat (steps.SelectMany (s => s.Replaced));

		public string Name { get; private set; }

		FragmentTransaction Do (Op op, Fragment f, int containerId = 0, string tag = null)
		{
			steps.Add (new Step { Op = op, Fragment = f, ContainerId = containerId, Tag = tag });
			return this;
		}

		public FragmentTransaction Add (Fragment fragment, string tag) => Do (Op.Add, fragment, 0, tag);
		public FragmentTransaction Add (int containerViewId, Fragment fragment) => Do (Op.Add, fragment, containerViewId);
		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag) => Do (Op.Add, fragment, containerViewId, tag);
		public FragmentTransaction Replace (int containerViewId, Fragment fragment) => Do (Op.Replace, fragment, containerViewId);
		public FragmentTransaction Replace (int containerViewId, Fragment fragment, string tag) => Do (Op.Replace, fragment, containerViewId, tag);
		public FragmentTransaction Remove (Fragment fragment) => Do (Op.Remove, fragment);
		public FragmentTransaction Show (Fragment fragment) => Do (Op.Show, fragment);
		public FragmentTransaction Hide (Fragment fragment) => Do (Op.Hide, fragment);
		public FragmentTransaction Attach (Fragment fragment) => Do (Op.Attach, fragment);
		public FragmentTransaction Detach (Fragment fragment) => Do (Op.Detach, fragment);

		public FragmentTransaction AddToBackStack (string name)
		{
			AddToStack = true;
			Name = name;
			return this;
		}

		/// <summary>
		/// Transitions and animations are accepted but ignored in this stub, unlike Android, which
		/// plays them when the transaction runs.
		/// </summary>
		public FragmentTransaction SetTransition (FragmentTransit transit) => this;

		public FragmentTransaction SetCustomAnimations (int enter, int exit) => this;

		public FragmentTransaction SetCustomAnimations (int enter, int exit, int popEnter, int popExit) => this;

		public bool IsEmpty => steps.Count == 0;

		public int Commit ()
		{
			if (committed)
				throw new Java.Lang.IllegalStateException ("commit already called");
			committed = true;
			return manager.Enqueue (this);
		}

		public int CommitAllowingStateLoss () => Commit ();

		public void CommitNow ()
		{
			// This stub runs the transaction even when it was added to the back stack, unlike
			// Android, whose CommitNow throws IllegalStateException in that case.
			committed = true;
			manager.RunNow (this);
		}

		public void CommitNowAllowingStateLoss () => CommitNow ();

		internal void Run (bool pop)
		{
			if (!pop) {
				foreach (var s in steps)
					Apply (s);
				return;
			}
			for (int i = steps.Count - 1; i >= 0; i--)
				Undo (steps [i]);
		}

		void Apply (Step s)
		{
			var f = s.Fragment;
			switch (s.Op) {
			case Op.Add:
			case Op.Replace:
				if (s.Op == Op.Replace) {
					s.Replaced.Clear ();
					foreach (var old in manager.InContainer (s.ContainerId)) {
						if (old == f)
							continue;
						s.Replaced.Add (old);
						manager.Remove (old, AddToStack);
					}
				}
				f.containerId = s.ContainerId;
				// A fragment that already has an id keeps it here without complaint, whereas
				// Android throws IllegalStateException when a fragment is added to a different
				// container.
				if (f.Id == 0)
					f.Id = s.ContainerId;
				if (s.Tag != null)
					f.Tag = s.Tag;
				manager.Add (f);
				break;
			case Op.Remove:
				manager.Remove (f, AddToStack);
				break;
			case Op.Show:
				manager.SetHidden (f, false);
				break;
			case Op.Hide:
				manager.SetHidden (f, true);
				break;
			case Op.Attach:
				manager.SetDetached (f, false);
				break;
			case Op.Detach:
				manager.SetDetached (f, true);
				break;
			}
		}

		void Undo (Step s)
		{
			var f = s.Fragment;
			switch (s.Op) {
			case Op.Add:
			case Op.Replace:
				manager.Remove (f, false);
				foreach (var old in s.Replaced)
					manager.Add (old);
				break;
			case Op.Remove:
				manager.Add (f);
				break;
			case Op.Show:
				manager.SetHidden (f, true);
				break;
			case Op.Hide:
				manager.SetHidden (f, false);
				break;
			case Op.Attach:
				manager.SetDetached (f, true);
				break;
			case Op.Detach:
				manager.SetDetached (f, false);
				break;
			}
		}
	}
}
