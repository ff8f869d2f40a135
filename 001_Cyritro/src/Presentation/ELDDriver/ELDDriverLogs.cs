/*
 * Runs the driver log summary screen as a fragment that is not top-level. It inflates the summary
 * layout, sends DVIR button clicks to the shared view manager, and hides the browse-logs menu item
 * while it is shown.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Service.ELD;
using Cyritro.Service.HoS;
using Cyritro.Views;

namespace Cyritro.Presentation.ELDDriver
{
    public class ELDDriverLogs : Cyritro.Views.BaseFragment
    {
        private LinearLayout rootLayout;
        private LayoutInflater inflater;
        private DeviceInfo devInfo;
        private const string TAG = "ELDDriverLogs";
        private Button DVIR_btn;
        public ELDDriverLogs():base(420, TAG)
        {
            IsTopLevel = false;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Android only calls OnPrepareOptionsMenu below for this fragment when this flag is
            // set.
            HasOptionsMenu = true;
            SetTitle(Name);
        }

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// The host activity's application must be a CyritroApplication. Otherwise app is null
			// and the next line throws.
			var app = this.Activity.Application as CyritroApplication;
            devInfo = app.DeviceInfo;
            // Set up fragment layout
            this.inflater = inflater;
			View rootView = inflater.Inflate(Resource.Layout.ELD_LogSummary, container, false);

			// Link Java file elements
			rootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.ELD_LogSummary_RootView);
            DVIR_btn = rootView.FindViewById<Button>(Resource.Id.ELD_LogSummary_DVIRLogBtn);
            // Each click looks up the view manager in the service container at that moment and
            // asks it to show view 80 with a null argument.
            DVIR_btn.Click += (o, e) => {
                var viewManager = Evteza.ServiceContainer.GetService<ViewManager>();
                viewManager.ShowView(80, null);
            };
            return rootView;
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            // The item may not be in the menu, and the null check covers that case. It is hidden
            // each time the menu is prepared while this fragment is active.
            var browseLog = menu.FindItem(Cyritro.Resource.Id.ViewController_Browse_HOSLogs);
            if (browseLog != null)
                browseLog.SetVisible(false);
        }
    }
}
