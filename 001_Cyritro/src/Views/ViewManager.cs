/*
 * Routes view requests to the activity currently in front. Each view is registered by id with a
 * factory and the id of its host activity. ShowView passes the id through the optional
 * PreShowViewAction and PreShowHomeAction hooks, then asks the owner to switch view if it hosts
 * that view. With no owner it keeps the arguments and starts MainActivity instead; the first owner
 * with ActivityId 0 is remembered as the main activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Cyritro.Presentation;
using Cyritro.Views;
using Evteza;
using Evteza.Diagnostics;
using System;
using System.Collections.Generic;

namespace Cyritro.Views
{
    public class ViewManager : IDroidViewManager
    {
        /// <summary>
        /// ActivityId starts at 0, and ShowView switches to the view only when the owner's
        /// ActivityId matches it.
        /// </summary>
        public class ViewItem : ViewItem<IBaseView>
        {
            public int ActivityId { get; set; }

            public ViewItem(int viewId, Func<int, IBaseView> factory = null) : base(viewId, factory)
            {
                ActivityId = 0;
            }
        }

        public event Action<BaseActivity> OwnerChanged;

        public BaseActivity Owner {
            get => owner;
            set
            {
                owner = value;
                // Clearing the owner raises no OwnerChanged event.
                if (owner == null)
                    return;
                destroied = false;
                if (mainActivityType == null && owner.ActivityId == 0)
                {
                    mainActivityType = owner.GetType();
                    MainActivity = owner;
                }
                if (OwnerChanged != null)
                {
                    OwnerChanged(owner);
                }
            }
        }

        public Activity MainActivity { get; set; }

        private BaseActivity owner;
        private bool destroied;
        private Type mainActivityType;

        public void NullActivity(BaseActivity baseActivity, bool destroied = false)
        {
            this.destroied = destroied;
            // Only the current owner is cleared, so a late call from an older activity leaves a
            // newer owner in place.
            if (baseActivity.Equals(Owner))
                Owner = null;
        }

        private Dictionary<int, ViewItem> lookups = new Dictionary<int, ViewItem>();

        private ViewItem viewItem;
        private ViewItem backViewItem;

        public const int HOME = 0;
        public const int MESSAGE_DETAIL_VIEW = ViewConst.Reading;
        public const int COMPOSER_VIEW = ViewConst.Canned;
        public const int FORM_VIEW = ViewConst.Form;

        private Cyritro.RunTime.CyritroBaseEngine engine;

        private readonly Evteza.BoolState screenState;

        private Bundle args;

        public ViewManager(Cyritro.RunTime.CyritroBaseEngine engine)
        {
            this.engine = engine;
            screenState = StateService.This.Find<BoolState>("pwn.screen.state");
        }

        public int ViewId
        {
            get
            {
                if (viewItem == null)
                    return 0;
                return viewItem.ViewId;
            }
            set
            {
                // Throws KeyNotFoundException for an id that was never added.
                viewItem = lookups[value];
            }
        }

        public void Add(int viewId, Func<int, IBaseView> factory)
        {
            // Adding the same id twice throws ArgumentException.
            lookups.Add(viewId, new ViewItem(viewId, factory));
        }

        public IBaseView GetView(int viewId)
        {
            // The previous item is kept as the back item; an unknown id leaves no current item and
            // returns null.
            if (viewItem != null)
                backViewItem = viewItem;
            viewItem = null;
            if (lookups.TryGetValue(viewId, out viewItem))
            {
                return viewItem.Factory(viewId);
            }
            return null;
        }

        public void ShowHome()
        {
            Cyritro.UIThreadRunnable.RunOnUiThread(() => ShowView(HOME));
        }

        private IBaseView frontView;
        public IBaseView FrontView { get => frontView; }

        public void ShowView(int viewId, object parameters = null)
        {
            var args = parameters as Bundle;
            if (PreShowViewAction != null)
                viewId = PreShowViewAction(viewId);

            // Example: if PreShowHomeAction turns HOME into FORM_VIEW, popups are not re-enabled
            // and the form view is requested instead.
            if (viewId == HOME)
            {
                if (PreShowHomeAction != null)
                    viewId = PreShowHomeAction(viewId);
                if (viewId == HOME)
                    PopupManager.This.CanPopup = true;
            }

            viewItem = null;
            // An unregistered id leaves viewItem null, so with an owner nothing is shown.
            if (lookups.ContainsKey(viewId))
                viewItem = lookups[viewId];

            if (Owner == null)
            {
                // Null parameters keep the earlier saved args, which BringToFront still sends.
                if (args != null)
                    this.args = args;
                BringToFront();
            }
            else
            {
                if (viewItem != null && Owner.ActivityId == viewItem.ActivityId)
                {
                    frontView = Owner.SwitchView(viewId, args);
                    // After each switch the engine is asked to fetch its queue with the
                    // ViewChanged trigger.
                    engine.GetSmdpQueue(RunTime.QueueFetchTriggers.ViewChanged);
                }
            }
        }

        public bool IsFronView(int vId)
        {
            // Compares with the last selected item, which GetView and ShowView change even when
            // nothing ends up shown.
            if (viewItem != null)
                return vId == viewItem.ViewId;
            return false;
        }

        public void UpdateLayout()
        {
            if (frontView != null)
                frontView.UpdateLayout();
        }

        public Func<int, int> PreShowHomeAction { get; set; }

        public Func<int, int> PreShowViewAction { get; set; }

        internal void BringToFront()
        {
            // Nothing starts while the screen-state flag is true or an owner exists; SingleTop
            // reuses MainActivity if it is already on top.
            if (screenState.Value || owner != null)
                return;
            var intent = new Intent(Application.Context, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.SingleTop);
            if (args != null)
            {
                intent.PutExtras(args);
            }
            Application.Context.StartActivity(intent);
        }
    }
}
