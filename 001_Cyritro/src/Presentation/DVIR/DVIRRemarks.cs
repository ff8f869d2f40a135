/*
 * Lets the user write free-text remarks for an inspection and keeps them in a static string. The
 * report screens read that string into the bundle they send to the review page. Opening the screen
 * fills the editor from that string. Save stores the editor text and goes back, Cancel goes back
 * without storing, and Edit focuses the editor and opens the keyboard.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;

namespace Cyritro.Presentation.DVIR
{
    public class DVIRRemarks : DVIRBaseView
    {
        public const string TAG = "DVIRRemarks";
        /// <summary>
        /// Static, so the text outlives this screen and appears again on the next visit.
        /// </summary>
        public static string Comments = String.Empty;

        private ImageView btnSave;
        private ImageView btnEdit;
        private ImageView btnCancel;
        private EditText txtComments;

        private View rootView;

        public DVIRRemarks() : base (ViewNumber.DVIR_Remarks, TAG)
        {
            IsTopLevel = false;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            rootView = inflater.Inflate(Resource.Layout.dvir_remarks, container, false);
            this.secondBarLayout = rootView.FindViewById<LinearLayout>(Resource.Id.secondBarNav);
            this.txtComments = rootView.FindViewById<EditText>(Resource.Id.txtComments);
            this.btnSave = rootView.FindViewById<ImageView>(Resource.Id.btnSave);
            this.btnEdit = rootView.FindViewById<ImageView>(Resource.Id.btnEdit);
            this.btnCancel = rootView.FindViewById<ImageView>(Resource.Id.btnSecondBarCancel);

            InitButtons();
            InitView();
            Activity.Title = GetString(Resource.String.DVIR_Remarks_Title);

            return rootView;
        }

        public override void OnPause()
        {
            base.OnPause();

            // Hides the soft keyboard on leaving, since Edit may have opened it.
            KeypadHelper.ShowSoftKeyboard(this.Activity, false);
        }

        private void InitView()
        {
            this.txtComments.Text = Comments;
        }

        void InitButtons()
        {
            this.btnSave.SetImageResource(getResourceIdFromTheme(Resource.Attribute.saveIcon));
            this.btnSave.Click += delegate
            {
                // Stored before going back so the previous screen reads the new text.
                DVIRRemarks.Comments = this.txtComments.Text;
                showPreviousFragment();
            };

            this.btnEdit.SetImageResource(getResourceIdFromTheme(Resource.Attribute.editIcon));
            this.btnEdit.Click += delegate
            {
                this.txtComments.RequestFocus();
                KeypadHelper.ShowSoftKeyboard(this.Activity, true);
            };

            this.btnCancel.SetImageResource(getResourceIdFromTheme(Resource.Attribute.clearIcon));
            // Goes back without touching Comments, so any edits made in the editor are dropped.
            this.btnCancel.Click += delegate
            {
                showPreviousFragment();
            };

        }

        private void showPreviousFragment()
        {
            // Back navigation returns to the screen that opened remarks.
            Activity.OnBackPressed();
        }
    }
}
