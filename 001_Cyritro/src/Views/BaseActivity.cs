/*
 * A base activity that shows pages as fragments in one container and keeps its own stack of views
 * to drive navigation. Stacks live in a static dictionary keyed by activity id, so every instance
 * with the same id shares one stack and a recreated activity finds the old one. SwitchView picks a
 * view from the stack or from the view manager, and CommitFragment rewrites the stack and replaces
 * the container fragment. OnBackPressed walks back down that stack or returns home. Lifecycle
 * callbacks keep the shared view manager pointed at the current activity and raise
 * ActivityStateChanged, and menu events let other code add or handle items.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Cyritro.Service.NavAPI;
using Cyritro.Theme;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Views
{
    public class BaseActivity : Activity
    {
        /// <summary>
        /// Action of the broadcast sent from OnUserInteraction.
        /// </summary>
        public const string INTENT_BASE_ACTIVITY_ON_USER_INTERACTION = "cyritro.droid.intent.baseactivity.userinteraction";

        /// <summary>
        /// Counts constructed instances across all activities; each new instance takes the next
        /// number as its InstanceNumber.
        /// </summary>
        private static int instanceCount = 0;
        /// <summary>
        /// Shared by every instance with the same ActivityId. Entries are never removed, so a
        /// recreated activity sees the stack built by its predecessor.
        /// </summary>
        private static Dictionary<int, Stack<IBaseView>> stacks = new Dictionary<int, Stack<IBaseView>>();

        private readonly Stack<IBaseView> viewStack;
        protected int frame_containerId;
        protected readonly ViewManager viewManager;
        private bool enableBackButton;

        public enum OnActivityStatusChangeState
        {
            Resume,
            Pause,
            Stop,
            Destroy
        }

        protected int InstanceNumber { get; private set; }

        public event Action<object, ActivityOptionsMenuCreatedEventArgs> OptionsMenuCreated;
        public event Func<IMenuItem, bool> OptionsMenuItemSelected;
        public event Action<OnActivityStatusChangeState> ActivityStateChanged;

        private void OnActivityStateChange(OnActivityStatusChangeState state)
        {
            ActivityStateChanged?.Invoke(state);
        }

        public virtual string TAG => "BaseActivity";

        public int ActivityId { get; set; }

        /// <summary>
        /// Returns the stack for id, creating and storing an empty one the first time.
        /// </summary>
        private Stack<IBaseView> GetStack(int id)
        {
            Stack<IBaseView> stack;
            if (!stacks.TryGetValue(id, out stack))
            {
                stack = new Stack<IBaseView>();
                stacks[id] = stack;
            }
            return stack;
        }

        public Stack<IBaseView> ViewStack => viewStack;

        public Cyritro.CyritroApplication CyritroApplication { get; private set; }

        public BaseActivity() : this(0)
        {
        }

        /// <summary>
        /// Runs before OnCreate, so the view manager and the shared stack are ready by then.
        /// </summary>
        public BaseActivity(int id)
        {
            InstanceNumber = instanceCount++;
            AllowHandlingBackButton = true;
            ActivityId = id;
            viewManager = ServiceContainer.GetService<ViewManager>();
            viewStack = GetStack(id);
        }

        public bool EnableBackButton
        {
            get { return enableBackButton; }
            // Also shows or hides the action bar's up arrow, so an action bar must exist.
            set
            {
                enableBackButton = value;
                ActionBar.SetDisplayHomeAsUpEnabled(value);
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            CyritroApplication = (Cyritro.CyritroApplication)Application;
            SetTheme(ThemeUtils.This.ThemeId);
        }

        /// <summary>
        /// For a MAIN intent, the stack is kept (returns true) only when its top view is top-level;
        /// otherwise the stack is cleared and lastViewId becomes 0. Any other intent returns false
        /// with the view manager's current id.
        /// </summary>
        protected bool NewIntentForHomeButton(Intent intent, out int lastViewId)
        {
            viewManager.Owner = this;
            lastViewId = viewManager.ViewId;
            if (intent.Action != null && intent.Action.Equals(Intent.ActionMain))
            {
                if (ViewStack.Count > 0)
                {
                    IBaseView top = ViewStack.Peek();
                    if (top.IsTopLevel)
                        return true;
                }
                ResetStack();
                lastViewId = 0;
            }
            return false;
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            var uiModeControl = ServiceContainer.GetService<IUiModeControl>();
            if (uiModeControl != null)
                uiModeControl.SyncNightMode(this, false);
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            // If saving fails, navigation state is dropped: the stack is cleared and the view id
            // reset to 0.
            try
            {
                outState.PutBoolean("backbutton", enableBackButton);
                base.OnSaveInstanceState(outState);
            }
            catch (Exception e)
            {
                Logger.Error(this, e.Message);
                ResetStack();
                viewManager.ViewId = 0;
            }
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            // A missing key gives false, which hides the up arrow.
            EnableBackButton = savedInstanceState.GetBoolean("backbutton", false);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater inflater = MenuInflater;
            inflater.Inflate(Resource.Menu.option_menu, menu);
            // Raised after the base menu is inflated, so handlers can add or change items;
            // returning true lets the menu show.
            OptionsMenuCreated?.Invoke(this, new ActivityOptionsMenuCreatedEventArgs(menu, inflater));
            return true;
        }

        public bool AllowHandlingBackButton { get; set; }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case global::Android.Resource.Id.Home:
                    // The up arrow acts as back only when both flags allow it; otherwise the click
                    // goes to the base class.
                    if (enableBackButton && AllowHandlingBackButton)
                    {
                        OnBackPressed();
                        return true;
                    }
                    break;
                case Resource.Id.menu_exit:
                    ExitApp();
                    return true;
                default:
                    bool handled = false;
                    if (OptionsMenuItemSelected != null)
                    {
                        // A multicast Func returns only its last result, so handlers are invoked
                        // one by one, and the first that returns true stops the rest.
                        foreach (Delegate handler in OptionsMenuItemSelected.GetInvocationList())
                        {
                            handled |= (bool)handler.DynamicInvoke(item);
                            if (handled)
                                break;
                        }
                    }
                    if (handled)
                        return true;
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }

        private void ExitApp()
        {
            // Calls the application's terminate hook directly, then finishes this activity.
            Application.OnTerminate();
            Finish();
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Starting any activity clears the background flag and marks the map inactive if a
            // navigation service is registered.
            if (CyritroApplication.EnterBackground)
                CyritroApplication.EnterBackground = false;
            INavigation navigation;
            if (ServiceContainer.TryGetService<INavigation>(out navigation))
            {
                if (navigation != null)
                    navigation.IsMapActive = false;
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            Logger.Debug(this, "OnResume()", InstanceNumber, TaskId);
            // Resetting the owner on each resume keeps the view manager tied to the visible
            // activity.
            viewManager.Owner = this;
            OnActivityStateChange(OnActivityStatusChangeState.Resume);
        }

        protected override void OnPause()
        {
            // Pause, Stop and Destroy reach listeners before the base call; Resume reaches them
            // only after it.
            OnActivityStateChange(OnActivityStatusChangeState.Pause);
            base.OnPause();
        }

        protected override void OnStop()
        {
            // The second argument is true only when called from OnDestroy.
            viewManager.NullActivity(this, false);
            OnActivityStateChange(OnActivityStatusChangeState.Stop);
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            viewManager.NullActivity(this, true);
            OnActivityStateChange(OnActivityStatusChangeState.Destroy);
            base.OnDestroy();
        }

        public override bool OnMenuOpened(int featureId, IMenu menu)
        {
            if (featureId == (int)WindowFeatures.ActionBar && menu != null)
            {
                try
                {
                    // Looks up setOptionalIconsVisible(boolean) on the menu's Java class through
                    // JNI and calls it with true. If the lookup or the call fails, the error is
                    // logged and the menu opens unchanged.
                    IntPtr menuClass = JNIEnv.GetObjectClass(menu.Handle);
                    IntPtr setIconsVisible = JNIEnv.GetMethodID(menuClass, "setOptionalIconsVisible", "(Z)V");
                    JNIEnv.CallVoidMethod(menu.Handle, setIconsVisible, new JValue[] { new JValue(true) });
                }
                catch (Exception e)
                {
                    Logger.Error(TAG, string.Format("Something went wrong calling setOptionalIconsVisible(Z), exception: {0}", e.Message));
                }
            }
            return base.OnMenuOpened(featureId, menu);
        }

        /// <summary>
        /// inStack pops the entries above view and removes their fragments, leaving view on top. A
        /// top-level view, or one whose arguments set IsTopLevelOverride, empties the stack before
        /// being pushed, and any other view is simply pushed. Example: with Home, A, B and B on
        /// top, inStack to A leaves Home, A; a top-level C leaves only C.
        /// </summary>
        private void CommitFragment(IBaseView view, bool inStack = false)
        {
            bool isTopLevelOverride = false;
            if (view.Page.Arguments != null)
                isTopLevelOverride = view.Page.Arguments.GetBoolean("IsTopLevelOverride", false);

            FragmentTransaction transaction = FragmentManager.BeginTransaction();
            if (inStack)
            {
                while (!viewStack.Peek().Equals(view))
                {
                    Fragment page = viewStack.Pop().Page;
                    transaction.Detach(page);
                    transaction.Remove(page);
                }
            }
            else if (view.IsTopLevel || isTopLevelOverride)
            {
                while (viewStack.Count >= 2)
                {
                    Fragment page = viewStack.Pop().Page;
                    transaction.Detach(page);
                    transaction.Remove(page);
                }
                if (viewStack.Count > 0)
                    viewStack.Pop();
            }

            transaction.Replace(frame_containerId, view.Page);
            if (!inStack)
                viewStack.Push(view);
            // Allows the commit even after the activity's state has been saved, accepting that the
            // change may be lost on restore.
            transaction.CommitAllowingStateLoss();
            // Uses IsTopLevel and not the override, so an overridden view still shows the up
            // arrow.
            OnStackFragment(view.IsTopLevel);
        }

        protected virtual void OnStackFragment(bool isTopLevel)
        {
            EnableBackButton = !isTopLevel;
        }

        public Fragment FrontFragment => FragmentManager.FindFragmentById(frame_containerId);

        public override void OnBackPressed()
        {
            // A top-level view on top gets the default back behaviour.
            if (viewStack.Count > 0 && viewStack.Peek().IsTopLevel)
            {
                base.OnBackPressed();
            }
            else
            {
                Fragment front = FrontFragment;
                if (front == null)
                {
                    viewManager.ShowHome();
                }
                else
                {
                    try
                    {
                        // Example: Home, A, B goes back to A. With two or fewer entries the stack
                        // is cleared and home is shown instead.
                        if (viewStack.Count > 2)
                        {
                            viewStack.Pop();
                            IBaseView previous = viewStack.Peek();
                            viewManager.ViewId = previous.ViewId;
                            // previous is already on top, so the inStack commit pops nothing and
                            // only replaces the container fragment.
                            CommitFragment(previous, true);
                            return;
                        }
                        ResetStack();
                        viewManager.ShowHome();
                    }
                    catch (Exception e)
                    {
                        Logger.Error(this, e);
                    }
                }
            }
        }

        /// <summary>
        /// With checkStack, a view already on top only receives the new arguments, and no
        /// transaction runs; one found deeper is brought back with inStack. Otherwise the view
        /// manager supplies a new view. A view with lower Priority than the top is refused, and the
        /// top is returned instead. Returns null when the view manager has no view for the id.
        /// </summary>
        public IBaseView SwitchView(int viewId, Bundle args, bool checkStack = true)
        {
            IBaseView view = null;
            if (checkStack)
            {
                view = FindView(viewId);
                if (view != null && view == viewStack.Peek())
                {
                    if (args != null)
                        view.UpdateBundle(args);
                    return view;
                }
            }

            bool inStack = true;
            if (view == null)
            {
                view = viewManager.GetView(viewId);
                inStack = false;
            }

            if (view != null)
            {
                if (viewStack.Count > 0)
                {
                    IBaseView top = viewStack.Peek();
                    if (view.Priority < top.Priority)
                    {
                        viewManager.ViewId = top.ViewId;
                        return top;
                    }
                }
                try
                {
                    // Setting arguments on a fragment that is already added can throw. The error
                    // is logged, and the commit still goes ahead with the previous arguments.
                    view.Page.Arguments = args;
                }
                catch (Exception e)
                {
                    Logger.Error(this, e);
                }
                CommitFragment(view, inStack);
            }
            return view;
        }

        private IBaseView FindView(int viewId)
        {
            // Stack enumeration runs from top to bottom, so the topmost match wins.
            foreach (IBaseView view in viewStack)
            {
                if (view.ViewId == viewId)
                    return view;
            }
            return null;
        }

        protected void ResetStack()
        {
            // Empties the fragment manager's back stack before clearing the view stack.
            while (FragmentManager.BackStackEntryCount > 0)
            {
                FragmentManager.PopBackStackImmediate();
            }
            viewStack.Clear();
        }

        public override void OnUserInteraction()
        {
            base.OnUserInteraction();
            try
            {
                // No broadcast is sent once the activity is finishing or destroyed.
                if (!IsDestroyed && !IsFinishing)
                {
                    Intent intent = new Intent();
                    intent.SetAction(INTENT_BASE_ACTIVITY_ON_USER_INTERACTION);
                    intent.AddCategory(Intent.CategoryDefault);
                    SendBroadcast(intent);
                }
            }
            catch (Exception e)
            {
                Logger.Error(TAG, e);
            }
        }
    }
}
