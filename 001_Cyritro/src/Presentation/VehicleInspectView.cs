/*
 * Runs a vehicle inspection screen: on creation it raises its priority, turns off the back button
 * and popups, and shows a reminder. Choosing notify moves the shared service to the result stage,
 * swaps the reminder for a Pass/Fail list and sends a repair message. Choosing complete ends the
 * stage, sends the selected result and returns home. The stage is kept on the shared service, so a
 * recreated view reopens on the result page.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using Cyritro;
using Cyritro.Defines;
using Cyritro.Service.VIS;
using Cyritro.Views;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Presentation
{
    public class VehicleInspectView : BaseFragment
    {
        private readonly VehicleInspectionService visService;

        ViewGroup rootView;
        TextView textView;
        string selectedResult;
        ListView listView;
        ArrayAdapter<string> adapter;
        IMenu menu;

        public VehicleInspectView() : base((int)ViewDefines.VehicleInspect, "Inspection") 
        {
            visService = VehicleInspectionService.This;
            // Any stage other than ResultPage, including a finished End, restarts at Begin. A view
            // created during ResultPage keeps that stage so that OnResume restores the list.
            visService.IsShowingInspectionView = true;
            // Back from notify.
            if (visService.Stage != InspectionStage.ResultPage) visService.Stage = InspectionStage.Begin;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            HasOptionsMenu = true;
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            Priority = ViewPriority.High;
            // Hide home button.
            BaseActivity.EnableBackButton = false;
            // Disable popup.
            PopupManager.This.CanPopup = false;

            rootView = (ViewGroup)inflater.Inflate(Resource.Layout.vis_main, container, false);
            textView = rootView.FindViewById<TextView>(Resource.Id.vis_main_reminder);

            Activity.Title = GetString(Resource.String.Inspection);

            Init(rootView);

            return rootView;
        }

        private void Init(View rootView)
        {
            listView = rootView.FindViewById<ListView>(Resource.Id.vis_inspection_routine);

            listView.ChoiceMode = ChoiceMode.Single;

            string[] titles = new string[] { 
                GetString(Resource.String.Pass),
                GetString(Resource.String.Fail)
            };

            adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleListItemSingleChoice, titles);
            listView.Adapter = adapter;
            // Pass is pre-checked to match the default selectedResult set below, so completing
            // without a tap reports Pass.
            listView.SetItemChecked(0, true);

            listView.ItemClick += (sender, e) =>
            {
                // Set history record, result.
                selectedResult = adapter.GetItem(e.Position);
            };

            selectedResult = GetString(Resource.String.Pass);

            // Stays hidden until ShowInspectResultView reveals it.
            listView.Visibility = ViewStates.Invisible;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Also covers the first resume of a view created in the ResultPage stage.
            if (visService.Stage == InspectionStage.ResultPage) ShowInspectResultView();
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.vis_menu, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            // Kept for ShowInspectResultView, which can run after the menu was prepared.
            this.menu = menu;
            // Hides SAVE/DONE/START menu.
            menu.SetGroupVisible(Resource.Id.menu_group_2, false);

            // Show START or DONE menu.
            var doneID = visService.Stage == InspectionStage.Begin ? Resource.Id.vis_menu_complete : Resource.Id.vis_menu_notify;
            var done = menu.FindItem(doneID);
            done.SetVisible(false);

            base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var itemId = item.ItemId;
            var result = "";
            switch (itemId)
            {
                case Resource.Id.vis_menu_notify:
                    visService.Stage = InspectionStage.ResultPage;
                    ShowInspectResultView();
                    result = GetString(Resource.String.VVIR_Action_Repair);
                    break;
                case Resource.Id.vis_menu_complete:
                    visService.Stage = InspectionStage.End;
                    visService.IsShowingInspectionView = false;
                    result = selectedResult;
                    Priority = ViewPriority.Normal;
                    // Show home view.
                    jd.ShowHome();
                    break;
                default:
                    break;
            }

            // Only the two handled items produce text. A non-empty result is sent through the
            // message service and consumes the click; other items go to the base handler.
            if (!string.IsNullOrEmpty(result))
            {
                ServiceContainer.GetService<Cyritro.Service.Messaging.IMessageService>().SendMessage(result, true);
                return true;
            }
            else return base.OnOptionsItemSelected(item);
        }

        private void SwitchMenu(Android.Views.IMenu menu)
        {
            var item = menu.FindItem(Resource.Id.vis_menu_notify);
            item.SetVisible(false);
            item = menu.FindItem(Resource.Id.vis_menu_complete);
            item.SetVisible(true);
        }

        private void ShowInspectResultView()
        {
            Activity.Title = GetString(Resource.String.Inspect_Result);

            listView.Visibility = ViewStates.Visible;
            // Removing the reminder leaves the list as the page content.
            rootView.RemoveView(textView);

            // Skipped while no menu has been prepared yet.
            if (menu != null) SwitchMenu(menu);
        }
    }
}
