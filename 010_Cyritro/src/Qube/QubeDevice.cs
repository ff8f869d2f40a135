/*
 * Turns location fixes, ignition changes and SMDP commands into vehicle tracking events.
 * QubeDevice receives each place change, lets PlaceInspector decide whether the fix is good and
 * add its distance to a persisted odometer, then passes the fix to subscription, geofence,
 * auto-ignition and overspeed checks. A task scheduled with interval 5 runs the registered
 * AvailableRunner monitors, each gated by its Available flag. Settings live in INI sectors
 * ("Qube", "AssetTrack") and reach storage only when Commit is called. IntPoint converts
 * coordinate text to fixed-point integers with five decimal places.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Cyritro.Service.Messaging;
using Cyritro.Locations;
using Evteza.Diagnostics;

using Cyritro.Service.Driver;
using Evteza.IO;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using Evteza;
using Cyritro.Service;
using Evteza.Net;
using Evteza.Text;
using Cyritro.Qube;
using Cyritro.Qube.OverSpeed;
using Evteza.Client.Hub;
using Evteza.Text.Smdp;

namespace Cyritro.Qube
{
    /// <summary>
    /// Holds a coordinate as degrees times 100000, with X taken from longitude and Y from latitude.
    /// </summary>
    public class IntPoint {
        const string TAG = "IntPoint";
        readonly bool D = false;

        public int X;
        public int Y;

        /// <summary>
        /// Raw strings last accepted by Set; the numeric constructors leave them null.
        /// </summary>
        internal string latText;
        internal string lonText;

    /// <summary>
    /// Default Constructor.
    /// </summary>
    public IntPoint()
    {
        X=0;
        Y=0;
    }

    /// <summary>
    /// Construction with latitude and longitude.
    /// </summary>
    /// <param name="lat">Latitude.</param>
    /// <param name="lon">Longitude.</param>
    public IntPoint(double lat ,double lon)
    {
        // The cast truncates toward zero, so lon 25.123456 gives 2512345 and any fraction past the
        // fifth decimal is dropped.
        X = (int)(lon * 100000);
        Y = (int)(lat * 100000);        
    }

    public IntPoint(string lat, string lon)
    {
        // Set's false result for null or empty input is discarded, leaving X and Y at 0.
        Set(lat, lon);
    }

    /// <summary>
    /// Returns false without touching any field when either string is null or empty; otherwise both
    /// texts are stored and parsed.
    /// </summary>
    bool Set(string lat,string lon)
    {
        if (string.IsNullOrEmpty(lat) || string.IsNullOrEmpty(lon)) return false;
        latText = lat;
        lonText = lon;
        X = StrToInt(lon);
        Y = StrToInt(lat);

        if (D) Logger.Debug(TAG, ToString());
        return true;
    }

    internal bool AddPoint(string lat, string lon)
    {
        return Set(lat, lon);
    }


    /// <summary>
    /// Convert string with Int.
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static int StrToInt(string str)
    {
        // Parses without floating point: a leading '-' is stripped, up to five fractional digits
        // are packed into the low part, and the integer part is scaled by 100000. Example
        // "-12.34": the loop builds 3, 34, 340, 3400, 34000; adding 12*100000 gives 1234000,
        // negated to -1234000. An empty string fails on str[0], and an integer part beyond 21474
        // no longer fits an Int32 after scaling.
        bool negative = false;
        int intValue = 0;

        if (str[0] == '-')
        {
            negative = true;
            str = str.Remove(0, 1);
        }

        string[] tokens = str.Split('.');
        // With no dot, or with more than one, the fraction is ignored: "1.2.3" yields 100000.
        if (tokens.Length == 2)
        {
            String power = tokens[1];
            int kk = Math.Min(5, power.Length);
            for (int p = 0; p < 5; p++)
            {
                if (p != 0)
                    intValue *= 10;

                // Non-digit characters add nothing but still shift the value, so "1.2x" gives
                // 120000.
                if (p < kk && Char.IsDigit(power[p]))
                    intValue += (power[p] - '0');
            }
        }

        intValue += Math.Abs(Int32.Parse(tokens[0])) * 100000;

        // Keeps "-0.0" at 0 rather than negating zero.
        if (negative && intValue > 0)
            intValue = 0 - intValue;

        return intValue;
    }
    public override string ToString()
    {
        // Latitude is written first, then longitude, wrapped in single quotes.
        return string.Format("'{0},{1}'", Y, X);
    }
    }

    /// <summary>
    /// Binds the UDP output channel to a server endpoint and handles "I" commands that change the
    /// endpoint or switch the active channel.
    /// </summary>
    public class IpAddressMessage
    {
        public const string IpAddress = "IpAddr";
        UdpOutputChannel udpMessageService;
        IniSector qubeConfig;
        public IpAddressMessage(UdpOutputChannel udpMessageService)
        {
            this.udpMessageService = udpMessageService;
            // "I" commands change settings; "Q.I" queries are answered through SmdpBroker with
            // this instance.
            SmdpDispatcher.This.Add("I", UpdateAddress);
            SmdpDispatcher.This.Add("Q.I", (string t, SmdpMessage s) =>
            {
                SmdpBroker.SendQueryMessage(s, this);
            });
            
            qubeConfig = RuntimeEnvironment.This.Config["Qube"];
            // A configured IpAddr value wins; otherwise the local address parts are joined with
            // dots.
            var serverIp = qubeConfig.GetValue(IpAddress);
            if (string.IsNullOrEmpty(serverIp))
            {
                var ipAddress = NetworkHelper.GetLocalAddresses2();
                if(ipAddress != null)
                    serverIp = string.Join(".", ipAddress);  
            }

            // A null or malformed address throws inside SetServerEndpoint and is swallowed here,
            // so the channel keeps whatever endpoint it had.
            try
            {
                SetServerEndpoint(serverIp);
            }
            catch (Exception)
            {

            }


        }
            
        void UpdateAddress(string key, SmdpMessage smdp)
        {
            try
            {
                // Field 4 picks the action: 1 sets and saves the endpoint from field 5, 2 selects
                // the UDP channel, 3 selects the "Http" channel, other values do nothing. Any
                // exception marks the reply InvalidFieldValue.
                switch (smdp.GetInt(4))
                {
                    case 1:
                        SetServerEndpoint(smdp[5], true);
                        break;
                    case 2:
                        ServiceContainer.GetService<IDeviceChannelManager>().SelectedChannel = udpMessageService;
                        break;
                    case 3:
                        ServiceContainer.GetService<IDeviceChannelManager>().SelectChannel("Http");
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                smdp.Reason = SmdpMessage.AckReason.InvalidFieldValue;
            }
        }

        void SetServerEndpoint(string address, bool save = false)
        {
            var serverEndpoint = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(address.Split(':')[0]), 2001);
            udpMessageService.EndPoint = serverEndpoint;
            // Only commands persist; the constructor passes save false, so a derived local address
            // is never written back to config.
            if (save) {
                qubeConfig.SetValue(IpAddress, address);
                qubeConfig.Commit();
            }
        }

        public override string ToString()
        {
            // Reports the endpoint prefixed with 1, the same code UpdateAddress uses to set it.
            return string.Format("1,{0}", udpMessageService.EndPoint.ToString());
        }
    }
    /// <summary>
    /// Central hub: as a message channel it intercepts outgoing X and ES messages, as a place
    /// listener it fans fixes out to sub-services, and as a service it loads and saves geofences on
    /// Start and Stop.
    /// </summary>
    public class QubeDevice :  IMessageChannel<SmdpOutMessage>, IPlaceListener, IService
    {
        const string TAG = "QubeDevice";
        private AuxiliaryMessageHandler auxilaryMessage;
        internal IniSector config;
        private PlaceInspector placeInspector;
        private SubscribeService subscribeService;
        public OverSpeedMonitor OverSpeedMonitor { get { return overSpeedMonitor; } }
        private EventService eventService;
        private TrackRecorder trackRecorder;
        private AutoIgnition autoIgnition;
        private AssetTracking assetTracking;
        private  GeofenceService geoService;
        private OverSpeedMonitor overSpeedMonitor;
        private BatteryInfo batteryState;
        private BoolState ignitionState;
        /// <summary>
        /// Reads and writes the shared state object found by the name "ignition".
        /// </summary>
        public bool IgnitionState
        {
            get { return ignitionState.Value; }
            set { ignitionState.Value = value; }
        }
        /// <summary>
        /// Run in list order by ScheduleTimingTask: VehicleMovement, TrackRecorder, AssetTracking,
        /// AutoIgnition.
        /// </summary>
        List<AvailableRunner> trackMonitors = new List<AvailableRunner>();

        /// <summary>
        /// Throttles the place-change debug log to one line per 60 seconds.
        /// </summary>
        long lastUpdateInSecs;
        /// <summary>
        /// Fix time of the last background-mode monitor run, used to keep such runs at least 5
        /// seconds apart.
        /// </summary>
        long lasScheduleTime;
        VehicleMovement vehicleMovementMonitor;
        const string SimKey = "simulation";
        private bool enabled = true;
        public bool Enabled {
            get { return enabled; }
            set { enabled = value; }
        }
        public bool BackgroundMode { get; set; }
        /// <summary>
        /// True when either the overspeed monitor or the geofence service has overspeed checking
        /// on.
        /// </summary>
        public bool OverSpeedEnabled
        {
            get { return overSpeedMonitor.Enabled || geoService.OverSpeedEnabled; }
        }
        public QubeDevice()
        {
            // Config is read first because Initialize and the power-up task use it; the battery
            // object is registered as IBatteryState so others share this instance.
            config = RuntimeEnvironment.This.Config["Qube"];

            BackgroundMode = false;
            auxilaryMessage = new AuxiliaryMessageHandler(this);
            subscribeService = new SubscribeService(this);
            placeInspector = new PlaceInspector(this);
            eventService = new EventService(this);
            geoService = new GeofenceService(this);
            batteryState = new BatteryInfo(this);
            ServiceContainer.AddService<IBatteryState>(batteryState);

            trackMonitors.Add(vehicleMovementMonitor = new VehicleMovement(this));
            trackMonitors.Add(trackRecorder = new TrackRecorder(this));
            trackMonitors.Add(assetTracking = new AssetTracking(this));
            trackMonitors.Add(autoIgnition = new AutoIgnition(this));

            var scheduleTask = ServiceContainer.GetService<IScheduleTaskService>();
            scheduleTask.AddTask(TAG, 5, RunTask, true);

            ignitionState = StateService.This.Find<BoolState>("ignition");

            // After an event is sent, TrackRecorder and AssetTracking restart their time and
            // odometer baselines, so their periods count from that send.
            eventService.EventSentCompleted = (EventService e) =>
            {
                trackRecorder.Reset();
                assetTracking.Reset();
            };
            ServiceContainer.AddService<IPlaceListener>(this);

            overSpeedMonitor = new OverSpeedMonitor(this);
            // Overspeed decisions are delegated to the geofence service's test.
            overSpeedMonitor.OverSpeedChecker = this.geoService.TestOverSpeed;

            lastUpdateInSecs = System.DateTime.UtcNow.GetTimeSecs();



            // Must follow creation of overSpeedMonitor and lookup of ignitionState, because
            // ChangeIgnitionState uses both.
            Initialize();
            // Subscribed after Initialize, so restoring the saved ignition value does not reach
            // OnIgnition: no I/i event is sent and config is not rewritten.
            ignitionState.StateChanged += OnIgnition;

            // One-shot power-up task that sends a 'P' event unless the previous power-up was under
            // 5 minutes ago. The timestamp is written even when the event is suppressed: boot at
            // 10:00 sends, reboot at 10:03 is suppressed and records 10:03, reboot at 10:07 is
            // suppressed again.
            scheduleTask.AddTask("QubeDevicePowerUp", 5, (task) =>
            {
                try
                {
                    const int minEventInterval = 5;
                    var eventTime = config.GetValue("PowerUpEventTime");
                    bool sendPowerEvent = true;
                    if (!string.IsNullOrEmpty(eventTime))
                    {
                        try
                        {
                            var lastTime = eventTime.ParseIsoTime(true);
                            if ((System.DateTime.UtcNow - lastTime).TotalMinutes < minEventInterval)
                            {
                                sendPowerEvent = false;
                            }
                        }catch { }
                        
                    }
                    config.SetValue("PowerUpEventTime", System.DateTime.UtcNow.GetIsoTimeString());
                    config.Commit();

                    if (sendPowerEvent)
                    {
                        eventService.Send('P');
                    }
                }
                catch 
                { 
                }

                // Runs after the try block, so the task stops even when sending fails.
                task.Stop();
            },true);
        }

        /// <summary>
        /// Builds a "T" text message with RefNumber -1, marks it BuiltIn and sends it on a worker
        /// task so the caller is not blocked; null or empty text is ignored.
        /// </summary>
        public static void SendTextMessageToInbox(string msg)
        {
            if (string.IsNullOrEmpty(msg)) return;
            Task.Factory.StartNew(() =>
            {
                var txt = new TextMessage(msg);
                txt.RefNumber = -1;
                var smz = SmdpBroker.ToMdt("T", 3).Format(txt.GetBody()).Parse() as SmdpMessage;
                smz.State = SmdpState.BuiltIn;
                smz.Send();
            });
        }
        void TestOverSpeed(int spd,int cnt)
        {
            // Converts km/h to m/s by dividing by 3.6, so 72 becomes 20; the samples are then fed
            // 100 ms apart on a worker task.
            var speed = spd * 10.0f / 36;
            System.Threading.Tasks.Task.Factory.StartNew(() => {
                for (int i = 0; i < cnt; i++)
                {
                    overSpeedMonitor.TestOverSpeed(speed, false);
                    System.Threading.Thread.Sleep(100);
                }
            });
           
        }

        void Initialize()
        {
            // GPS on sends event 'F' and GPS off sends 'f'.
            StateService.This.Find<BoolState>("gps_enabled").StateChanged += (bool s) => {
                EventService.Send(s?'F':'f');
            };
            // Saved ignition defaults to false and is applied to the state and sub-services
            // without sending any event.
            bool ign = config.GetBool("ignition", false);
            try
            {
                ignitionState.Value = ign;
                ChangeIgnitionState(ign);
            }
            catch (Exception ex)
            {
                Logger.Error(TAG, ex);
            }
        }

        /// <summary>
        /// Pushes the ignition state to the event service, auto-ignition and overspeed monitor; it
        /// sends nothing itself.
        /// </summary>
        void ChangeIgnitionState(bool state)
        {
            eventService.HwStatus = state;
            autoIgnition.OnIgnition(state);
            overSpeedMonitor.OnIgnition(state);
        }
        
        void OnIgnition(bool state)
        {
            // While disabled, ignition changes are neither saved nor propagated.
            if (!enabled)
                return;
                
            // Persisting runs on a worker task so the state-change caller is not blocked by
            // Commit.
            Task.Factory.StartNew(() =>
            {
                config.SetBool("ignition", state);
                config.Commit();
            });
            ChangeIgnitionState(state);
            // Before the runtime is initialized, sub-services are updated but no I/i event is
            // sent.
            if (!RuntimeEnvironment.This.Initialized)
                return;
            eventService.Send(state ? 'I' : 'i');

        }

        /// <summary>
        /// Run scheduled tasks.
        /// </summary>
        /// <param name="task"></param>
        void RunTask(ScheduleTask task)
        {       
            if (!enabled)
                return;

            // If the last fix is at least IdleTimeThreshold seconds old, the stale speed is forced
            // to 0 and a zero sample is added to the average. With a threshold of 120, a fix 130 s
            // old zeroes the speed.
            if (this.LastPlace != null && System.DateTime.UtcNow.GetTimeSecs() - this.LastPlace.TimeInSecs >= autoIgnition.IdleTimeThreshold)
            {
                this.LastPlace.Speed = 0;
                autoIgnition.AvgSpeed.Add(this.LastPlace.Speed);
                this.eventService.Speed = 0;
            }

            // Monitors run on a worker thread so the scheduler callback returns immediately.
            System.Threading.Tasks.Task.Factory.StartNew(() => 
                {
                    ScheduleTimingTask();
                }
            );
            return;

        }

        public void ScheduleTimingTask()
        {
            // Each monitor runs only when Available, and an exception from one is swallowed so the
            // rest still run.
            foreach (AvailableRunner checker in trackMonitors) {
                try {
                    if (checker.Available) checker.Run();
                } catch (Exception) { }
            }
        }
        /// <summary>
        /// X messages go to the auxiliary handler and ES messages to the subscription service, both
        /// marked handled and returning true; any other message returns false and counts as handled
        /// unless its Destination is "0".
        /// </summary>
        public bool Send(SmdpOutMessage message)
        {
            bool handled = true;

            if (message.IsSpecificMessage("X"))
            {
                message.IsHandled = true;
                auxilaryMessage.ParseMessage(message);
                
            }
            else if (message.IsSpecificMessage("ES"))
            {
                message.IsHandled = true;
                subscribeService.ParseMessage(message);
            }

            else 
            {
                message.IsHandled = message.Destination != "0";
                handled = false;
            
            }
                
            return handled;
        }

        public void Start()
        {
            geoService.Load();
        }

        public void Stop()
        {
            geoService.Save(false);
        }
        public int Order { get { return 0x0; } }
        public Place LastPlace { get; set; }
        /// <summary>
        /// Called by PlaceInspector after distance is added, letting TrackRecorder react to
        /// movement without waiting for the next scheduled pass.
        /// </summary>
        internal void OnOdometerChanged()
        {
            if (trackRecorder.Available)
                trackRecorder.Run();
        }

        /// <summary>
        /// Set while ChangePlace runs; fixes arriving meanwhile are dropped rather than queued.
        /// </summary>
        bool entryChangePlace;
        public void OnPlaceChanged(Place place)
        {
            if (entryChangePlace)
                return;

            Task.Factory.StartNew(() =>
            {
                ChangePlace(place);
            });
        }

        void ChangePlace(Place place)
        {
            try
            {
                entryChangePlace = true;

                LastPlace = place;

                // Compares fix time against the log baseline, but the baseline is then set from
                // the wall clock.
                if (place.TimeInSecs - lastUpdateInSecs >= 60)
                {
                    Logger.Debug(TAG, LangCode.Format("Place changed: {0:F5},{1:F5},{2},{3}", place.Latitude, place.Longitude, place.Count, placeInspector.UpdateReason));
                    lastUpdateInSecs = System.DateTime.UtcNow.GetTimeSecs();
                }
                placeInspector.OnPlaceChanged(place);
                eventService.OnPlaceChanged(place);

                // Uses fix time, not wall clock: with lasScheduleTime 1000, a fix at 1004 skips
                // and a fix at 1005 runs the monitors and stores 1005.
                long diff = place.TimeInSecs - lasScheduleTime;

                if (BackgroundMode && diff >= 5)
                {
                    ScheduleTimingTask();
                    lasScheduleTime = place.TimeInSecs;
                }

                // Rejected fixes reach only auto-ignition and overspeed, and only when the reason
                // is LowSpeed; Reset, First, LowQuality and InvalidSpeed fixes go nowhere further.
                // Good fixes also reach subscriptions and geofences. Overspeed is tested only with
                // ignition on.
                if (placeInspector.Good == false)
                {
                    if (placeInspector.UpdateReason == PlaceInspector.Reason.LowSpeed)
                    {
                        autoIgnition.OnPlaceChanged(place);
                        if (IgnitionState)
                        {
                            overSpeedMonitor.TestOverSpeed(place.Speed, true);
                        }
                    }
                }
                else
                {

                    subscribeService.OnPlaceChanged(place);
                    geoService.OnPlaceChanged(place);
                    autoIgnition.OnPlaceChanged(place);

                    if (IgnitionState)
                    {
                        overSpeedMonitor.TestOverSpeed(place.Speed, true);
                    }
                }
                
        }
            finally
            {
                // Cleared even when a sub-service throws, so later fixes are not blocked forever.
                entryChangePlace = false;
            }
        }

        /// <summary>
        /// Service instances.
        /// </summary>
        public PlaceInspector PlaceInspector { get { return this.placeInspector; } }
        public EventService EventService { get { return eventService; } }
        /// <summary>
        /// Rounds PlaceInspector's double odometer; the setter writes through to the sector without
        /// committing it.
        /// </summary>
        public long Odometer
        {
            get
            {
                return (long)System.Math.Round(placeInspector.Odometer);
            }
            set
            {
                placeInspector.Odometer = value;
            }
        }

        public int Voltage { get { return this.batteryState.Voltage; } }
        public string Name => TAG;

        /// <summary>
        /// Copies values into the registered BatteryInfo rather than replacing it, so the
        /// IBatteryState instance in ServiceContainer stays current.
        /// </summary>
        public void UpdateBatteryState(BatteryInfo state)
        {
            this.batteryState.Voltage = state.Voltage;
            this.batteryState.Status = state.Status;
        }

        public void SaveState()
        {
            // Same as Stop: saves geofence state.
            this.geoService.Save(false);
        }

        bool trackMode;
        public bool TrackMode{
            get
            {
                return trackMode;
            }
            set
            {
                trackMode = value;
            }
        }
    }

	/// <summary>
	/// Sends a periodic 'T' event carrying battery voltage while ignition is off, optionally also
	/// requiring movement. Its settings live in the "AssetTrack" sector.
	/// </summary>
	public class AssetTracking : TrackMonitor
	{
        const string TAG = "AssetTracking";
        const int NUM_FIELDS = 7;

		const string KEY_DETECT_TYPE = "detect_type";
		DetectType detectType;
        AssetTracking me;
        public AssetTracking(QubeDevice qube)
			: base("AssetTrack" ,qube)
		{
            me = this;
            Load();
			SmdpDispatcher.This.Add("S.74", AssetHandler);
            SmdpDispatcher.This.Add("Q.S.74", AssetHandler);
		}

		void Load()
		{
			// Defaults are Disabled and 65535 for distance and period; period is held in seconds.
			detectType = (DetectType)sector.GetInt(KEY_DETECT_TYPE, 0);
            distance = sector.GetInt(KEY_DISTANCE, ushort.MaxValue);            
			period = sector.GetInt(KEY_PERIOD, ushort.MaxValue);
		}

		

		/// <summary>
		/// "Q.S.74" answers a query; "S.74" sets type from field 5, period in minutes from field 6
		/// and distance from field 7, then commits if anything changed. Field 6 = 15 gives 900 s. A
		/// failing field marks the reply InvalidFieldValue, but fields already set keep their new
		/// values.
		/// </summary>
		public void AssetHandler(string msgType, SmdpMessage smdp)
		{                      
            if (msgType[0] == 'Q')
            {
                SmdpBroker.SendQueryMessage(smdp, me);
                return;
            }
            try
            {                                 
                SetDetectType((DetectType)smdp.GetInt(5, 0));
                SetPeriod(smdp.GetInt(6, ushort.MaxValue) * 60);                
				SetDistance(smdp.GetInt(7, ushort.MaxValue));				
				OnChanged();
            }
            catch(Exception)
            {
                smdp.Reason = SmdpMessage.AckReason.InvalidFieldValue;
            }
		}

		void SetDetectType(DetectType detectType)
		{
			if( this.detectType == detectType)
				return;
			this.detectType = detectType;
			sector.SetInt(KEY_DETECT_TYPE, (int)detectType);
			modified = true;
		}

        public override string ToString()
        {
            // Reports period back in minutes using integer division, so 900 s is shown as 15.
            return string.Format("74,{0},{1},{2}", (int)detectType, period / 60, distance);
        }
		
		protected void OnChanged()
		{
			
			// Commit runs only if some setter changed a value.
			if (!modified)
				return;
			sector.Commit();
		}

        enum DetectType
        {
            Disabled = 0,
            Periodic = 1,
            PeriodicAndDisplacement = 2,
        }

        /// <summary>
        /// Fires once at least period seconds have passed since the last baseline reset. For
        /// PeriodicAndDisplacement, distance must also be at least 100 and the odometer must have
        /// moved at least distance: with period 900 and distance 500, 320 moved sends nothing and
        /// 510 moved sends. Run never resets the baseline itself; QubeDevice does that in
        /// EventSentCompleted.
        /// </summary>
        public override void Run()
        {
            if (period > 0 && Duration >= period)
            {
                if (DetectType.PeriodicAndDisplacement == detectType)
                {
                    if (distance < 100 ||
                        MovingDistance < distance)
                        return;
                }
                
                SendEvent();
            }
        }

        private void SendEvent()
        {
            qube.EventService.Send('T', qube.Voltage);                
        }

        public override bool Available
        {
            get
            {
                // Only a non-disabled type with ignition off lets the scheduler run this monitor.
                return  (int)detectType != 0 && !qube.IgnitionState;
            }
        }

        
    }

    
    /// <summary>
    /// Filters incoming fixes by accuracy, movement and plausible speed, and accumulates trip
    /// distance, max speed, idle seconds and a persisted odometer from accepted fixes.
    /// </summary>
    public class PlaceInspector : IPlaceListener
    {

        const string TAG = "TrackInspector";
        readonly bool D = false;
        public const int OneSec = 1000;
        public const float MinDistance = 3.0f;
        public const float MinSpeed = 0.224f;
        /// <summary>
        /// Fixes whose Accuracy exceeds 40 are rejected as LowQuality.
        /// </summary>
        public const int MinAccuracy = 40;
        /// <summary>
        /// Upper limit on speed change per second between consecutive speed-bearing fixes.
        /// </summary>
        public const float MaxAcceleration = 19.6f;

        Place lastPlace;
        long startTime;
        long currentTime;
        long idleTimeStart;
        int idleTime;
        float distance;
        protected float acceleration;
        protected float maxSpeed; // in m/s
        float speed;
        /// <summary>
        /// Created with size 10; the ten-times-average test applies only once it reports IsFull.
        /// </summary>
        protected AverageFloat speedCache;
        bool beingInReset;

        public Place LastPlace { get { return lastPlace; } }
        protected float Distance {
            get
            {
                return distance;
            }
            set
            {
                distance = value;
            }
        }

        public float Speed
        {
            get
            {
                return speed;
            }
            set
            {
                speed = value;
            }
        }
        readonly IniSector sector;

        double odometer;
        public PlaceInspector(QubeDevice qube)
        {
            this.qube = qube;
            speedCache = new AverageFloat(10);
            sector = RuntimeEnvironment.This.Config["Qube"];
            // Reset runs before the odometer load and does not touch it; a missing key starts the
            // odometer at 1.
            Reset();
            odometer = sector.GetLong("odometer", 1);
        }
        private void Reset()
        {
            beingInReset = true;
            distance = 0.0f;
            maxSpeed = 0.0f;
            speed = 0;
            speedCache.Reset();
            startTime = System.DateTime.UtcNow.GetTimeSecs();
            idleTime = 0;
            currentTime = 0;
            beingInReset = false;
        }

        public bool Good
        {
            get;
            private set;
        }

        public enum Reason { First, Reset, LowQuality, LowSpeed, InvalidSpeed, Good };
        public Reason UpdateReason
        {
            get;
            private set;
        }
        QubeDevice qube;
        public void OnPlaceChanged(Place place)
        {
            Good = Update(place);
        }

        /// <summary>
        /// Checks run in a fixed order: idle time first, then reset, first fix, accuracy, low
        /// movement, speed validity. Distance is always measured from lastPlace, which advances
        /// only on accepted fixes. Small hops therefore add up: with B 2 units from A at speed 0.1
        /// rejected, a later C 4 units from A passes the movement test.
        /// </summary>
        private bool Update(Place place)
        {
            // Keep performance in mind as this function is called with every location change

            UpdateReason = Reason.Good;

            currentTime = System.DateTime.UtcNow.GetTimeSecs();

            // Handle speed cases related to the Idle times
            ProcessIdleTime(place);

            if (beingInReset)
            {
                UpdateReason = Reason.Reset;
                return false;
            }
            
                // first
            if (lastPlace == null)
            {
                lastPlace = place;
                UpdateReason = Reason.First;
                return false;
            }

            // Quality of the Fix is too low
            if (place.Accuracy > MinAccuracy)
            {
                UpdateReason = Reason.LowQuality;
                return false;
            }


            //Calculate the distance increment
            float distance = lastPlace.DistanceTo(place);
            float speed = place.Speed;
            // Both the distance and the speed are below their thresholds, 
            //      Or the speed is 0
            if ((distance < MinDistance && speed < MinSpeed) || speed == 0)
            {
                UpdateReason = Reason.LowSpeed;
                return false;
            }
            if (D)
            {
                Logger.Debug(TAG, "dis: " + distance + ",spd: " + place.Speed + ",acc: " + place.Accuracy);
            }
            // Or the speed provided by the GPS does not look right
            bool good = IsSpeedValid(place);
            if (good)
            {
                // Only an accepted fix updates speed, distance and lastPlace.
                ProcessSpeed(speed);
                UpdateDistance(distance);
                lastPlace = place;
                return good;
            }

            UpdateReason = Reason.InvalidSpeed;
            return good;

        }

        /// <summary>
        /// While speed stays below MinSpeed, each fix adds the wall-clock seconds since the
        /// previous slow fix; the first faster fix closes the interval. Slow fixes at 100, 105 and
        /// 110 followed by a fast one at 112 add 5, 5 and 2, for 12 in total. An idleTimeStart of 0
        /// means no interval is open.
        /// </summary>
        protected void ProcessIdleTime(Place Place)
        {

            if (Place.Speed < MinSpeed)
            {
                if (idleTimeStart != 0)
                {
                    UpdateTotalIdleTime(currentTime - idleTimeStart);
                }
                idleTimeStart = currentTime;
            }
            else
            {
                if (idleTimeStart != 0)
                {
                    UpdateTotalIdleTime(currentTime - idleTimeStart);
                    idleTimeStart = 0;
                }
            }
        }

        private void UpdateTotalIdleTime(long idleIncrease)
        {
            idleTime += (int)idleIncrease;
        }

        protected bool IsSpeedValid(Place place)
        {
            // Use speed if available
            if (!lastPlace.HasSpeed() || !place.HasSpeed())
            {
                // When only the new fix has speed, it becomes lastPlace so the next fix can
                // compute acceleration.
                if (place.HasSpeed())
                {
                    lastPlace = place;
                }
                Logger.Trace(TAG, "isSpeedValid: No speed info");
                return false;
            }

            float speed = place.Speed;
            if (speed == 0)
                return false;

            // Wildfire constantly reports a speed of 128
            if (System.Math.Abs(speed - 128.0f) < 1.0f)
            {
                return false;
            }

            // OK, we definitely have speed

            acceleration = 0;
            // Place.Time is divided by 1000 to get seconds; a zero gap leaves acceleration at 0,
            // which passes. Speed 10 at 1000 ms then 35 at 2000 ms gives 25 and is rejected.
            float dt = System.Math.Abs(place.Time - lastPlace.Time) / 1000.0f;
            if (dt != 0.0f)
            {
                acceleration = System.Math.Abs((lastPlace.Speed - speed) / dt);
            }
           
            if (acceleration > MaxAcceleration)
            {
                Logger.Trace(TAG, "this.acceleration > Constants.MAX_ACCELERATION");
                return false;
            }

            // The sample enters the cache before the ten-times test, so a rejected spike still
            // raises the average.
            speedCache.Add(speed);

            if (speedCache.IsFull)
            {
                double avg = speedCache.Value;
                if (speed > avg * 10)
                {
                    Logger.Trace(TAG, "Current speed > 10 times average speed");
                    return false;
                }
            }

            return true;

        }

        /// <summary>
        /// Adds to both the trip distance and the odometer, which is stored in the sector but not
        /// committed, then lets the device run TrackRecorder.
        /// </summary>
        public void UpdateDistance(float d)
        {
            if (d == 0)
                return;
            distance += d;
            this.Odometer += d;
            OnOdometerChanged();
        }

        void OnOdometerChanged()
        {
            qube.OnOdometerChanged();
        }

        public void ProcessSpeed(float spd)
        {
            speed = spd;
            if (spd > maxSpeed)
            {
                maxSpeed = spd; // in m/s
            }
        }


        // return in secs
        public int TotalTime
        {
            get
            {
                // Seconds since the last Reset, which happens only at construction.
                long delta = System.DateTime.UtcNow.GetTimeSecs() - startTime;
                return (int)delta;
            }
        }

        public int IdleTime { get { return this.idleTime; } }

        public double Odometer {
            get {
                return odometer;
            }
            // Keeps the full double in memory but stores it rounded, so 1000.4 is saved as 1000
            // while fractions keep accumulating.
            internal set {
                odometer = value;
                sector.SetLong("odometer", (long)System.Math.Round(value));
            }
             }

    }

    /// <summary>
    /// Holds at most one subscription; a new ES message replaces it, and trigger 0 removes it.
    /// </summary>
    public class SubscribeService : IPlaceListener
    {

        private const string TAG = "SubscribeService";
        Item item;
        private long odometer;
        private QubeDevice qube;

        public SubscribeService(QubeDevice qube)
        {
            this.qube = qube;

        }

        /// <summary>
        /// Field 4 is the id, field 5 the trigger and field 6 the threshold; any parse error is
        /// swallowed and leaves the current subscription unchanged.
        /// </summary>
        public void ParseMessage(SmdpOutMessage smdpOut)
        {
            try
            {                
                Logger.Debug(TAG, "<- " + smdpOut.ToString());
                var msg = smdpOut.Parse();

                int id = msg.GetInt(4);
                var trigger = (TriggerType)msg.GetInt(5);
                var val = msg.GetInt(6);
                if ((int)trigger == 0)
                    RemoveSubscribe(id);
                else
                    AddSubscribe(id, trigger, val);              
            }
            catch (Exception) { }
        }

        public int CumulativeDistance
        {
            get
            {
                // Odometer growth since the current Item was created, because the Item constructor
                // stores the baseline.
                return (int)(this.qube.Odometer - odometer);
            }
        }

        public Item SubscribeItem
        {
            set
            {
                this.item = value;
            }
        }

        public void RemoveSubscribe(int id)
        {
            Logger.Debug(TAG, "Remove subscribe: " + id);
            SubscribeItem = null;
        }

        public void AddSubscribe(int id, TriggerType trigger, int val)
        {
            Logger.Debug(TAG, "Set subscribe: " + id + ", " + trigger + ", " + val);
            SubscribeItem = new Item(this, id, trigger, val);
        }

        public void OnPlaceChanged(Place place)
        {
            if (item == null) return;
            // Cleared once it fires, so each subscription reports at most once.
            if (item.OnCheckDistance(place))
                item = null;
        }

        public class Item
        {
            private const string TAG = "SubscribeEvent";
            private Place originalPlace;
            private Place lastPlace;
            private readonly SubscribeService subscribeService;
            private readonly QubeDevice qube;
            private bool subscribed;
            private int id;
            TriggerType trigger;
            int threshold;

            public Item(SubscribeService subscribeService,
                int id,
                TriggerType trigger,
                int value)
            {
                this.subscribeService = subscribeService;
                this.qube = subscribeService.qube;
                this.id = id;
                this.trigger = trigger;
                this.threshold = value;
                subscribeService.odometer = qube.Odometer;
                originalPlace = null;
                subscribed = false;
            }

            /// <summary>
            /// The first fix after creation becomes the origin and returns false. AbsDistance
            /// compares the straight-line distance from the origin; CumDistance compares odometer
            /// growth and skips its first check, since lastPlace is still null. Other trigger types
            /// never fire.
            /// </summary>
            public bool OnCheckDistance(Place Place)
            {
                if (originalPlace == null)
                {
                    originalPlace = Place;
                    return subscribed;
                }

                try
                {
                    switch (trigger)
                    {
                        case TriggerType.AbsDistance:
                            CheckAbsDistance(Place);
                            break;
                        case TriggerType.CumDistance:
                            CheckCumDistance(Place);
                            lastPlace = Place;

                            break;
                        default:
                            break;
                    }
                }
                catch (Exception)
                {
                }

                return subscribed;
            }

            private void CheckCumDistance(Place Place)
            {
                if (lastPlace == null) return;

                // With threshold 500 and odometer 12000 at creation, this fires once the odometer
                // reaches 12500.
                if (subscribeService.CumulativeDistance >= threshold)
                {
                    Subscribe();
                }

            }

            private void CheckAbsDistance(Place Place)
            {
                if (originalPlace == null) return;
                // The distance is rounded before comparing, so 499.6 meets a threshold of 500.
                if ((int)Math.Round(CalcDistance(Place, originalPlace)) >= threshold)
                {
                    Subscribe();
                }
            }

            private float CalcDistance(Place Place, Place lastPlace)
            {
                float dis = 0.0f;
                if (lastPlace != null)
                {
                   dis = Place.DistanceTo(lastPlace);
                }
                return dis ;
            }

            public void Subscribe()
            {
                Logger.Debug(TAG, "Subscribed " + id);
                subscribed = true;
                
                 // Sends an "SE" message carrying the subscription id.
                 SmdpBroker.ToMdt("SE", 3).Format("{0}", id).Parse().Send();
            
            }
        }

    }
    /// <summary>
    /// Base for scheduled monitors: per-name config sector, distance and period settings with
    /// change tracking, and time and odometer baselines restarted by Reset.
    /// </summary>
    public abstract class TrackMonitor : AvailableRunner
    {

        protected const string KEY_DISTANCE = "distance";
        protected const string KEY_PERIOD = "period";
               
        protected bool modified;

        protected int distance;
        protected int period;
        protected readonly IniSector sector;

        protected readonly QubeDevice qube;
        /// <summary>
        /// 0 means no baseline yet; the first Duration read sets it to now and returns 0.
        /// </summary>
        long lastTime = 0;

        protected TrackMonitor(string sectorName, QubeDevice qube)
        {
            this.qube = qube;
            sector = RuntimeEnvironment.This.Config[sectorName];
            
        }

        public abstract void Run();

        public virtual bool Available { get { return false; } }

        /// <summary>
        /// Writes to the sector only on change and marks it modified; committing is left to the
        /// subclass.
        /// </summary>
        public void SetDistance(int distance)
        {
            if (this.distance == distance)
                return;
            this.distance = distance;
            sector.SetInt(KEY_DISTANCE, distance);
            modified = true;
        }

        public void SetPeriod(int period)
        {
            if (this.period == period)
                return;
            this.period = period;
            sector.SetInt(KEY_PERIOD, period);
            modified = true;
        }


        protected int Duration
        {
            get
            {
                if (lastTime == 0)
                {
                    lastTime = DateTime.UtcNow.GetTimeSecs();
                }
                var delta = DateTime.UtcNow.GetTimeSecs() - lastTime;
                return (int)delta;
            }
        }

        /// <summary>
        /// 0 means unset; the first MovingDistance read captures the current odometer and returns
        /// 0.
        /// </summary>
        long odometer;
        public void Reset()
        {
            // Restarts both baselines, so Duration and MovingDistance count from this call.
            lastTime = DateTime.UtcNow.GetTimeSecs();
            odometer = qube.Odometer;
        }

        protected int MovingDistance
        {
            get
            {
                if (odometer==0)
                {
                    odometer = qube.Odometer;
                }
                return (int)(qube.Odometer - odometer);
            }
        }
    }
}
