/*
 * Shows the EMS settings as a plain text list and edits EmsController values through small
 * single-choice dialogs. OnCreate builds the list from the controller held by the EMS plugin. The
 * list always has the refresh-rate and trip-report rows, and adds the dashboard-layout and
 * diagnostic rows when the controller enables them. It is bound to the ListView once the activity
 * exists. A click is handled by comparing the clicked row's text with the same string resources,
 * so a missing optional row does not shift the handling. Both dialogs write straight to the
 * controller and close themselves; OnPause closes any still open.
 */
using Android.App;
using Android.OS;
using Android.Views;

using Cyritro.Theme;
using Cyritro.Views;
using Cyritro.MNav.Setup;
using Cyritro.Service;

using Evteza.Diagnostics;
using Evteza.RunTime;

using System;
using System.Collections.Generic;
using Android.Widget;
using System.Collections;

using Android.Content;


namespace Cyritro.Presentation.EMS
{
	// Class definitions
	class EMSSettingsFragment : BaseFragment
	{
		
		/// <summary>
		/// Kept as fields so the choice callbacks can dismiss their own dialog and OnPause can
		/// close whichever one is showing.
		/// </summary>
		Android.App.AlertDialog refreshRateDialog; 
		Android.App.AlertDialog tripDialog; 
		
		/// <summary>
		/// Refresh periods offered in the dialog, in seconds. Their order must match the label
		/// order in OnItemClick, because the chosen index picks from both lists.
		/// </summary>
		const int ONE_SECOND = 1;
		const int TWO_SECOND = 2;
		const int FIVE_SECOND = 5;

		private EmsController emsController;
		protected ListView list;
		private List<string> settingArray;

		public EMSSettingsFragment() : base((int)EmsViewIds.SettingsId,"EMSSettingsFragment")
		{
			IsTopLevel = false;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			HasOptionsMenu = true;
			SetTitle(GetString(Resource.String.emssettings_title));

			// Finds the plugin by the name it passes to its base constructor. The EmsController
			// getter returns null until EMSPlugin.Start has created the controller.
			emsController = EngineContext.Engine.FindPlugin<EMSPlugin>("EMS").EmsController;
			initializeSettingsArray();
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			View view = inflater.Inflate(Resource.Layout.layout_list, container, false);
			list = view.FindViewById<ListView>(Resource.Id.list);
			return view;
		}

		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);
			// Bound here rather than in OnCreateView because it needs both the ListView from
			// OnCreateView and settingArray from OnCreate.
			list.Adapter = new ArrayAdapter(Activity, Android.Resource.Layout.SimpleListItem1, settingArray);

			list.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) =>
			{
				OnItemClick(e);
			};
		}

		private void initializeSettingsArray()
		{
			settingArray = new List<string>();
			Logger.Debug("EMSSettingsFragment", "IsEMSScreenConfigurationEnabled: " + emsController.layoutUISetupActive.IsEMSScreenConfigurationEnabled);
			Logger.Debug("EMSSettingsFragment", "IsDiagnosticScreenActivated: " + emsController.diagnosticActive.IsDiagnosticScreenActivated);

			
			settingArray.Add(GetString(Resource.String.emssettings_refreshrate));
			settingArray.Add(GetString(Resource.String.emssettings_tripreportactivation));
			// The two optional rows appear only when their controller flags are on, so the list
			// has between two and four rows.
			if (emsController.layoutUISetupActive.IsEMSScreenConfigurationEnabled) settingArray.Add(GetString(Resource.String.emsdashboard_layout));
			if (emsController.diagnosticActive.IsDiagnosticScreenActivated) settingArray.Add(GetString(Resource.String.emsdiagnostic));

		}

		private void OnItemClick(AdapterView.ItemClickEventArgs e)
		{
			Logger.Debug("EMSSettingsFragment", "OnItemClick(): " + settingArray[e.Position]);
			// Rows are matched by text, not by position, because a row's position depends on which
			// optional rows are present.
			if (String.Equals(settingArray[e.Position], GetString(Resource.String.emssettings_refreshrate)))
			{
				ArrayList secondsList = new ArrayList();
				secondsList.Add(ONE_SECOND);
				secondsList.Add(TWO_SECOND);
				secondsList.Add(FIVE_SECOND);

				string[] items = {	GetString(Resource.String.emssettings_onesecond),
									GetString(Resource.String.emssettings_twoseconds),
									GetString(Resource.String.emssettings_fiveseconds)};
                Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(Activity);
                builder.SetTitle(GetString(Resource.String.emssettings_refreshratetitle));

                int whichBuild = 0;
				bool isFound = false;
				Logger.Debug("EMSSettingsFragment", "DataUpdatePeriodInSeconds(): " + emsController.dataUpdate.DataUpdatePeriodInSeconds);
				// Finds the index of the stored period in secondsList. For example, a stored 2
				// skips index 0 and stops with whichBuild 1, which preselects the two-second
				// label.
				foreach (int seconds in secondsList)
				{
					if (seconds == emsController.dataUpdate.DataUpdatePeriodInSeconds)
					{
						isFound = true;
						break;
					}
					whichBuild++;
				}
				if (!isFound)
				{
					whichBuild = TWO_SECOND;
					emsController.dataUpdate.setDataUpdatePeriodInSeconds((int)secondsList[whichBuild]);
				}
				builder.SetSingleChoiceItems(items, whichBuild,
									delegate (object sender, DialogClickEventArgs args) {
										// args.Which indexes secondsList in the same order as
										// items, so picking the third label stores 5.
										emsController.dataUpdate.setDataUpdatePeriodInSeconds((int)secondsList[args.Which]);
                                        refreshRateDialog.Dismiss();
									});

				// The field is assigned before Show, so it is already set when the choice callback
				// dismisses the dialog.
				refreshRateDialog = builder.Create();
				refreshRateDialog.Show();

			}
			else if (String.Equals(settingArray[e.Position], GetString(Resource.String.emssettings_tripreportactivation)))
			{
				string[] items = {GetString(Resource.String.EMS_enable),
					GetString(Resource.String.EMS_disable) };

				Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(Activity);
				builder.SetTitle(GetString(Resource.String.emssettings_tripreporttitle));
				
                int whichBuild = 0;
				bool isTripReportSettingEnabled;

				// Index 0 is the enable label and index 1 the disable label, so the preselected
				// row mirrors the current activation state.
				if (emsController.reportActive.IsTripReportActivated)
				{
					isTripReportSettingEnabled = true;
					whichBuild = 0;
				}
				else
				{
					isTripReportSettingEnabled = false;
					whichBuild = 1;
				}
				builder.SetSingleChoiceItems(items, whichBuild,
					delegate (object sender, DialogClickEventArgs args) {
						// Writes the choice at once. Any other index leaves the setting unchanged
						// but still closes the dialog.
						if (args.Which == 0)
						{
							emsController.reportActive.setIsTripReportActivated(true);
						}
						else if (args.Which == 1)
						{
							emsController.reportActive.setIsTripReportActivated(false);
						}
                        tripDialog.Dismiss();
					});
				tripDialog = builder.Create();
				tripDialog.Show();
			}
			else if (String.Equals(settingArray[e.Position], GetString(Resource.String.emsdashboard_layout)))
			{
				jd.ShowView ((int)EmsViewIds.DashboardLayoutId, null);
			} 
			else if (String.Equals(settingArray[e.Position], GetString(Resource.String.emsdiagnostic)))
			{
				jd.ShowView((int)EmsViewIds.EmsDiagnosticId, null);
			}
		}

		private ArrayList removeItems(ArrayList alValues)
		{
			ArrayList set = alValues;
			ArrayList removed = new ArrayList();

			for (int j = 0; j < set.Count; j++)
			{
				string value = set[j].ToString();
				if (value.Equals(Resource.String.emsdiagnostic) && !isEMSDiagnosticScreenActive())
				{
					removed.Add(value);
				}
				if (value.Equals(Resource.String.emsdashboard_layout) && !isDashBoardLayout())
				{
					removed.Add(value);
				}
				
			}
			set.Remove(removed);
			return set;
		}

        /// <summary>
        /// Closes any open dialog before the fragment pauses so that none stays on screen after the
        /// fragment leaves the foreground.
        /// </summary>
        public override void OnPause()
        {
            dismissAlertDialog();
            base.OnPause();
        }
        
		private void dismissAlertDialog()
		{
			if (tripDialog != null && tripDialog.IsShowing)
				tripDialog.Dismiss();
			if (refreshRateDialog != null && refreshRateDialog.IsShowing)
				refreshRateDialog.Dismiss();
		}

		private bool isEMSDiagnosticScreenActive()
		{
			return emsController.diagnosticActive.IsDiagnosticScreenActivated;
		}

		private bool isDashBoardLayout()
		{
			return emsController.layoutUISetupActive.IsEMSScreenConfigurationEnabled;
		}

	}

}
