/*
 * Lets the user view and edit the manifest, commodity, shipper and special-instruction text of the
 * ELD service's current vehicle. If there is no current vehicle or vehicle ID, OnCreateView shows
 * a plain message TextView instead. Otherwise it adds the manifest layout to the base fragment's
 * root layout, wires the save and trailer buttons in the second bar, and fills the fields from the
 * vehicle or from the fragment arguments. Any edit sets IsTextChanged. Save copies the fields onto
 * the vehicle, stores it through VehicleInfoTable, sends the vehicle information message and
 * clears the flag. If the fragment pauses with the flag set, a Yes/No dialog either reopens view
 * 406 with the typed text packed into a Bundle or clears the flag.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Evteza;
using Cyritro.Service.ELD;
using Cyritro.Service.ELD.Data;
using Cyritro.Views;
using Cyritro.Service.Salmon;

namespace Cyritro.Presentation.ELD
{
    public class ELDManifestView : ELDFragment
    {
        /// <summary>
        /// `new` hides the base class TAG, so this view reports its own name.
        /// </summary>
        public new const string TAG = "ELDManifestView.cs";

        View rootView; // holds the root view
        ImageView TrailerButton, SaveButton;
        protected CyritroApplication application;

        ELDVehicleInfo Vehicle;
        VehicleInfoTable vehicleInfoTable;

        EditText TextValue;
        Bundle SavedListViewArgs;

        ViewManager viewManager;
        Space space;

        /// <summary>
        /// These are constants so that OnClick can use them as case labels when it switches on the
        /// clicked button's Id.
        /// </summary>
        private const int savebtn = Resource.Id.save_btn;
        private const int trailerbtn = Resource.Id.trailer_btn;

        public string BtnYes { get; set; }

        EditText ManifestEditText, CommodityEditText, ShipperEditText, SpecialEditText;

        /// <summary>
        /// These Bundle keys are shared by SaveListViewBundle, which writes them, and
        /// SetAndPopulateList, which reads them back; renaming a key on only one side loses the
        /// restored text.
        /// </summary>
        private const string Manifest_Key = "manifest";
        private const string Commodity_Key = "commodity";
        private const string Shipper_Key = "shipper";
        private const string Special_Key = "specialInstructions";
        public string BtnNo { get; set; }
        /// <summary>
        /// View id 406 is the same id that dialogResultHandler passes to ViewManager.ShowView, so
        /// that call reopens this view.
        /// </summary>
        public ELDManifestView() : this(406, TAG)
        {

        }
        /// <summary>
        /// Set by any TextChanged on the four fields and checked by OnPause; it is cleared on save,
        /// on the No answer, and after the fields are loaded from the vehicle.
        /// </summary>
        bool IsTextChanged = false;
        public ELDManifestView(int viewId, string viewName) : base(viewId, viewName)
        {
            IsTopLevel = false;
        }


        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            viewManager = ServiceContainer.GetService<ViewManager>();
            eldService = ServiceContainer.GetService<IELDService>();
            // Precondition: the registered IELDService must be the concrete ELDService, otherwise
            // the `as` cast yields null and reading CurrentVehicle throws.
            Vehicle = (eldService as Cyritro.Service.ELD.ELDService).CurrentVehicle;

            // In this branch no fields, buttons or handlers are set up, and IsTextChanged stays
            // false, so OnPause never shows the dialog.
            if (Vehicle == null || Vehicle.VehicleID == null)
            {
                rootView = new TextView(Activity)
                { Text = GetString(Resource.String.app_message_Drrunsheet) };
            }
            else
            {
                vehicleInfoTable = ServiceContainer.GetService<VehicleInfoTable>();

                application = ServiceContainer.GetService<Android.App.Application>() as CyritroApplication;

                this.SetTitle(this.Resources.GetString(Resource.String.eld_vehi_trailer_header_Manifest));


                rootView = base.OnCreateView(inflater, container, savedInstanceState);

                // The base OnCreateView may already have set rootLayout; it is looked up here only
                // when it has not.
                if (rootLayout == null)
                    rootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.eld_vehicle_info_fragment);

                rootLayout.AddView(inflater.Inflate(Resource.Layout.ELD_Vehicle_ManifestView, container, false));
                // This must run before the Click handlers below are attached, because it is what
                // assigns TrailerButton and SaveButton.
                SetSecondBarViews();

                TrailerButton.Click += delegate (object sender, EventArgs e)
                {
                    OnClick(sender, e);
                };
                SaveButton.Click += delegate (object sender, EventArgs e)
                {
                    OnClick(sender, e);
                };

                // The arguments are captured before SetAndPopulateList runs, because that method
                // treats a non-null value as saved text to restore.
                this.SavedListViewArgs = this.Arguments;

                ManifestEditText = rootView.FindViewById<EditText>(Resource.Id.ELdManifest);
                CommodityEditText = rootView.FindViewById<EditText>(Resource.Id.ELdCommodity);
                ShipperEditText = rootView.FindViewById<EditText>(Resource.Id.ELdShipper);
                SpecialEditText = rootView.FindViewById<EditText>(Resource.Id.ELdSpecial);

                // The handlers are attached before SetAndPopulateList, so the Text assignments it
                // makes also fire them.
                ManifestEditText.TextChanged += ELDManifest_TextChanged;
                CommodityEditText.TextChanged += ELDManifest_TextChanged;
                ShipperEditText.TextChanged += ELDManifest_TextChanged;
                SpecialEditText.TextChanged += ELDManifest_TextChanged;

                SetAndPopulateList();
                SetReadOnlyFields();
                KeypadHelper.ShowSoftKeyboard(this.Activity, false);
            }
            return rootView;
        }

        private void SetReadOnlyFields()
        {
            // A field is disabled when its RO type value is READ_ONLY; the special instructions
            // field has no such check and always stays editable.
            ManifestEditText.Enabled = SM67Message.ManifestRoTypeFields.READ_ONLY == SM67Message.This.GetManifestRoTypeValue(SM67Message.DataType.ManifestRO) ? false : true;
            CommodityEditText.Enabled = SM67Message.ManifestRoTypeFields.READ_ONLY == SM67Message.This.GetManifestRoTypeValue(SM67Message.DataType.CommondityRO) ? false : true;
            ShipperEditText.Enabled = SM67Message.ManifestRoTypeFields.READ_ONLY == SM67Message.This.GetManifestRoTypeValue(SM67Message.DataType.ShipperRO) ? false : true;
        }

        void ELDManifest_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            IsTextChanged = true;
        }

        private void SetSecondBarViews()
        {
            // The buttons come from the base class's second bar, not from the inflated manifest
            // layout.
            SaveButton = this.secondBarLayout.FindViewById<ImageView>(savebtn);
            SaveButton.SetImageResource(getResourceIdFromTheme(Resource.Attribute.eldVehicleSave));

            TrailerButton = this.secondBarLayout.FindViewById<ImageView>(trailerbtn);
            TrailerButton.SetImageResource(getResourceIdFromTheme(Resource.Attribute.eldVehicleTrailer));

            space = this.secondBarLayout.FindViewById<Space>(Resource.Id.leftSpace);

            SaveButton.Visibility = ViewStates.Visible;
            TrailerButton.Visibility = ViewStates.Visible;
        }

        void OnClick(object sender, System.EventArgs e)
        {
            // The cast holds because only the two ImageViews subscribe to this handler.
            ImageView button = (ImageView)sender;

            switch (button.Id)
            {
                case savebtn:
                    TextView uvtextview = rootView.FindViewById<TextView>(Resource.Id.eldVehicleActiveString);

                    // A TextSize below 1 is treated as "no active vehicle": a toast is shown and
                    // nothing is saved.
                    if (uvtextview.TextSize < 1)
                    {
                        String popHeadingtxt = application.GetString(Resource.String.app_message_Drrunsheet);

                        String popTxt = application.GetString(Resource.String.eld_vehicle_error_msg_noactive);
                        PopupToast.MakeText(application.ApplicationContext, popTxt, popHeadingtxt, ToastLength.Long).Show();
                    }
                    else
                    { // save the manifest, commodity , shipper and Special Instructions
                        // These are the same EditTexts that are cached in the fields, fetched
                        // again by id.
                        Vehicle.Manifest = rootView.FindViewById<EditText>(Resource.Id.ELdManifest).Text;
                        Vehicle.Commodity = rootView.FindViewById<EditText>(Resource.Id.ELdCommodity).Text;
                        Vehicle.Shipper = rootView.FindViewById<EditText>(Resource.Id.ELdShipper).Text;
                        Vehicle.SpecialInstructions = rootView.FindViewById<EditText>(Resource.Id.ELdSpecial).Text;

                        // The order matters: the vehicle is stored locally, then the message is
                        // sent, then the flag is cleared before navigating, so a later OnPause
                        // does not prompt.
                        vehicleInfoTable.Save(Vehicle);

                        eldService.SendVehicleInformationMessage();

                        IsTextChanged = false;
                        this.ELDPlugin.ShowDriverPanel();

                    }
                break;

                case trailerbtn:
                    // The trailer button navigates without saving, so any pending edits keep
                    // IsTextChanged set.
                    this.ELDPlugin.ShowTrailer();
                    break;

                default:
                    break;
            }
        }

        void SaveListViewBundle()
        {
            // A new Bundle replaces the captured arguments, holding the current text of all four
            // fields under the shared keys.
            SavedListViewArgs = new Bundle();
            SavedListViewArgs.PutString(Manifest_Key, ManifestEditText.Text);
            SavedListViewArgs.PutString(Commodity_Key, CommodityEditText.Text);
            SavedListViewArgs.PutString(Shipper_Key, ShipperEditText.Text);
            SavedListViewArgs.PutString(Special_Key, SpecialEditText.Text);
        }

        public void ShowMessage()
        {
            Android.Content.Context context = (ServiceContainer.GetService<Android.App.Application>()).ApplicationContext;
            string vehicle_txt_msg = context.GetString(Resource.String.eld_vehicle_txt_logout_msg);
            string popup_head_msgg = context.GetString(2131428255);
            // BtnYes and BtnNo keep the button labels; dialogResultHandler matches the chosen
            // label against them, so they must be the same strings that are put in the button list
            // below.
            BtnYes = context.GetString(Resource.String.app_button_yes_enterTrip);
            BtnNo = context.GetString(Resource.String.app_button_no_enterTrip);
            CommonDialog dlg = new CommonDialog(popup_head_msgg, new System.Collections.Generic.List<string>()
            {
                context.GetString(Resource.String.app_button_no_enterTrip), context.GetString(Resource.String.app_button_yes_enterTrip)
            }).AddContent(vehicle_txt_msg, false);
            dlg.ShowDialog(dialogResultHandler);
        }

        private void dialogResultHandler(DialogResult result)
        {
            // Yes packs the typed text and reopens this view with it, and SetAndPopulateList then
            // restores it. Any result other than Yes or No leaves IsTextChanged as it is.
            if (result.ButtonResult == BtnYes)
            {
                SaveListViewBundle();
                viewManager.ShowView(406, SavedListViewArgs);
            }

            if (result.ButtonResult == BtnNo)
            {
                this.IsTextChanged = false;
            }

        }

        public override void OnPause()
        {
            // The prompt is shown only after the base pause has run.
            Cyritro.KeypadHelper.ShowSoftKeyboard(Activity, false);
            base.OnPause();
            if (IsTextChanged)
                ShowMessage();
        }

        private void SetAndPopulateList()
        {
            TextView uvtextview = rootView.FindViewById<TextView>(Resource.Id.eldVehicleActiveString);

            // This uses the same no-active-vehicle check as save; in that case the fields are left
            // empty.
            if (uvtextview.TextSize < 1)
            {
                String popHeadingtxt = application.GetString(Resource.String.app_message_Drrunsheet);

                String popTxt = application.GetString(Resource.String.eld_vehicle_error_msg_noactive);
                PopupToast.MakeText(application.ApplicationContext, popTxt, popHeadingtxt, ToastLength.Long).Show(); 
            }
            else
            {
                rootView.FindViewById<TextView>(Resource.Id.eldVehicleActiveCarrier).Text = Vehicle.CarrierName;
                rootView.FindViewById<TextView>(Resource.Id.eldVehicleActiveString).Text = Vehicle.VehicleID;

                //if there is a Saved List View is nor empty a value 
                //populate the lit back with the data it had stored
                if (this.SavedListViewArgs == null)
                {
                    // No saved arguments, so the fields are filled from the stored vehicle values.
                    ManifestEditText.Text = Vehicle.Manifest;
                    CommodityEditText.Text = Vehicle.Commodity;
                    ShipperEditText.Text = Vehicle.Shipper;
                    SpecialEditText.Text = Vehicle.SpecialInstructions;
                    // The reset is needed because the assignments above fire TextChanged.
                    IsTextChanged = false;
                }
                else
                {
                    // Restoring from the Bundle fires TextChanged and leaves IsTextChanged true,
                    // so pausing again without saving prompts again.
                    ManifestEditText.Text = SavedListViewArgs.GetString(Manifest_Key);
                    CommodityEditText.Text = SavedListViewArgs.GetString(Commodity_Key);
                    ShipperEditText.Text = SavedListViewArgs.GetString(Shipper_Key);
                    SpecialEditText.Text = SavedListViewArgs.GetString(Special_Key);
                }
            }
        }
    }
}
