/*
 * Lets the user edit the EMS dashboard layout: the number of rows (4, 6 or 8), a unit system, and
 * a data type and unit for each row. OnCreate copies the controller's screen cells into a local
 * list padded to eight, reads the saved unit system, and builds dictionaries from display text
 * back to enum values. OnCreateView wires the buttons and eight pairs of spinners, fills them from
 * the cells and shows the rows in use. Buttons and data type choices change only this fragment's
 * fields and spinners until the dismiss menu item turns the selected texts of the rows in use back
 * into screen cells and writes them, with the unit system, to the controller's layout setup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using Evteza;
using Evteza.RunTime;
using Cyritro.Views;
using Cyritro.MNav.EMS;
using Cyritro.MNav.Setup;
using static Cyritro.MNav.Setup.UnitSupport;

namespace Cyritro.Presentation.EMS
{
    /// <summary>
    /// Configuration page for EMS EIS
    /// </summary>
    public class EMSDashboardLayoutFragment : BaseFragment
    {
        #region Constants

        #endregion Constants

        #region Fields
        /// <summary>
        /// One row of the editor: a spinner for the data type and one for the unit.
        /// </summary>
        private class DashboardEntry
        {
            public Spinner entryDescription;
            public Spinner entryUnit;
        }

        /// <summary>
        /// Eight entries indexed by row 0 to 7, created in initializeSpinners.
        /// </summary>
        private DashboardEntry[] dashboardEntrySpinners;
        /// <summary>
        /// Local copy of the controller's cells, padded to eight in OnCreate; spinner row i starts
        /// from cell i.
        /// </summary>
        private List<ScreenCell> screenCellArrayList;
        private EmsController emsController;
        private EmsScreenLayoutSetup emsScreenLayoutSetup;
        List<ArrayAdapter> labelMasterAdapter = new List<ArrayAdapter>();
        /// <summary>
        /// Display text to enum value, used to turn a spinner's selected text back into a type;
        /// unitTypeDictionary does the same for units.
        /// </summary>
        Dictionary<string, Sm27DataType> dataTypeDictionary = new Dictionary<string, Sm27DataType>();
        Dictionary<string, Sm27UnitType> unitTypeDictionary = new Dictionary<string, Sm27UnitType>();

        /// <summary>
        /// Number of rows in use; set from the saved cells in OnCreate and cycled by the items
        /// button.
        /// </summary>
        int screenEntryCount = 4;
        /// <summary>
        /// Unit system held as an int and compared both with UnitSupport values and with
        /// Sm27UnitType.NONE cast to int.
        /// </summary>
        int currentUnit = (int)UnitSupport.US;

        private Button usButton, ukButton, siButton, noneButton, itemsButton;
        private RelativeLayout relativeLayout;
        #endregion Fields

        #region Methods

        /// <summary>
        /// baseFragment Constructor
        /// </summary>
        public EMSDashboardLayoutFragment()
            : base(33, "EMSDashboardLayoutFragment")
        {
            IsTopLevel = false;
        }

        public override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            HasOptionsMenu = true;
            SetTitle(GetString(Resource.String.e_ems));

            emsController = EngineContext.Engine.FindPlugin<EMSPlugin>("EMS").EmsController;

            // A new list, so the padding and edits here leave the controller's list untouched
            // until dismiss saves.
            screenCellArrayList = new List<ScreenCell>(emsController.layoutMessage.ScreenCellArrayList);
            // Taken before the padding, so it is the saved row count.
            screenEntryCount = screenCellArrayList.Count;

            //Adding empty slots to avoid index errors
            for (int i = screenEntryCount; i < 8; i++)
            {
                // Pads this page's copy of the list to 8 cells, so the setup code below can
                // index any of the 8 rows.
                screenCellArrayList.Add(new ScreenCell(Sm27DataType.NONE, Sm27UnitType.NONE));
            }
            
            //screenEntryCount chages once user changes item size to different value
            emsScreenLayoutSetup = emsController.layoutMessage;
            currentUnit = emsScreenLayoutSetup.UnitSystem;

            // Uses this fragment for string lookups, so it runs in OnCreate; every later read of a
            // spinner's text depends on these keys.
            buildDictionary();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            View rootView = inflater.Inflate(Resource.Layout.ems_dashboard_layout, container, false);

            relativeLayout = rootView.FindViewById<RelativeLayout>(Resource.Id.rl_emsCategories);

            // Order matters here. Spinners must exist before they are shown, filled or given
            // listeners. Data spinners are filled before unit spinners because each unit list is
            // built from its row's selected data type. Listeners come last so they capture the
            // positions set from the saved cells.
            initializeButtons(relativeLayout);

            initializeSpinners(rootView);

            showAndHideSpinners(screenEntryCount, currentUnit);

            setDataSpinnerLabels(screenCellArrayList);

            setUnitSpinnerLabels(screenCellArrayList, true);

            setItemsButtonLabel(screenEntryCount);

            setSpinnerListners();

            return rootView;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            menu.FindItem(Resource.Id.menu__dtDismiss).SetVisible(true);

            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int itemId = item.ItemId;

            switch (itemId)
            {
                case Resource.Id.menu__dtDismiss:
                    // Saves to the controller only when dismissed. Leaving any other way throws
                    // the edits away.
                    emsScreenLayoutSetup.setUnitSystem(currentUnit);
                    // Only the first screenEntryCount rows are saved; rows cut off by a smaller
                    // count are dropped even if they were edited.
                    emsScreenLayoutSetup.setScreenCellArrayList(getUIScreenCells(), true);

                    Activity.OnBackPressed();
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Iniitializes the 5 buttons.
        /// </summary>
        /// <param name="view">the relative layout with buttons.</param>
        private void initializeButtons(View view)
        {
            //buttons
            itemsButton = (Button)view.FindViewById(Resource.Id.button_ItemsPerScreen);
            ukButton = (Button)view.FindViewById(Resource.Id.button_uk);
            noneButton = (Button)view.FindViewById(Resource.Id.button_none);
            siButton = (Button)view.FindViewById(Resource.Id.button_si);
            usButton = (Button)view.FindViewById(Resource.Id.button_us);

            // All five buttons share one click handler, which tells them apart by view id.
            itemsButton.Click += onButtonClick;
            ukButton.Click += onButtonClick;
            noneButton.Click += onButtonClick;
            usButton.Click += onButtonClick;
            siButton.Click += onButtonClick;

            //highlight button
            switch (currentUnit)
            {
                // Highlights the button for the saved unit system; a value matching none of the
                // four cases leaves no button highlighted.
                case (int)Sm27UnitType.NONE:
                    highlightUnitButtonsColor(noneButton);
                    break;

                case (int)UnitSupport.SI:
                    highlightUnitButtonsColor(siButton);
                    break;

                case (int)UnitSupport.UK:
                    highlightUnitButtonsColor(ukButton);
                    break;

                case (int)UnitSupport.US:
                    highlightUnitButtonsColor(usButton);
                    break;
            }
        }

        /// <summary>
        /// Counts other than 4, 6 or 8 leave the text unchanged.
        /// </summary>
        private void setItemsButtonLabel(int count)
        {
            switch (count)
            {
                case 4:
                    itemsButton.Text = GetString(Resource.String._4_items_per_screen);
                    break;

                case 6:
                    itemsButton.Text = GetString(Resource.String._6_items_per_screen);
                    break;

                case 8:
                    itemsButton.Text = GetString(Resource.String._8_items_per_screen);
                    break;
            }
        }

        private void onButtonClick(object sender, EventArgs e)
        {
            Button button = sender as Button;
            switch (button.Id)
            {
                case Resource.Id.button_ItemsPerScreen:
                    // The button label holds the count: the current text picks the next value, so
                    // counts cycle 4 to 6 to 8 to 4. For example, the 8-items label sets 4. A
                    // label matching none of the three leaves the count as it is.
                    if (itemsButton.Text.ToString().Equals(GetString(Resource.String._8_items_per_screen))) {
                        screenEntryCount = 4;
                    } else if (itemsButton.Text.ToString().Equals(GetString(Resource.String._4_items_per_screen))) {
                        screenEntryCount = 6;
                    } else if (itemsButton.Text.ToString().Equals(GetString(Resource.String._6_items_per_screen))) {
                        screenEntryCount = 8;
                    }
                    setItemsButtonLabel(screenEntryCount);

                    break;

                case Resource.Id.button_us:
                    // Each unit button sets the system and resets every row's unit spinner to the
                    // unit GetUnitType gives for that system and the row's data type, dropping
                    // earlier unit choices.
                    currentUnit = (int)UnitSupport.US;
                    highlightUnitButtonsColor(usButton);
                    setUnitSpinnerLabels(screenCellArrayList, false);
                    break;

                case Resource.Id.button_uk:
                    currentUnit = (int)UnitSupport.UK;
                    highlightUnitButtonsColor(ukButton);
                    setUnitSpinnerLabels(screenCellArrayList, false);
                    break;

                case Resource.Id.button_si:
                    currentUnit = (int)UnitSupport.SI;
                    highlightUnitButtonsColor(siButton);
                    setUnitSpinnerLabels(screenCellArrayList, false);
                    break;

                case Resource.Id.button_none:
                    currentUnit = (int)Sm27UnitType.NONE;
                    highlightUnitButtonsColor(noneButton);
                    setUnitSpinnerLabels(screenCellArrayList, false);
                    break;
            }

            // Every click ends by reapplying visibility with the new count and unit system.
            showAndHideSpinners(screenEntryCount, currentUnit);
        }

        private void highlightUnitButtonsColor(Button hightlightButton)
        {
            // All four unit buttons go back to light gray before the chosen one turns blue, so
            // only one stays highlighted.
            ukButton.SetBackgroundColor(Android.Graphics.Color.LightGray);
            noneButton.SetBackgroundColor(Android.Graphics.Color.LightGray);
            siButton.SetBackgroundColor(Android.Graphics.Color.LightGray);
            usButton.SetBackgroundColor(Android.Graphics.Color.LightGray);
            hightlightButton.SetBackgroundColor(Android.Graphics.Color.Blue);
        }

        /// <summary>
        /// Initializes the spinners that is used to display the items available for configurations.
        /// </summary>
        /// <param name="rootView">the top level fragment.</param>
        private void initializeSpinners(View rootView)
        {
            // Eight rows are fixed by the layout; each entry is created before its spinners are
            // found by row-numbered ids.
            dashboardEntrySpinners = new DashboardEntry[8];
            for (int i = 0; i < 8; i++)
            {
                dashboardEntrySpinners[i] = new DashboardEntry();
            }

            dashboardEntrySpinners[0].entryDescription = (Spinner)rootView.FindViewById(Resource.Id.spinner_row1Describe);
            dashboardEntrySpinners[1].entryDescription = (Spinner)rootView.FindViewById(Resource.Id.spinner_row2Describe);
            dashboardEntrySpinners[2].entryDescription = (Spinner)rootView.FindViewById(Resource.Id.spinner_row3Describe);
            dashboardEntrySpinners[3].entryDescription = (Spinner)rootView.FindViewById(Resource.Id.spinner_row4Describe);
            dashboardEntrySpinners[4].entryDescription = (Spinner)rootView.FindViewById(Resource.Id.spinner_row5Describe);
            dashboardEntrySpinners[5].entryDescription = (Spinner)rootView.FindViewById(Resource.Id.spinner_row6Describe);
            dashboardEntrySpinners[6].entryDescription = (Spinner)rootView.FindViewById(Resource.Id.spinner_row7Describe);
            dashboardEntrySpinners[7].entryDescription = (Spinner)rootView.FindViewById(Resource.Id.spinner_row8Describe);

            dashboardEntrySpinners[0].entryUnit = (Spinner)rootView.FindViewById(Resource.Id.spinner_row1UnitDescribe);
            dashboardEntrySpinners[1].entryUnit = (Spinner)rootView.FindViewById(Resource.Id.spinner_row2UnitDescribe);
            dashboardEntrySpinners[2].entryUnit = (Spinner)rootView.FindViewById(Resource.Id.spinner_row3UnitDescribe);
            dashboardEntrySpinners[3].entryUnit = (Spinner)rootView.FindViewById(Resource.Id.spinner_row4UnitDescribe);
            dashboardEntrySpinners[4].entryUnit = (Spinner)rootView.FindViewById(Resource.Id.spinner_row5UnitDescribe);
            dashboardEntrySpinners[5].entryUnit = (Spinner)rootView.FindViewById(Resource.Id.spinner_row6UnitDescribe);
            dashboardEntrySpinners[6].entryUnit = (Spinner)rootView.FindViewById(Resource.Id.spinner_row7UnitDescribe);
            dashboardEntrySpinners[7].entryUnit = (Spinner)rootView.FindViewById(Resource.Id.spinner_row8UnitDescribe); 
        }

        private void setSpinnerListners()
        {
            for (int i = 0; i < 8; i++)
            {
                // spinner and initialSpinnerPosition are declared inside the loop, so each handler
                // captures its own row's spinner and baseline. Only data type spinners get
                // handlers; unit spinners have none.
                Spinner spinner = dashboardEntrySpinners[i].entryDescription;
                int initialSpinnerPosition = spinner.SelectedItemPosition;

                spinner.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs args) =>
                {
                    // The event also fires when a selection is set in code. Comparing against the
                    // starting position skips that first call; after any call the baseline is
                    // cleared, so a user going back to the starting item is handled.
                    if (args.Position != initialSpinnerPosition) {
                        // A data type change rebuilds that row's unit list with the current
                        // system's unit selected.
                        setIndividualUnitSpinnerLabel(getSpinnerRowPosition(spinner), false);
                    }
                    initialSpinnerPosition = -1;
                };
            }
        }

        private int getSpinnerRowPosition(Spinner spinner)
        {
            // Maps a data type spinner's id to its row, 0 to 7; an id not listed gives 0.
            int rowPosition = 0;
            switch (spinner.Id)
            {
                case Resource.Id.spinner_row1Describe:
                    rowPosition = 0;
                    break;                

                case Resource.Id.spinner_row2Describe:
                    rowPosition = 1;
                    break;

                case Resource.Id.spinner_row3Describe:
                    rowPosition = 2;
                    break;

                case Resource.Id.spinner_row4Describe:
                    rowPosition = 3;
                    break;

                case Resource.Id.spinner_row5Describe:
                    rowPosition = 4;
                    break;

                case Resource.Id.spinner_row6Describe:
                    rowPosition = 5;
                    break;

                case Resource.Id.spinner_row7Describe:
                    rowPosition = 6;
                    break;

                case Resource.Id.spinner_row8Describe:
                    rowPosition = 7;
                    break;
            }

            Evteza.Diagnostics.Logger.Debug("EMSDashboardLayoutFragment", "getSpinnerRowPosition() spinner.Id: " + spinner.Id + ", :" + rowPosition + ", :" + Resource.Id.spinner_row6UnitDescribe);

            return rowPosition;
        }

        private void buildDictionary()
        {
            // The ContainsKey guard keeps the first enum value when two values share a display
            // text, so a repeated text does not make Add throw.
            foreach (Sm27DataType dataType in Enum.GetValues(typeof(Sm27DataType)))
            {
                if (!dataTypeDictionary.ContainsKey(EmsStringSupport.GetDataTypeText(dataType, this)))
                    dataTypeDictionary.Add(EmsStringSupport.GetDataTypeText(dataType, this), dataType);
            }

            foreach (Sm27UnitType unitType in Enum.GetValues(typeof(Sm27UnitType)))
            {
                if (!unitTypeDictionary.ContainsKey(EmsStringSupport.GetUnitText(unitType)))
                    unitTypeDictionary.Add(EmsStringSupport.GetUnitText(unitType), unitType);
            }
        }

        private void setDataSpinnerLabels(List<ScreenCell> screenCellArrayList)
        {
            //populate the labelByScreenArray from the Sm27DataType
            List<String> labelByScreenArray = new List<String>();

            // Items follow Enum.GetValues order, while a cell's data type is selected by its
            // integer value. Position and value line up only while the enum's values run 0, 1, 2
            // and so on in that order.
            foreach (Sm27DataType dataType in Enum.GetValues(typeof(Sm27DataType)))
            {
                labelByScreenArray.Add(EmsStringSupport.GetDataTypeText(dataType, this));
            }

            // One adapter is shared by all eight data type spinners.
            ArrayAdapter<string> dataTypeAdapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleSpinnerItem, labelByScreenArray);

            for (int i = 0; i < 8; i++)
            {
                Spinner entryIndividual = dashboardEntrySpinners[i].entryDescription;

                dataTypeAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                entryIndividual.Adapter = dataTypeAdapter;

                // After padding the list has at least eight cells, so every row gets a selection;
                // padded rows select NONE's position.
                if (i < screenCellArrayList.Count)
                {
                    int itemposition = (int)screenCellArrayList.ElementAt(i).sm27DataType;
                    entryIndividual.SetSelection(itemposition);
                }
            }
        }

        //if firstTimeSetup then use the screenCellArraylist to set default label else use the last positions of the unit spinner 
        private void setUnitSpinnerLabels(List<ScreenCell> screenCellArrayList, bool firstTimeSetup)
        {
            // Runs over every cell of the padded list, so rows outside the current count are
            // refreshed too.
            for (int i = 0; i < screenCellArrayList.Count; i++)
            {
                setIndividualUnitSpinnerLabel(i, firstTimeSetup);
            }
        }

        private void setIndividualUnitSpinnerLabel(int cellRowPosition, bool firstTimeSetup)
        {
            //if firstTimeSetup then use the screenCellArraylist to set default label else use the last positions of the unit spinner 
            List<String> unitArray = new List<String>();
            // Builds a fresh unit list for one row from the units UnitSupport.GetUnitTypes allows
            // for the row's selected data type. On first setup the row's saved unit is selected;
            // otherwise the unit GetUnitType gives for the current system. A unit missing from the
            // list makes IndexOf return -1, which falls back to position 0. For example, with
            // allowed units [A, B, C], wanting B selects 1 and wanting D selects 0.
            int itemPosition = 0;

            //when data type changes select default unit options available
            string dataType = dashboardEntrySpinners[cellRowPosition].entryDescription.SelectedItem.ToString();
            // Every data spinner item comes from GetDataTypeText, so the selected text is a key
            // here.
            Sm27DataType dataTypeEnum = dataTypeDictionary[dataType];
            Sm27UnitType unitTypeEnum = UnitSupport.GetUnitType(currentUnit, dataTypeEnum);
            Sm27UnitType[] units = UnitSupport.GetUnitTypes(dataTypeEnum);
            foreach (Sm27UnitType unitType in units)
            {
                unitArray.Add(EmsStringSupport.GetUnitText(unitType));
            }

            if (!firstTimeSetup)
            {
                //find index of unittype and that'll be the selected item position
                itemPosition = Array.IndexOf(units, unitTypeEnum);
            }
            else
            {
                itemPosition = Array.IndexOf(units, screenCellArrayList.ElementAt(cellRowPosition).sm27UnitType);
            }

            if (itemPosition < 0)
                itemPosition = 0;

            ArrayAdapter<String> unitTypeAdapter = new ArrayAdapter<String>(Activity, Android.Resource.Layout.SimpleSpinnerItem, unitArray);
            Spinner entryUnitIndividual = dashboardEntrySpinners[cellRowPosition].entryUnit;
            unitTypeAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            // The new adapter replaces any earlier unit list on this spinner.
            entryUnitIndividual.Adapter = unitTypeAdapter;
            entryUnitIndividual.SetSelection(itemPosition);
        }

        private void showAndHideSpinners(int count, int unit)
        {
            // Rows below count show their data type spinner, and their unit spinner only when the
            // system is NONE. Rows from count to 7 hide both. Invisible rather than Gone keeps
            // each hidden spinner's space in the layout. For example, count 6 with US shows rows 0
            // to 5 as data type only and hides rows 6 and 7.
            for (int i = 0; i < count; i++)
            {
                Spinner dataTypeSpinner = dashboardEntrySpinners[i].entryDescription;
                dataTypeSpinner.Visibility = ViewStates.Visible;

                dataTypeSpinner = dashboardEntrySpinners[i].entryUnit;

                if (unit != (int)Sm27UnitType.NONE)
                {
                    dataTypeSpinner.Visibility = ViewStates.Invisible;
                }
                else
                {
                    dataTypeSpinner.Visibility = ViewStates.Visible;
                }
            }

            for (int i = count; i < 8; i++)
            {
                Spinner dataTypeSpinner = dashboardEntrySpinners[i].entryDescription;
                dataTypeSpinner.Visibility = ViewStates.Invisible;

                dataTypeSpinner = dashboardEntrySpinners[i].entryUnit;
                dataTypeSpinner.Visibility = ViewStates.Invisible;
            }
        }

        private List<ScreenCell> getUIScreenCells()
        {
            List<ScreenCell> screenCellList = new List<ScreenCell>();
            Sm27DataType dataTypeEnum;
            Sm27UnitType unitTypeEnum;

            // Reads the first screenEntryCount rows. Unit spinners hidden by a unit system still
            // hold the selection their last unit list set, so their text maps through
            // unitTypeDictionary like a visible choice.
            for (int i = 0; i < screenEntryCount; i++)
            {
                string dataType = dashboardEntrySpinners[i].entryDescription.SelectedItem.ToString();
                string unitType = dashboardEntrySpinners[i].entryUnit.SelectedItem.ToString();

                dataTypeEnum = dataTypeDictionary[dataType];
                unitTypeEnum = unitTypeDictionary[unitType];

                screenCellList.Add(new ScreenCell(dataTypeEnum, unitTypeEnum));
            }

            return screenCellList;
        }
        #endregion Methods
    }
}
