/*
 * Shows a read-only EMS dashboard of 4, 6 or 8 rows, each with a label and a live value. OnCreate
 * takes the EMS plugin's controller and its screen cell list. OnCreateView maps each row's label
 * and value TextViews into two dictionaries keyed by row index, and emsUpdate writes each label
 * from the cell's data and unit type and each value through RtComputeData. While resumed, a DCU
 * message refreshes the values and a connectivity change blanks them to "--". Both handlers post
 * to the UI thread, and OnPause detaches them.
 */
using System;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.MNav.EMS;
using Cyritro.MNav.Setup;
using Evteza.RunTime;
using Evteza;
using Cyritro.Views;
using System.Collections.Generic;
using Android.Util;
using Cyritro.Service.Messaging;
using Evteza.Diagnostics;
using static Cyritro.MNav.Setup.UnitSupport;

namespace Cyritro.Presentation.EMS
{
	/// <summary>
	/// Dashboard for EMS  
	/// </summary>
	public class EMSDashboardFragment : BaseFragment
	{
        private const string TAG = "EMSFragment";
        private IMenuItem tripButton;
        private IMenuItem messagesButtons;                    
        protected CyritroApplication application;
        private EmsController emsController;
		private EmsScreenLayoutSetup emsScreenLayoutSetup;
		private List<ScreenCell> screenCellArrayList;
		/// <summary>
		/// Row index to that row's value TextView; setTextViewsFromLayout replaces it each time the
		/// view is built.
		/// </summary>
		private Dictionary<int, TextView> lhmEmsDetails = new Dictionary<int, TextView>();
		private Dictionary<int, TextView> lhmEmsLabels = new Dictionary<int, TextView>();
		/// <summary>
		/// One Cell per screen cell, rebuilt in OnResume so its length follows the current row
		/// count.
		/// </summary>
		private List<Cell> alCell = new List<Cell>();
        private const string NOT_CONNECTED_RESULT = "--";
		private DcuService dcuService;
		private IMessageService msgService;
		/// <summary>
		/// Both states are looked up by name when the fragment is constructed, but their handlers
		/// are attached only between OnResume and OnPause.
		/// </summary>
		private BoolState dcuConnectionState = StateService.This.Find<BoolState>("dcu.connectivity");
		private BoolState dcuDataMessage = StateService.This.Find<BoolState>("dcu.message");
		private bool DEBUG = false;

		public EMSDashboardFragment() : base (30, "EMS")
		{
			IsTopLevel = false;
            msgService = ServiceContainer.GetService<IMessageService> ();
		}
				
		public override void OnCreate (global::Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			HasOptionsMenu = true;
            SetTitle("EMS");

            emsController = EngineContext.Engine.FindPlugin<EMSPlugin>("EMS").EmsController;

			// The cell list defines the rows: its count sets the visible rows, and each cell's
			// data and unit type sets a row's label and value.
			emsScreenLayoutSetup = emsController.layoutMessage;
			screenCellArrayList = emsController.layoutMessage.ScreenCellArrayList;
			dcuService = EngineContext.Engine.FindPlugin<EMSPlugin>("EMS").DcuService;

			// On first creation this runs before any view exists, so both view dictionaries are
			// empty and the bounds checks in emsUpdate stop any text from being written.
			emsUpdate (false);
		}

        public override global::Android.Views.View OnCreateView (LayoutInflater inflater, global::Android.Views.ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView (inflater, container, savedInstanceState);

            View rootView = inflater.Inflate(Resource.Layout.ems_dashboard, container, false);
			
			// Needs screenCellArrayList from OnCreate, since the row count picks which rows are
			// hidden and how many TextViews are mapped.
			setTextViewsFromLayout (rootView);

            return rootView;
		}

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            menu.FindItem(Resource.Id.menu__emsMessages).SetVisible(true);
            tripButton = menu.FindItem(Resource.Id.menu__tripReport);
            tripButton.SetVisible(true);
            // Kept in a field so OnResume can refresh the enabled state; it stays null until the
            // options menu has been created.
            setTripButton(tripButton);            

            base.OnCreateOptionsMenu(menu, inflater);
                                                
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menu__emsMessages:
                    jd.ShowView((int)EmsViewIds.SettingsId, null);
                    return true;
                case Resource.Id.menu__tripReport:
                    jd.ShowView((int)EmsViewIds.TripReportId, null);
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }

		public override void OnResume ()
		{
			if(DEBUG)Logger.Debug ("EMSDashboardFragment", "OnResume(): ");
			base.OnResume ();

			emsUpdate(false);

            InitializeAlCellList ();

            if (tripButton != null)
            {
                setTripButton(tripButton);
            }
						
			// Each handler attached here is detached in OnPause, so the fragment reacts to DCU
			// state only while resumed.
			dcuConnectionState.StateChanged += DCUConnectionStateChangedHandler;

			dcuDataMessage.StateChanged += DcuMessageEventHandler;

            emsController.dataUpdate.processDisplayDataRequestMessage (screenCellArrayList);
		}

		private void DcuMessageEventHandler(bool obj)
		{            
			if(DEBUG)Logger.Debug ("EMSDashboardFragment", "DcuMessageEventHandler(): " + obj);
			// State events may arrive off the UI thread, so the view update is posted to it.
			UIThreadRunnable.RunOnUiThread (() => emsUpdate(false));
		}

		private void DCUConnectionStateChangedHandler(bool obj)
		{
			// Fires on any connectivity change, whatever the new value, and sets every value to
			// "--" until the next DCU message or resume.
			UIThreadRunnable.RunOnUiThread (() => emsUpdate(true));
		}

		public override void OnPause ()
		{			
			if(DEBUG)Logger.Debug ("EMSDashboardFragment", "OnPause(): ");
			dcuConnectionState.StateChanged -= DCUConnectionStateChangedHandler;
			dcuDataMessage.StateChanged -= DcuMessageEventHandler;

            base.OnPause();
		}
		
        private void setTripButton (IMenuItem tripButton)
        {
			if(DEBUG)Logger.Debug ("EMSDashboardFragment", "setTripButton(): " + emsController.reportActive.IsTripReportActivated);
			if (emsController.reportActive.IsTripReportActivated)
            {
                tripButton.SetEnabled(true);
            }
            else
            {
                tripButton.SetEnabled(false);
            }
		}

        private void InitializeAlCellList()
		{
            if (alCell.Count > 0)
            {
                alCell.Clear();
            }

			for (int i = 0; i < screenCellArrayList.Count; i++)
			{
                alCell.Add(new Cell());
			}
		}		

		/// <summary>
		/// Rows are matched by position: configuration entry n goes to the n-th label and value
		/// TextView, and rows beyond the mapped TextViews are skipped. With isReset every value
		/// shows "--"; otherwise each value comes from getEmsValue. For example, six cells and six
		/// mapped rows update rows 0 to 5.
		/// </summary>
		private void emsUpdate(bool isReset)
		{
			Dictionary<int, string> dictionaryEmsScreen = getScreenConfiguration ();

			for (int count = 0; count < dictionaryEmsScreen.Count; count++)
			{
				object key = dictionaryEmsScreen.ElementAt(count).Key;
				string strEmsLabel = dictionaryEmsScreen.ElementAt(count).Value;

				if (count < lhmEmsLabels.Count)
				{
					lhmEmsLabels.ElementAt(count).Value.SetText(strEmsLabel, TextView.BufferType.Normal);
				}

				if (isReset)
				{
					if (count < lhmEmsDetails.Count)
					{
						lhmEmsDetails.ElementAt(count).Value.SetText(NOT_CONNECTED_RESULT, TextView.BufferType.Normal);
					}
				}
				else
				{
					if (count < lhmEmsDetails.Count)
					{
						lhmEmsDetails.ElementAt(count).Value.SetText(getEmsValue(count), TextView.BufferType.Normal);
					}																
				}															
			}
		}
		
		/// <summary>
		/// Keys are row indexes 0 to n-1 in list order. Each value is the data type text followed
		/// by the unit text in parentheses with no space, or the data type text alone when the unit
		/// is NONE. For example, data text "A" and unit text "B" give "A(B)".
		/// </summary>
		public Dictionary<int, string> getScreenConfiguration ()
		{
			Dictionary<int, string> screenConfiguration = new Dictionary<int, string> ();
			int i = 0;
			foreach (ScreenCell screenCell in screenCellArrayList)
			{
				Sm27UnitType cellUnitType = screenCell.sm27UnitType;

				string unitText = EmsStringSupport.GetUnitText (cellUnitType);
				if(cellUnitType.Equals(Sm27UnitType.NONE))
				{
					unitText = "";
				}
				else
				{
					unitText = "(" + unitText +")";
				}

				Sm27DataType cellDataType = screenCell.sm27DataType;
				string dataText = EmsStringSupport.GetDataTypeText (cellDataType, this);

				dataText = dataText + unitText;
				screenConfiguration.Add (i, dataText);

				i++;
			}		

			return screenConfiguration;
		}

		/// <summary>
		/// Gets EMS value for the position given
		/// </summary>
		/// <param name="x">row position for the EMS data</param>
		/// <returns>value for the EMS data at the row</returns>
		private string getEmsValue(int x)
		{
			string emsValue = NOT_CONNECTED_RESULT;

			// Reads the value for the row's data and unit type. Any result whose text contains
			// "-999", or equals -999 formatted with two decimals, is shown as "--".
			emsValue = RtComputeData.getSM27Value (screenCellArrayList.ElementAt(x).sm27DataType, screenCellArrayList.ElementAt(x).sm27UnitType);
            if (emsValue.Contains((-999).ToString()) || emsValue.Equals(string.Format("{0:0.00}", -999f)))
			{
				emsValue = NOT_CONNECTED_RESULT;
			}

			return emsValue;
		}
			
		/// <summary>
		/// Sets the text and label views using the Resource.Id, sized by the number of rows defined
		/// </summary>
		/// <param name="view">view.</param>
		private void setTextViewsFromLayout (global::Android.Views.View view)
		{			
			// The row count sets the hidden rows and the text size in dip. Count 4, and any count
			// other than 6 or 8, hides rows 5 to 8 at size 50. Count 6 hides rows 6 and 7 at size
			// 45, and count 8 shows every row at size 32.
			int rowCount = screenCellArrayList.Count;
			float textViewSize;

			switch (rowCount)
			{
				case 4:
				default:
					view. FindViewById<LinearLayout>(Resource.Id.ems_db_ll_row5).Visibility = ViewStates.Gone;
					view.FindViewById<LinearLayout>(Resource.Id.ems_db_ll_row8).Visibility = ViewStates.Gone;

					view.FindViewById<LinearLayout>(Resource.Id.ems_db_ll_row6).Visibility = ViewStates.Gone;
					view.FindViewById<LinearLayout>(Resource.Id.ems_db_ll_row7).Visibility = ViewStates.Gone;
					
					textViewSize = 50;
					break;

				case 6:				
					view.FindViewById<LinearLayout>(Resource.Id.ems_db_ll_row6).Visibility = ViewStates.Gone;
					view.FindViewById<LinearLayout>(Resource.Id.ems_db_ll_row7).Visibility = ViewStates.Gone;
					
					textViewSize = 45;
					break;

				case 8:
					textViewSize = 32;
					break;
			}

			// New dictionaries each time, so TextViews from an earlier view are not kept.
			lhmEmsDetails = new Dictionary<int, global::Android.Widget.TextView>();
			lhmEmsLabels = new Dictionary<int, global::Android.Widget.TextView>();

			for (int i = 0; i < rowCount; i++)
			{
				// Views are found by resource name, so row i uses the ids with suffix i + 1. For
				// example, row 0 uses "ems_db_tv_detail_1" and "ems_db_tv_label_1".
				string str = String.Format("ems_db_tv_detail_{0}", i + 1);
				int rid = Resources.GetIdentifier(str, "id", Activity.PackageName);
				TextView tvDashboard = view.FindViewById<TextView>(rid);
				tvDashboard.SetTextSize(ComplexUnitType.Dip, textViewSize);
				lhmEmsDetails.Add(i, tvDashboard);

				str = String.Format("ems_db_tv_label_{0}", i + 1);
				rid = Resources.GetIdentifier(str, "id", Activity.PackageName);
				tvDashboard = view.FindViewById<TextView>(rid);
				lhmEmsLabels.Add(i, tvDashboard);
			}
		}

		class Cell
		{
			Java.Util.Calendar previousDateTime;

			public void setPreviousDateTime(Java.Util.Calendar previousDateTime)
			{
				this.previousDateTime = previousDateTime;
			}	

			public Java.Util.Calendar getPreviousDateTime()
			{
				return previousDateTime;
			}
		}
	}
}
