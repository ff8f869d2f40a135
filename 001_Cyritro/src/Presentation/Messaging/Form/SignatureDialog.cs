/*
 * Dialog in which the user draws a signature for a SignatureField on a SignatureView of fixed
 * size. The constructor settles the size, and OnCreateView builds the layout and wires Cancel,
 * Accept and Clear. OnResume copies the field's stored signature into the drawing surface on each
 * resume. Accept copies the drawing to the SignatureView held in the field's Tag, while Clear
 * wipes both the drawing and the field. The fragment retains its instance, so its fields outlive a
 * recreated activity.
 */
using System;
using System.Text;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Android.Graphics.Drawables;
using Cyritro.Presentation.Messaging;
using Android.OS;
using Android.App;
using Cyritro;
using Cyritro.Misc;
using Cyritro.Service.Messaging.Form;
using Evteza;

namespace Cyritro.Presentation.Messaging.Form
{
    public class SignatureDialog : DialogFragment
    {
        protected SignatureView signatureView;
        protected Button btnAccept;
        protected Button btnClear;
        protected SignatureField signatureField;
        protected int sigViewWidth;
        protected int sigViewHeight;

        public SignatureDialog(SignatureField signatureField, int width = -1, int height = -1)
        {
            // If either dimension is -1, both are taken from resources, so a width the caller
            // passed is replaced too.
            if((-1 == width) || (-1 == height))
            {
                // The Dorleren 670 uses the base width; other devices get 1.5 times it, e.g. 200
                // becomes 300.
                width = (int)(ServiceContainer.GetService<DeviceInfo>().IsDorleren670()
                    ? Application.Context.Resources.GetDimension(Resource.Dimension.SignatureWidth)
                    : 1.5f * Application.Context.Resources.GetDimension(Resource.Dimension.SignatureWidth));
                height = (int)Application.Context.Resources.GetDimension(Resource.Dimension.SignatureHeight);
            }

            this.signatureField = signatureField;
            sigViewWidth = width;
            sigViewHeight = height;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Keeps this fragment object, including the field and size it holds, when the activity
            // is recreated.
            RetainInstance = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Disable title bar.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            // A dim amount of 1 fully darkens whatever lies behind the dialog.
            Dialog.Window.SetDimAmount(1f);

            View root = inflater.Inflate(Resource.Layout.sigdialog, container, true);
            var layout = root.FindViewById<LinearLayout>(Resource.Id.SigDialogLayout);

            // The drawing surface is created in code at the stored size rather than declared in
            // the layout.
            signatureView = new SignatureView(this.Activity, sigViewWidth, sigViewHeight, true);
            layout.AddView(signatureView);

            var title = root.FindViewById<TextView>(Resource.Id.tvSigDialogTitle);
            title.Text = TitleText;

            var btnCancel = root.FindViewById<Button>(Resource.Id.btnSigCancel);
            btnCancel.Click += (s, e) => this.Dismiss();

            btnAccept = root.FindViewById<Button>(Resource.Id.btnSigOk);
            btnAccept.Click += OnAcceptClick;

            btnClear = root.FindViewById<Button>(Resource.Id.btnSigClear);
            btnClear.Click += (s, e) =>
                                  {
                                      signatureView.ClearSignature();
                                      signatureField.Reset();
                                  };

            return root;
        }

        public override void OnResume()
        {
            // Runs on every resume, so the surface shows the field's current signature again after
            // the dialog comes back.
            signatureView.Signature = signatureField.Signature;
            base.OnResume();
        }


        public override void OnDestroyView()
        {
            // With a retained instance, clearing the dismiss message before the view is torn down
            // keeps the dialog from dismissing itself while its view is recreated.
            if (Dialog != null && RetainInstance)
                Dialog.SetDismissMessage(null);
            base.OnDestroyView();
        }

        protected virtual void OnAcceptClick(object sender, EventArgs e)
        {
            // The accepted drawing goes to the SignatureView kept in the field's Tag, not into the
            // field itself. This relies on the Tag holding a SignatureView.
            var view = signatureField.Tag as SignatureView;
            view.Signature = signatureView.Signature;
            this.Dismiss();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                btnAccept.Click -= OnAcceptClick;
            }
        }

        public void Show(FragmentManager f)
        {
            // Uses the runtime class name as the fragment tag, so a subclass is shown under its
            // own name.
            Show(f, this.GetType().Name);
        }

        /// <summary>
        /// Subclasses can override this to show a different title. The default reads a string
        /// resource through the fragment's Resources.
        /// </summary>
        protected virtual string TitleText { get { return Resources.GetString(Resource.String.uiSignDialogTitle); } }
    }
}
