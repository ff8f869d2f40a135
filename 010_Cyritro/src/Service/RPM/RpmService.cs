/*
 * Runs the RPM service as a singleton that is itself the route storage. It owns the DataManager
 * and RouteConfig and exposes the login and driver name states. The constructor wires the pieces
 * in dependency order, and Start loads the route configuration and then the route data.
 */
using Cyritro.Data;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Text.Smdp;

namespace Cyritro.Service.RPM
{
    public class RpmService : RouteStorage, IService
    {
        private const string AppId101 = "101";

        bool eldEnabled;
        public static readonly RpmService This;
        public BoolState LoginState { get; set; }
        public StringState DriverNameState { get; set; }
        public string DriverName
        {
            get
            {
                // Treats a null, empty or "..." state value as no driver name.
                if (string.IsNullOrEmpty(DriverNameState.Value) || DriverNameState.Value.Equals("..."))
                    return string.Empty;
                return DriverNameState.Value;
            }
            set { DriverNameState.Value = value; }
        }

        readonly JourneyMonitor journeyMonitor;
        readonly JourneyMonitorAuto journeyMonitorAuto;

        static RpmService()
        {
            This = new RpmService();
        }

        DataManager dataManager;
        public DataManager DataManager
        {
            get { return dataManager; }
        }

        RouteConfig routeConfig;

        public RouteConfig RouteConfig
        {
            get
            {
                return this.routeConfig;
            }
        }

        public IPopupService PopupService { get; private set; }

        private RpmService()
        {
            PopupService = ServiceContainer.GetService<IPopupService>();
            // The DataManager receives this service and must exist before RpmService is assigned
            // and before RouteConfig, which is built from it.
            dataManager = new DataManager(this);
            // The RpmService setter copies DataManager into the base storage, so this line must
            // follow the DataManager's creation.
            RpmService = this;
            routeConfig = new RouteConfig(dataManager);

            journeyMonitor = new JourneyMonitor();
            journeyMonitorAuto = new JourneyMonitorAuto();

            //ELD config setting to point to appropriate driver state name
            eldEnabled = RuntimeEnvironment.This.Config.GetBool("eld", false);
            string DriverNameKey;
            if (eldEnabled)
            {
                DriverNameKey = "driver.username";
            }
            else
            {
                DriverNameKey = "driver.name";
            }
            DriverNameState = StateService.This.Find<StringState>(DriverNameKey);

            LoginState = StateService.This.Find<BoolState>("login");
        }

        public string Name
        {
            get
            {
                return "RPM";
            }
        }

        public void Start()
        {
            this.routeConfig.Load();
            this.dataManager.Load();
        }

        public void Stop()
        {
        }

        public int Order
        {
            get { return 301; }
        }

        public RouteHeader RouteHeader { get; set; }
    }
}
