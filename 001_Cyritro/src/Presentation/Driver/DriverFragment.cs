/*
 * Base class for the driver views: it resolves IDriverService when the field is initialized and
 * finds the engine plugin named "Driver" in the constructor, so derived views reach both without
 * their own lookups.
 */
namespace Cyritro.Presentation.Driver {
  using Cyritro.Service.Driver;

  using Cyritro.Views;
  using Evteza;
  using Evteza.RunTime;

  public class DriverFragment : BaseFragment {
    protected readonly IDriverService driverService = ServiceContainer.GetService<IDriverService>();
    public IDriverService DriverService { get { return driverService; } }

    protected DriverFragment(int viewId, string viewName)
      : base(viewId, viewName) {
      DriverPlugin = EngineContext.Engine.FindPlugin<DriverPlugin>("Driver");
    }

    public DriverPlugin DriverPlugin { get; private set; }
  }
}
