/*
 * Lets the driver hook up or drop up to two trailers on the current vehicle. If the service has no
 * current vehicle, or it has no VehicleID, the view is replaced by a plain text message. Otherwise
 * each trailer has a text field and a button whose label switches between a hook-up and a drop
 * label. OnClick routes a tap by button id and label to HookAction or DropAction. Those methods
 * change the shared vehicleInfo trailer id, restyle the button and field, send a vehicle
 * information message and store vehicleInfo back as CurrentVehicle. Section visibility and
 * instruction labels come from SM67Message settings.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Evteza;
using Cyritro.ELD.Presentation;
using Cyritro.Service.ELD;
using Android.Content;
using Cyritro;
using Cyritro.Presentation.ELDDriver;
using Cyritro.Views;
using Android.Widget;
using Cyritro.Presentation.ELD;
using Android.Text;
using Android.Content.Res;
using Cyritro.Service.Salmon;
using Cyritro.Presentation.Common.KeyboardButtonWidget;

namespace Cyritro.Presentation.ELD
{
	public class ELDTrailersView : ELDFragment
	{
		public const string TAG = "ELDTrailersView";

		protected View rootView;
		protected  ImageView manifestButton;
		/// <summary>
		/// Shared record that HookAction and DropAction change. It is set in OnCreateView and set
		/// again in populateTrailerList.
		/// </summary>
		ELDVehicleInfo vehicleInfo;

		Button HookDropButton1;
		Button HookDropButton2;
		EditText HookDropEditText1;
		EditText HookDropEditText2;
		public ELDTrailersView () : this(405, TAG)
		{
		}

		public ELDTrailersView (int viewId, string viewName)
			: base (viewId, viewName)
		{
			IsTopLevel = false;
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
		
			rootView = base.OnCreateView (inflater, container, savedInstanceState);


			if (rootLayout == null) {
				rootLayout = rootView.FindViewById<LinearLayout> (Resource.Id.BaseView);
			}
				
			SetTitle (Resources.GetString (Resource.String.trailers_title));

			vehicleInfo = (eldService as ELDService).CurrentVehicle;

			// In this branch the returned view is only a TextView, so the buttons, fields and
			// handlers below are never set up.
			if ((vehicleInfo == null) || (vehicleInfo.VehicleID == null)) {
				
				rootView = new TextView (Activity){ Text = GetString (Resource.String.invalid_manifest)};
			} else {
				rootLayout.AddView (inflater.Inflate (Resource.Layout.ELDTrailors, container, false));
				Activity.Window.SetSoftInputMode (SoftInput.AdjustPan);
				SetSecondBarViews ();

				manifestButton = secondBarLayout.FindViewById<ImageView> (Resource.Id.manifestButton);
				manifestButton.Click += (object a, EventArgs b) => {
					ELDPlugin.ShowManifest ();
				};


				HookDropButton1 = rootView.FindViewById<Button> (Resource.Id.HookDropButton1);
				HookDropButton2 = rootView.FindViewById<Button> (Resource.Id.HookDropButton2);
				HookDropEditText1 = rootView.FindViewById<EditText> (Resource.Id.HookDropEditBox1);
				HookDropEditText2 = rootView.FindViewById<EditText> (Resource.Id.HookDropEditBox2);

				// The button is enabled only when the trimmed text is non-empty; for example, "  "
				// disables it.
				HookDropEditText1.TextChanged += (object a, TextChangedEventArgs b) => {  
					if(HookDropEditText1.Text.ToString().Trim().Length == 0)
						HookDropButton1.Enabled = false;
					else
						HookDropButton1.Enabled = true;
				};

				HookDropEditText2.TextChanged += (object a, TextChangedEventArgs b) => {  
					if(HookDropEditText2.Text.ToString().Trim().Length == 0)
						HookDropButton2.Enabled = false;
					else
						HookDropButton2.Enabled = true;
				};


				HookDropButton1.Click += (sender, e) => {
					OnClick(sender, e);
				};

				HookDropButton2.Click += (sender, e) => {
					OnClick(sender, e);
				};

				TextView trailorInstructionLabel = rootView.FindViewById<TextView> (Resource.Id.trailerInstructionTextView);
				// A HIDE setting hides the whole trailer 1 label table.
				if (SM67Message.This.GetShowTypeValue (SM67Message.DataType.ShowTrailer1) == SM67Message.ShowTypeFields.HIDE) {
					rootView.FindViewById<RelativeLayout> (Resource.Id.trailorLabelTable).Visibility = ViewStates.Gone;
				}

				// A configured label is rendered as HTML; a null or empty label falls back to the
				// resource string.
				if ( !string.IsNullOrEmpty(SM67Message.This.GetLabel (SM67Message.DataType.LabelTrailer1))) {
					var Label = SM67Message.This.GetLabel(SM67Message.DataType.LabelTrailer1);
					trailorInstructionLabel.TextFormatted = Html.FromHtml(Label);
				}else 
				trailorInstructionLabel.Text =  GetString (Resource.String.trailerInstructionLabel);

				TextView hook2DropInstructionLabel = rootView.FindViewById<TextView> (Resource.Id.hook2DropInstructionTextView);
				if (SM67Message.This.GetShowTypeValue (SM67Message.DataType.ShowTrailer2) == SM67Message.ShowTypeFields.HIDE) {
					rootView.FindViewById<RelativeLayout> (Resource.Id.hook2DropLabelTable).Visibility = ViewStates.Gone;
				}

				if ( !string.IsNullOrEmpty(SM67Message.This.GetLabel (SM67Message.DataType.LabelTrailer2))) {
					var Label = SM67Message.This.GetLabel(SM67Message.DataType.LabelTrailer2);
					hook2DropInstructionLabel.TextFormatted = Html.FromHtml(Label);
				}else 
				hook2DropInstructionLabel.Text =  GetString (Resource.String.hook2DropInstructionLabel);

				// Must come after the buttons and fields are looked up, because it writes their
				// text, style and enabled state.
				populateTrailerList ();

				KeyboardSetup.SetUpKeyboardButtons (Activity, rootView, SM67Message.DataType.NumlockTrailer1, Resource.Id.HookDropKeyboardButtonWrapper, HookDropEditText1, "trailer_1");
				KeyboardSetup.SetUpKeyboardButtons (Activity, rootView, SM67Message.DataType.NumlockTrailer2, Resource.Id.HookDropKeyboardButtonWrapper2, HookDropEditText2, "trailer_2");
					
			}
		
			return rootView;

		}

		void OnClick(object sender, EventArgs e)
		{  
			// Any button other than HookDropButton1 maps to the second trailer field.
			Button button = (Button)sender;
			EditText trailerIdEditText;
			if (button.Id == Resource.Id.HookDropButton1)
				trailerIdEditText = HookDropEditText1;
			else
				trailerIdEditText = HookDropEditText2;

			// The button's current label decides the action, so the labels set in
			// populateTrailerList, HookAction and DropAction must match these resource strings. A
			// button with any other text does nothing.
			if (button.Text == GetString(Resource.String.HookUpLabel))
				HookAction(button.Id, trailerIdEditText.Text);
			else if (button.Text == GetString(Resource.String.DropLabel))
				DropAction(button.Id);
		}

		void SetSecondBarViews()
		{
			manifestButton = secondBarLayout.FindViewById<ImageView> (Resource.Id.manifestButton);
			manifestButton.SetImageResource (getResourceIdFromTheme (Resource.Attribute.imgh_manifest));
			manifestButton.Visibility = ViewStates.Visible;
		}


		// Populate Text and Label from vehileInfo, update original text
		// Populate accroding to the ID found
		void populateTrailerList () {
			

			// Falls back to a blank ELDVehicleInfo when the service has no current vehicle.
			if ((eldService as ELDService).CurrentVehicle == null){ // First trip
				vehicleInfo = new ELDVehicleInfo ();
			} else {
				vehicleInfo = (eldService as ELDService).CurrentVehicle;
			}

			// Populate current trailer ids
			HookDropEditText1.Text = vehicleInfo.Trailer1Id;
			HookDropEditText2.Text = vehicleInfo.Trailer2Id;

			// An empty id gives an orange hook-up button and an editable field. A non-empty id,
			// such as a stored Trailer1Id of "T100", gives a red drop button and a locked field.
			if (string.IsNullOrEmpty (HookDropEditText1.Text)) {
				HookDropButton1.SetBackgroundResource (Resource.Drawable.custom_button_orange_click);

				HookDropButton1.Text = GetString (Resource.String.HookUpLabel);

				HookDropEditText1.Enabled = true;
			} else {
				HookDropButton1.SetBackgroundResource (Resource.Drawable.custom_button_red_click);
				HookDropButton1.Text = GetString (Resource.String.DropLabel);

				HookDropEditText1.Enabled = false;
			}

			if (string.IsNullOrEmpty (HookDropEditText2.Text)) {
				HookDropButton2.SetBackgroundResource (Resource.Drawable.custom_button_orange_click);
				HookDropButton2.Text = GetString (Resource.String.HookUpLabel);

				HookDropEditText2.Enabled = true;
			} else {
				HookDropButton2.SetBackgroundResource (Resource.Drawable.custom_button_red_click);
				HookDropButton2.Text = GetString (Resource.String.DropLabel);

				HookDropEditText2.Enabled = false;
			}
		}

		private void HookAction(int index, string trailerID)
		{
			// If the index matches neither button id, trailer 1's controls are restyled but no
			// trailer id changes.
			Button workBtton = HookDropButton1;
			EditText editControl = HookDropEditText1;
			// Hooking up needs a VehicleID. Without one, only a long toast (invalid manifest
			// title, not-linked message) is shown and nothing changes.
			if (vehicleInfo.VehicleID != null) {
				if (index == Resource.Id.HookDropButton1) {
					editControl = HookDropEditText1;
					workBtton = HookDropButton1;
					vehicleInfo.Trailer1Id = trailerID;
				} else if (index == Resource.Id.HookDropButton2) {
					editControl = HookDropEditText2;
					workBtton = HookDropButton2;
					vehicleInfo.Trailer2Id = trailerID;
				}
				workBtton.SetBackgroundResource (Resource.Drawable.custom_button_red_click);
				workBtton.Text = GetString (Resource.String.DropLabel);
				editControl.Enabled = false;
				// The message carries the updated record, which is then kept as the service's
				// CurrentVehicle.
				eldService.SendVehicleInformationMessage (vehicleInfo);
				(eldService as ELDService).CurrentVehicle = vehicleInfo;
			} else {
				string errorTitle1 = GetString (Resource.String.invalid_manifest), errorMessage1 = GetString (Resource.String.error_not_linked);
				PopupToast.MakeText (ServiceContainer.GetService<Android.App.Application> () as CyritroApplication, errorMessage1, errorTitle1, ToastLength.Long).Show (); 
			}
		}

		private void DropAction(int index)
		{
			Button workBtton = HookDropButton1;
			EditText editControl = HookDropEditText1;
			if (index == Resource.Id.HookDropButton1) {
				editControl = HookDropEditText1;
				workBtton = HookDropButton1;
				// An empty string counts as no trailer in populateTrailerList's IsNullOrEmpty
				// check, so the view reopens with a hook-up button.
				vehicleInfo.Trailer1Id = "";
			} else if (index == Resource.Id.HookDropButton2) {
				editControl = HookDropEditText2;
				workBtton = HookDropButton2;
				vehicleInfo.Trailer2Id = "";
			}
			workBtton.SetBackgroundResource (Resource.Drawable.custom_button_orange_click);
			workBtton.Text = GetString (Resource.String.HookUpLabel);
			editControl.Enabled = true;
			// Unlike HookAction, dropping sends the message without checking VehicleID.
			eldService.SendVehicleInformationMessage (vehicleInfo);
			(eldService as ELDService).CurrentVehicle = vehicleInfo;
		}

	}
}
