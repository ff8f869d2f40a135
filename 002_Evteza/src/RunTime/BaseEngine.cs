/*
 * Abstract base for an application engine that wires shared runtime parts and drives a fixed
 * start-up sequence. The constructor registers itself as EngineContext.Engine, finds the satellite
 * connectivity state and routes "MP" NMEA messages into a multi-part aggregator. Run initializes
 * if TryInitialize has not, then calls OnBegin, OnBeginBuild, OnBuild, OnEndBuild and OnStart in
 * that order. OnBegin loads plugins and creates the device channel manager and the gateway that
 * OnStart and OnStop use, and services from ServiceContainer start by ascending Order and stop in
 * reverse.
 */
using System.Collections.Generic;
using System.Linq;
using Evteza.Text;
using Evteza.Text.Smdp;
using Evteza.Diagnostics;
using Evteza.Client.Hub;
using System.Reflection;
using Evteza.Threading;
using System.Collections.Concurrent;
using System;

namespace Evteza.RunTime
{
    public abstract class BaseEngine : IEngine, IDisposable
    {

        protected MessageGateway gateway;
        protected DeviceChannelManager deviceChannelManager;
        protected readonly LogList logList;
        readonly MultiPartMessageAggregator smdpAsm;
        protected readonly BoolState satelliteConnectivityState;

        public MessageGateway Gateway { get { return gateway; } }

        readonly object loggerConfiguration;

        public MultiPartMessageAggregator MessageAggregator
        {
            get { return smdpAsm; }
        }
        /// <summary>
        /// Construction has global effects: the newest engine replaces EngineContext.Engine, and
        /// each instance attaches one more handler to the "MP" keeper, which Dispose does not
        /// remove.
        /// </summary>
        protected BaseEngine()
        {
            started = false;
            EngineContext.Engine = this;
            satelliteConnectivityState = StateService.This.Find<BoolState>("satellite.connectivity");
            logList = LogList.This;
            smdpAsm = new MultiPartMessageAggregator();
            NmeaDispatcher.This["MP"].Handler += (string t, NmeaDataMessage m) => smdpAsm.Handle(m);
            
            loggerConfiguration = LoggerConfiguration.This;
        }
        public string AppName { get; set; }

        protected bool started;
        public bool Started { get { return started; } }
        bool tryInitialized;
        /// <summary>
        /// Returns true only on the call that actually runs Initialize; every later call returns
        /// false.
        /// </summary>
        public virtual bool TryInitialize()
        {
            var invoked = !tryInitialized;
            if (invoked)
            {
                Initialize();
                tryInitialized = true;
            }
            return invoked;
        }
        protected abstract void Initialize();
        /// <summary>
        /// When Run calls Initialize itself, tryInitialized stays false, so a later TryInitialize
        /// would run Initialize a second time.
        /// </summary>
        public virtual void Run()
        {
            if (!tryInitialized)
                Initialize();
            OnBegin();
            OnBeginBuild();
            OnBuild();
            OnEndBuild();
            OnStart();
            started = true;
        }

        /// <summary>
        /// Only OnStop runs here; OnShutDown is not called and Started stays true.
        /// </summary>
        public virtual void Shutdown()
        {
            OnStop();
        }
        protected virtual void OnBegin()
        {

            LoadPlugins(this);

            // The static SmdpMessage.AllowSending switch is turned off before the gateway is
            // created.
            SmdpMessage.AllowSending = false;
            ServiceContainer.AddService<IDeviceChannelManager>(deviceChannelManager = new DeviceChannelManager());
            // GetOutMessageQueue returns null unless a subclass overrides it, so by default the
            // gateway gets no out-message queue.
            gateway = new MessageGateway(GetOutMessageQueue());
        }
        protected virtual IOutMessageQueue GetOutMessageQueue()
        {
            return null;
        }
        protected virtual void OnBuild()
        {
        }

        protected virtual void OnBeginBuild()
        {

        }

        protected virtual void OnEndBuild()
        {

        }

        /// <summary>
        /// The gateway is created in OnBegin, so calling OnStart or OnStop before Run has passed
        /// OnBegin throws NullReferenceException; OnStop reverses this order, stopping services
        /// before the gateway.
        /// </summary>
        protected virtual void OnStart()
        {
            gateway.OnStart();
            StartServices();
        }

        protected virtual void OnStop()
        {
            StopServices();
            gateway.OnStop();
        }
        protected virtual void OnShutDown()
        {
        }

        /// <summary>
        /// ToList copies the sorted services before the loop, and one service's exception is logged
        /// while the rest still start. Example: Orders 100, 10 and 50 start as 10, 50, 100 and stop
        /// as 100, 50, 10.
        /// </summary>
        internal void StartServices()
        {
            foreach (var service in ServiceContainer.GetServices().OrderBy(s => s.Order).ToList())
            {
                try
                {
                    Logger.Debug(this, string.Format("<<<< === Start service: {0}, {1} ===>>>>", service.Name, service.Order));
                    service.Start();
                }
                catch (Exception ex)
                {
                    Logger.Error(this, ex);
                }

            }
        }
        internal void StopServices()
        {
            foreach (var service in ServiceContainer.GetServices().OrderByDescending(s => s.Order).ToList())
            {
                try
                {
                    Logger.Debug(this, string.Format("<<<< === Stop service: {0}, {1} ===>>>>", service.Name, service.Order));
                    service.Stop();
                }
                catch (Exception ex)
                {
                    Logger.Error(this, ex);
                }
            }
        }

        public virtual void SaveState()
        {
        }

        protected List<Plugin> plugins;
        public List<Plugin> Plugins { get { return plugins; } }
        /// <summary>
        /// Scans only the assembly of owner's runtime type, so a subclass engine defined elsewhere
        /// searches its own assembly. Every non-abstract Plugin subclass without
        /// AutoLoaderAttribute, or with Auto true, is created through its parameterless
        /// constructor.
        /// </summary>
        public void LoadPlugins(object owner)
        {
            var assemblyName = AppDomain.CurrentDomain.GetAssemblies();
            var count = assemblyName.ToList().Count;
            var types = owner.GetType().Assembly.GetTypes().Where(
                x =>
                x.IsSubclassOf(typeof(Plugin)) &&
               !x.IsAbstract &&
               IsAutoLoader(x)
                ).AsEnumerable();
            plugins = types.Select(t => (Plugin)Activator.CreateInstance(t)).ToList();
        }

        private bool IsAutoLoader(Type x)
        {
            var attribute = x.GetCustomAttribute<AutoLoaderAttribute>();
            return attribute == null || attribute.Auto;
        }


        public virtual void Dispose()
        {
        }


        /// <summary>
        /// Matches Name exactly and case-sensitively; no match yields null, a found plugin that is
        /// not a T throws InvalidCastException, and Plugins is null until LoadPlugins has run.
        /// </summary>
        public T FindPlugin<T>(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new InvalidOperationException("findPlugin");
            return (T)(object)Plugins.Find(e => e.Name.Equals(name));
        }
    }
}
