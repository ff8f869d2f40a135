/*
 * Shows one payload's name with a riding button and an absent button, and submits the driver's
 * choice for that payload on the active route. Each button stores a status id on Task, sets the
 * absent flag and opens a confirmation dialog. The absent flag decides StateText, which is the
 * label submitted. Only the dialog's confirm button finishes the view and calls
 * RouteExtension.ProcessPayloadStateSubmit. The riding path passes -1 as the reason, and the
 * absent path passes the index picked from Task.ReasonTitles.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cyritro.Presentation;
using Cyritro.Service;
using Cyritro.Service.RPM;
using Cyritro.Theme;
using Cyritro.Views;

namespace Cyritro.Presentation.RPM
{
	class PayloadView : RpmBaseView
	{
		public PayloadView()
			: base((int)ViewIds.RoutePayloadState, TAG) { }

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// When RouteRequired is true this returns before base setup and inflation, so none of
			// the view fields are assigned.
			if (RouteRequired)
				return null;

			base.OnCreateView(inflater, container, savedInstanceState);
			Activity.Title = GetString(Resource.String.stop_view_task);
			rootView = inflater.Inflate(Resource.Layout.activity_payload_process, container, false);
			nameText = rootView.FindViewById<TextView>(Resource.Id.nameText);
			btnAbsent = rootView.FindViewById<Button>(Resource.Id.btnAbsent);
			btnRiding = rootView.FindViewById<Button>(Resource.Id.btnRiding);
			nameText.Text = Payload.Name;
			// The button labels come from the same Task texts that StateText returns, so the
			// submitted state matches the button the driver pressed.
			btnAbsent.Text = Task.ButtonTextAbsent;
			btnRiding.Text = Task.ButtonTextRiding;
			InitButtons();
			return rootView;
		}

		void InitButtons()
		{
			string cancel = Resources.GetString(Resource.String.cancel);
			string confirm = Resources.GetString(Resource.String.confirm);
			// Dialog results are matched by button text, so the confirm string is kept in a local
			// for the callbacks to compare against; both dialogs share this list.
			var   buttons = new System.Collections.Generic.List<string>{ cancel, confirm };
			btnRiding.Click += delegate (object a, EventArgs b)
		   {
			   // Set before StateText is read below, because StateText picks its label from this
			   // flag.
			   absent = false;
			   Task.SetChosenStatusId(Task.ButtonRidingStatusId);
			   string title = Resources.GetString(Resource.String.conf_rider_present);
			   Android.Graphics.Color blue  = ThemeUtils.This.ColorTable.AffirmGreen;
			   // X2 writes each channel as two uppercase hex digits, so R=0, G=200, B=83 gives
			   // "#00C853".
			   string hexBlue         = string.Format("#{0:X2}{1:X2}{2:X2}", blue.R, blue.G, blue.B);
			   string  state          = string.Format("<font color='{0}'>{1}</font>", hexBlue, StateText);
			   string  name           = string.Format("<b>{0}</b>", Payload.Name);
			   string  message        = Resources.GetString(Resource.String.conf_rider_state);

			   // The resource text is used as a format string: the coloured state fills {0} and
			   // the bold name fills {1}.
			   message = string.Format(message, state, name);
			   var commonDialog =
					 new CommonDialog(title, buttons).AddContent(message, true, -1).
							   SetTitleBarBackground(blue);

			   commonDialog.ShowDialog(r =>
									{
									// Only confirm submits. On cancel the status id already set on
									// Task stays, but nothing is sent.
									if (r.ButtonResult.Equals(confirm))
									{
										Finish();
										// A riding payload has no reason, so -1 goes both to Task
										// and to the submit call.
										Task.SetChosenReasonId(-1);
										RouteExtension.ProcessPayloadStateSubmit(ActiveRoute, jd, -1, StateText);
									}
									});
		   };

			btnAbsent.Click += delegate (object a, EventArgs b)
	{
		absent = true;
		Task.SetChosenStatusId(Task.ButtonAbsentStatusId);
		Android.Graphics.Color red   = ThemeUtils.This.ColorTable.NegativeRed;
		string  title          = Resources.GetString(Resource.String.rider_absent_reason);
		// The reason titles are copied into the list. The selected index is then used directly as
		// the reason id, so reason ids are positions in ReasonTitles.
		var     list           = new System.Collections.Generic.List<string>(Task.ReasonTitles);
		var commonDialog =
			  new CommonDialog(title, buttons).AddListView(list).SetTitleBarBackground(red);

		commonDialog.ShowDialog(r =>
							 {
								 if (r.ButtonResult.Equals(confirm))
								 {
									 Finish();
									 Task.SetChosenReasonId(r.SelectedIndex);
									 RouteExtension.ProcessPayloadStateSubmit(ActiveRoute, jd, r.SelectedIndex, StateText);
								 }
							 });
	};

		}

		string StateText
		{
			get { return absent ? Task.ButtonTextAbsent : Task.ButtonTextRiding; }
		}

		private View rootView;
		private TextView nameText;
		private Button btnAbsent, btnRiding;
		private const string TAG = "PayloadView";
		/// <summary>
		/// Starts false, so StateText gives the riding label until the absent button is clicked.
		/// </summary>
		private bool absent;

	}
}
