/*
 * Status list fragment opened by DriverPlugin.ShowStatusView, whose bundle keys "kind", "pin" and
 * "auto" set its title and behavior. Logon makes it top-level with back disabled and keeps the
 * PIN. Logout may run the auto-logoff confirmation through TryAutoLogoff. The ignition-change
 * kinds schedule an automatic status change that runs DriverPlugin.AutoChangeStatus while the view
 * is resumed. A receiver for "driver.status.changed" refreshes the adapter, and an item click goes
 * to DriverPlugin.SelectedStatus, which finishes the view when it returns true.
 */
namespace Cyritro.Presentation.Driver {
  using Android.Content;
  using Android.OS;
  using Android.Views;
  using Android.Widget;

  using Evteza;

  using Cyritro.Theme;
  using Cyritro.Service.Driver;

  public class StatusView : DriverFragment, IStatusSelection {
    public class UpdateReceiver : BroadcastReceiver {
      private StatusView view;

      public UpdateReceiver(StatusView view) {
        this.view = view;
      }

      public override void OnReceive(Context context, Intent intent) {
        view.UpdateLayout();
      }
    }

    private StatusViewState kind = default(StatusViewState);
    public StatusViewState Kind { get { return kind; } }

    /// <summary>
    /// Static, so the last non-null bundle is shared by all instances and reused when a later call
    /// passes none.
    /// </summary>
    private static Bundle prevArgs;
    private bool inAutoLogoff;
    private string pin;
    public string Pin { get { return pin; } }

    private StatusAdapter statusAdapter;
    /// <summary>
    /// Indexed by the numeric kind through TitleId.
    /// </summary>
    private int[] titleIds = new int[3];
    protected override IntentFilter RegisterFilter {
      get {
        var filter = new IntentFilter();
        filter.AddAction("driver.status.changed");
        return filter;
      }
    }

    private Android.Widget.ListView list;
    private bool doAutoStatusChange = false;
    private AutoLogoffDialog autoLogoffDialog;
    private ScheduleTask worker;

    public StatusView()
      : base((int)Evteza.RunTime.ViewId.MessageStatus, "Status") {
      inAutoLogoff = false;
      titleIds = new int[] { Resource.String.app_reason, Resource.String.app_unidentified_driver, Resource.String.app_logoff };
      IsTopLevel = false;
      intentReceiver = new StatusView.UpdateReceiver(this);
    }

    public override void UpdateBundle(Bundle args) {
      var bundle = args;
      // A null argument falls back to the last bundle; if neither exists, the view keeps its
      // current state.
      if (bundle != null) prevArgs = bundle; else bundle = prevArgs;
      if (bundle != null) InitView(bundle);
      Activity.SetTitle(TitleId);
    }

    public override void UpdateLayout() {
      statusAdapter.NotifyDataSetChanged();
    }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
      View v = inflater.Inflate(Resource.Layout.MessageStatus, container, false);
      // Must run before the adapter is created, because the adapter is built with kind.
      UpdateBundle(Arguments);

      list = v.FindViewById<ListView>(Resource.Id.status_list);
      list.ItemsCanFocus = true;
      list.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) => { 
        SelectedItem(e); 
      };

      statusAdapter = new StatusAdapter(kind, Activity, driverService.StatusList);
      list.Adapter = statusAdapter;
      return v;
    }

    public override void OnResume() {
      base.OnResume();
      if (doAutoStatusChange) {
        // The callback clears the flag and stops the task, so the change runs once; the adapter
        // refresh is posted to the UI thread.
        worker = ServiceContainer.GetService<IScheduleTaskService>().AddTask("driver.doAutoStatusChange", 30, t => {
          doAutoStatusChange = false;
          worker.Stop();
          worker = null;
          DriverPlugin.AutoChangeStatus(this);
          Cyritro.UIThreadRunnable.RunOnUiThread(() => statusAdapter.NotifyDataSetChanged());
        }, true);
      }
    }

    public override void OnPause() {
      // Leaving the view cancels the pending automatic change; doAutoStatusChange stays set, so
      // OnResume runs it again.
      if (worker != null) { worker.Stop(); worker = null; }
      base.OnPause();
    }

    public override void OnDestroyView() {
      if (autoLogoffDialog != null) {
        // Closes an open confirmation so it does not outlive the view.
        autoLogoffDialog.Close();
      }
      base.OnDestroyView();
    }

    private int TitleId { 
      get {
        int i = (int)kind;
        // Kinds whose value is 3 or more use the first title.
        if (i >= titleIds.Length) i = 0;
        return titleIds[i];
      }
    }

    private void InitView(Bundle bundle) {
      // Flags are reset before reading, so nothing carries over from an earlier bundle.
      doAutoStatusChange = false;
      // A missing "kind" key reads as 0.
      kind = (StatusViewState)bundle.GetInt("kind");
      inAutoLogoff = false;
      switch (kind) {
      case StatusViewState.Logon:
        pin = bundle.GetString("pin");
        IsTopLevel = true;
        BaseActivity.EnableBackButton = false;
        break;
      case StatusViewState.Logout:
        inAutoLogoff = bundle.GetBoolean("auto");
        break;
      case StatusViewState.ChangeInIgnitionOn:
        doAutoStatusChange = true;
        break;
      case StatusViewState.ChangeInIgnitionOff:
        doAutoStatusChange = true;
        break;
      }
    }

    private void SelectedItem(AdapterView.ItemClickEventArgs e) {
      if (DriverPlugin.SelectedStatus(this, statusAdapter.GetItem(e.Position))) Finish();
    }

    public bool TryAutoLogoff() {
      statusAdapter.NotifyDataSetChanged();
      if (inAutoLogoff) {
        autoLogoffDialog = new AutoLogoffDialog(this);
        autoLogoffDialog.Confirm();
      }
      // Tells the caller whether the auto-logoff confirmation was shown.
      return inAutoLogoff; 
    }
  }
}
