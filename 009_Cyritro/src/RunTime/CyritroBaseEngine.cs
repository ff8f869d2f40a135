/*
 * Base application engine that registers shared services, picks outbound channels and passes the
 * BaseEngine build, start and stop hooks on to the plugins. PreInitialize must run before
 * Initialize, because Initialize and the later hooks read DeviceInfo. On mobile devices it adds
 * the Qube device, a push service and a MessageFetcher; the fetcher pulls queued messages over the
 * HTTP channel and hands them to the push service's data acceptor. Login changes start and stop
 * location tracking. QueryVersion answers version queries and sends the version again after it
 * changes.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Net;
using Cyritro.Data;
using Cyritro.Locations;
using Cyritro.Presentation;
using Cyritro.Presentation.Registrations;
using Cyritro.Qube;
using Cyritro.RunTime;
using Cyritro.Sftp;
using Cyritro.Web;
using Evteza;
using Evteza.Client.Hub;
using Evteza.Diagnostics;
using Evteza.Net;
using Evteza.RunTime;
using Evteza.Text;
using Evteza.Text.Smdp;
using Evteza.Xml;
using Cyritro.Views;
using Cyritro.Smdp;
using Cyritro.Service.Driver;
using System.Net.Http;
using Cyritro.Service.Retry;
using Cyritro.Service.Diagnostic;

namespace Cyritro.RunTime
{
	public abstract class CyritroBaseEngine : BaseEngine
	{
		const string TAG = "CyritroBaseEngine";
		const string ServerNameKey = "SrvName";

		public const string UdpRemoteServerIP = "10.0.2.2";
		public const int DevicePort = 2000, ServerPort = 2001;

		QubeDevice qube;
		IViewManager iviewManager;
		IPlaceService placeService;
		Lazy<RegistrationService> regServiceCache;

		protected ScheduleTaskService scheduleTaskService;

		readonly QueryVersion queryVersion;
		bool appStarted;
		MessageFetcher messageFetcher;
		string serverName;
		readonly object sftpService;

		protected CyritroDb db;
		IpAddressMessage ipAddressMessage;
		protected UdpMessageService udpMessageService;
		NmeaDataScanner udpInputDataScanner;

		/// <summary>
		/// For using UDP for integration testing
		/// </summary>
		protected bool autoChangeEndPoint;

		public Func<int> GetLoginViewIDFunc { get; set; }

		public QubeDevice Qube
		{
			get { return qube; }
		}

    public DeviceInfo DeviceInfo
    {
      get;
      private set;
    }

		public HttpChannel HttpChannel
		{
			get;
			private set;
		}

    public bool LiteMode
    {
      get;
      protected set;
    }

		public IViewManager IViewManager
		{
			get { return iviewManager; }
			// The value can be set only once and later assignments are ignored, so the property
			// and the registered IViewManager cannot diverge.
			protected set
			{
				if (iviewManager != null)
					return;
				iviewManager = value;
				ServiceContainer.AddService<IViewManager>(iviewManager);
			}
		}

		public RegistrationService RegistrationService
		{
			get { return regServiceCache.Value; }
		}

		public PushService PushService
		{
			get;
			private set;
		}

		bool doSerialize = true;
		public bool DoSerialize
		{
			protected set { doSerialize = value; }
			get { return doSerialize; }
		}

		public MessageFetcher MessageFetcher
		{
			get { return messageFetcher; }
		}

		public string ServerName
		{
			get { return serverName; }
			set
			{
				// Only a changed name is written to the "Http" config section.
				if (serverName.Equals(value))
					return;
				serverName = value;
				RuntimeEnvironment.This.Config["Http"].SetValue(ServerNameKey, value);
			}
		}

		bool getForm;
		protected CyritroBaseEngine(string appName = "ViewIQ")
		{
      AppName = appName;
      SmdpHeader.DelaySequenceGeneration = true;

			// Lazy, so the RegistrationService is created on first access and not while this
			// constructor is still running.
			regServiceCache = new Lazy<RegistrationService>(() => new RegistrationService(this));

			// Registering here makes the engine and the "main.menu" menu available to plugins,
			// whose base constructor looks the menu up.
			ServiceContainer.AddService<CyritroBaseEngine>(this);
			ServiceContainer.AddService<Views.BaseMenu>("main.menu", new Views.BaseMenu());
			ServiceContainer.AddService<IScheduleTaskService>(
				scheduleTaskService = new ScheduleTaskService(1000));

			// NMEA "UI" messages are routed to TestUIFeatures.
			NmeaDispatcher.This.Add("UI", TestUIFeatures);

			// Querying other device version.
			queryVersion = new QueryVersion();

      this.GetLoginViewIDFunc = GetLoginViewId;

			sftpService = new SftpService();
		}

    public void PreInitialize()
    {
      DeviceInfo = this.GetDeviceInfo();
      DeviceInfo.AppName = AppName;
      
      ServiceContainer.AddService<DeviceInfo>(DeviceInfo);

    }

		private void TestUIFeatures(string key, NmeaDataMessage nmea)
		{
			// Field 2 selects the command: 1 dumps the scheduled tasks, 2 shows view 101 and 3
			// shows the view named in field 3. Shorter messages and other commands are ignored.
			// View changes go through IUIRunner and are skipped when no runner is registered.
			if (nmea.Count < 3)
				return;
			var cmd = nmea.GetInt(2);
			switch (cmd)
			{
				case 1:
					ServiceContainer.GetService<IScheduleTaskService>().Dump();
					break;
				case 2:
					{
						var runner = ServiceContainer.GetService<IUIRunner>();
						if (runner != null)
							runner.Run(() => IViewManager.ShowView(101));
					}
					break;
				case 3:
					{
						if (nmea.Count >= 4)
						{
							var viewId = nmea.GetInt(3);
							var runner = ServiceContainer.GetService<IUIRunner>();
							if (runner != null)
							{
								runner.Run(() => IViewManager.ShowView(viewId));
							}
						}
					}
					break;
			}
		}

		protected void BuildHttpChannel()
		{
			HttpChannel = new HttpChannel(this, GetHttpMessageFactory);

			// Channel 30 is the HTTP channel, and both BeforeSend and MessageFetcher test for this
			// number.
			deviceChannelManager[30] = HttpChannel;
			deviceChannelManager.SelectedChannel = HttpChannel;
		}

		protected abstract HttpMessageHandler GetHttpMessageFactory();

		protected abstract DeviceInfo GetDeviceInfo();

		protected override void Initialize()
		{
			ServiceContainer.AddService<Evteza.Text.Smdp.ISequenceKeeper>(new SmdpSequenceKeeper());

			logList.SavingLogAction = SaveLogs;
			// The recording cache is flushed by the "LogRecorder" task with interval 60 and also
			// whenever logList calls SavingLogAction.
			scheduleTaskService.AddTask("LogRecorder", 60, (t) =>
				{
					SaveLogs();
				}, true);

			DeviceInfo.InitAvlId();
      // Only mobile devices fetch queued messages and read a server name, which defaults to
      // "Development"; other devices set SmdpHeader.NoAvlId.
      if (DeviceInfo.IsMobile)
			{
				messageFetcher = new MessageFetcher(this);
				ServiceContainer.AddService<MessageFetcher>(messageFetcher);

				serverName = RuntimeEnvironment.This.Config["Http"]
                                               .GetValue(ServerNameKey, "Development");
			}
			else SmdpHeader.NoAvlId = true;
		}

		void SaveLogs()
		{
			if (logList.LogRecordingCache.Length > 0)
			{
				try
				{
					// The cache is copied, appended and then cleared, so it is cleared only after
					// the append succeeds and a failure keeps the text for the next attempt.
					// Exceptions are swallowed so that saving logs does not throw into its caller.
					var content = logList.LogRecordingCache.ToString();
					logList.AppendLogs(content);
					logList.LogRecordingCache.Clear();
				}
				catch { }
			}
		}

		protected override IOutMessageQueue GetOutMessageQueue()
		{
			return new OutMessageQueue();
		}

		protected override void OnBegin()
		{
			base.OnBegin();

			db = new CyritroDb(doSerialize);
			ServiceContainer.AddService<CyritroDb>(db);
			// Only an engine named "M-Nav" goes on to get satellite conversion and the
			// DiagnosticService.
			if (AppName != "M-Nav")
				return;

			deviceChannelManager.BeforeSend = (c, m) =>
			{
				// Messages on HTTP channel 30 are left unchanged; all others are converted to
				// satellite messages while satellite connectivity is on.
				if (c.Channel == 30) return;
				if (satelliteConnectivityState.Value)
					m.ConvertToSatelliteMessage();
			};

			ServiceContainer.AddService<DiagnosticService>
				(new DiagnosticService());
		}

		protected override void OnStart()
		{
			base.OnStart();

			// AutoLoad plugins start before AppSettings.This.Load runs and before sending is
			// allowed.
			plugins.Where(p => p.AutoLoad).ToList().ForEach(p => p.Start());

			AppSettings.This.Load();

			SmdpMessage.AllowSending = true;

			queryVersion.CheckAppVersion();
		}

		protected override void OnStop()
		{
			// Plugins stop before the base engine stops.
			plugins.Where(p => p.AutoLoad).ToList().ForEach(p => p.Stop());
			base.OnStop();
		}

		protected override void OnBeginBuild()
		{
			if (!LiteMode)
			{
				// LiteMode skips the driver service; ShowFirstView and
				// CheckRegistrationStateCompleted also skip their driver steps in LiteMode.
				ServiceContainer.AddService<IDriverService, DriverService>(new DriverService());
			}
			ServiceContainer.AddService(Cyritro.Service.DVIR.DvirService.This);

			// Plugins build after DriverService and DvirService are registered, so their Build can
			// look them up.
			plugins.Where(p => p.AutoLoad).ToList().ForEach(p => p.Build());
		}

		protected override void OnBuild()
		{
			base.OnBuild();

      if (DeviceInfo.IsMobile)
			{
				ServiceContainer.AddService<QubeDevice>(qube = new QubeDevice());

				// Virtual Qube
				gateway.VirtualQube = qube;
				ServiceContainer.GetService<MessageGateway>().IsMobile = true;
			}

			ServiceContainer.AddService<IRetryService>(new RetryService());
		}

		protected override void OnEndBuild()
		{
			base.OnEndBuild();

			// The UDP service and the IP address message are built on every platform except
			// Windows.
			if (DeviceInfo.Platform != PlatformKind.Windows)
			{
				BuildUdpService();

				ipAddressMessage = new IpAddressMessage(udpMessageService);

			}

			if (DeviceInfo.IsMobile)
			{
				PushService = new PushService(this);
				PushService.Start();
			}

			// On mobile devices the OnlineStatus constructor looks up QubeDevice, so the Qube
			// device must be registered before this line runs.
			ServiceContainer.AddService<OnlineStatus>(GetOnlineStatus());
		}

		protected virtual OnlineStatus GetOnlineStatus()
		{
			return new OnlineStatus();
		}
		/// <remarks>
		/// In reality, iView will run on top of iVIM. Assume user uses a seperate phone without
		/// iVim.
		/// </remarks>
		public void InitAutoLocationMonitor()
		{
			if (!DeviceInfo.IsMobile)
				return;

			try
			{
				placeService = ServiceContainer.GetService<IPlaceService>();

        var loginState = StateService.This.Find<BoolState>("login");

				Logger.Debug(TAG, "Auto start/stop location service");

        // The current login state is applied once, then changes are followed; any failure is only
        // logged.
        OnLogonStateChanged(loginState.Value);
        loginState.StateChanged += OnLogonStateChanged;
					
			}
			catch (Exception ex)
			{
        Logger.Error(TAG, ex);
			}
		}

    private void OnLogonStateChanged(bool logonState)
    {
			// Tracking follows login. Logging in starts the location service and asks for queued
			// messages after a delay of 3 seconds; logging out stops the location service.
			this.Qube.TrackMode = logonState;

      if (logonState)
      {
        // VIM is starting automatically when startup, restart the service to gain the GPS data.
        placeService.StartLocationService();

        GetSmdpQueue(QueueFetchTriggers.Login, 3);
      }
      else
      {
        placeService.StopLocationService();
      }
    }

		public override void SaveState()
		{
			base.SaveState();
			if (qube != null)
				qube.SaveState();
		}

		public override void Shutdown()
		{
			// All of shutdown, including the base shutdown, is skipped while db is null, which is
			// the case until OnBegin has run.
			if (db != null)
			{
				db.Dispose();
				RuntimeEnvironment.This.Config.Save();

				base.Shutdown();

				Logger.Info(this, " >>> Cyritro application engine is shutdown !!");
				SaveLogs();
			}
		}

		void BuildUdpService()
		{
			try
			{
				// Data arriving on DevicePort is fed to an NMEA scanner, and sends go to
				// ServerPort. The UDP service becomes channel 40 and the selected channel. Errors
				// are only logged and leave the UDP service unset.
				udpInputDataScanner = NmeaScannerFactory.New(40);
				udpMessageService = new UdpMessageService(DevicePort,
				                                          (ip, data) => udpInputDataScanner.Receive(ip, data));
				udpMessageService.SetEndPoint(UdpRemoteServerIP, ServerPort);
				udpMessageService.AutoChangeEndPoint = autoChangeEndPoint;
				deviceChannelManager[40] = udpMessageService;
				deviceChannelManager.SelectedChannel = udpMessageService;
				udpMessageService.IsIntranet = true;
				ServiceContainer.AddService(udpMessageService);
			}
			catch (Exception ex)
			{
				Logger.Error(TAG, ex);
			}
		}

		public void GetSmdpQueue(QueueFetchTriggers from, int delayTime = 0)
		{
			if (messageFetcher != null)
				messageFetcher.GetSmdpQueue(from, delayTime);
		}

		public void AfterSmdpSentOut(SmdpOutMessage smdp)
		{
			// An outgoing "FR" message schedules one fetch 5 seconds later, and getForm holds off
			// further triggers until that fetch has run.
			if (smdp.IsSpecificMessage("FR") && !getForm)
			{
				Task.Factory.StartNew(() =>
				{
					try
					{
						getForm = true;
						Thread.Sleep(5000);
						if (messageFetcher != null)
							messageFetcher.GetSmdpQueue(QueueFetchTriggers.FormReuest);
					}
					finally
					{
						getForm = false;
					}
				});
			}
		}

		protected virtual int GetLoginViewId()
		{
      var id = 0;
			// The result is 10 only when the Driver plugin exists, the driver service level is
			// above 0 and ignition is on; otherwise it is 0.
			if (FindPlugin<Object>("Driver") != null)
			{
				var driverLogin = ServiceContainer.GetService<IDriverService>();
				if (driverLogin != null && driverLogin.ServiceLevel > 0)
				{
          if ( StateService.This.Find<BoolState>("ignition").Value)
				    id = 10;
				}
			}

      return id;
		}

    public void ShowFirstView()
    {
      // The current view is kept unless, outside LiteMode, nobody is logged in, in which case
      // GetLoginViewIDFunc chooses the view. AppStarted runs only on the first call.
      var id = IViewManager.ViewId; 

      if(!LiteMode && !StateService.This.Find<BoolState>("login").Value)
        id = this.GetLoginViewIDFunc(); 

      IViewManager.ShowView(id);

      if (!appStarted)
      {
        appStarted = true;
				AppStarted();
      }
    }
		protected abstract void AppStarted();

		protected void CheckRegistrationStateCompleted(RegResponse regResp, bool state)
		{
			// When the check is completed, the login screen is locked except in LiteMode. While
			// the state is still Preparing, nothing happens. Any other outcome, including a null
			// response, shows view 101.
			if (state)
			{
				Logger.Debug(TAG, "Completed checking registration state");
				if (!LiteMode)
					FindPlugin<Presentation.Driver.DriverBasePlugin>("Driver").TryLockLoginScreen();
			}
			// On CheckingFlag, just return, wait till the state completed.
			else if (regResp != null && regResp.RegState == RegistrationStates.Preparing)
			{
				return;
			}
      else
        IViewManager.ShowView(101);
		}
	}

	public class MessageFetcher
	{
		CyritroBaseEngine engine;
		bool fetchStart;
		long lastPullingTime;

		IDeviceChannelManager outboundHandler;

		public bool IsQueueEmpty
		{
			get;
			private set;
		}

		public MessageFetcher(CyritroBaseEngine engine)
		{
			this.engine = engine;

			// Every reconnect triggers a fetch.
			StateService.This.Find<BoolState>("net.connectivity").StateChanged += (s) =>
			{
				if (s)
					GetSmdpQueue(QueueFetchTriggers.NetworkConnected);
			};
		}

		public IDeviceChannelManager OutboundHandler
		{
			get
			{
				// The manager is looked up on first use and cached once it is found.
				if (outboundHandler == null)
					outboundHandler = ServiceContainer.GetService<IDeviceChannelManager>();
				return outboundHandler;
			}
		}

		public void GetSmdpQueue(QueueFetchTriggers from, int delayTime = 0)
		{
			if (OutboundHandler == null)
				return;
			// VIMIII devices fetch only while HTTP channel 30 is the selected channel.
			if (engine.DeviceInfo.DeviceModel == DeviceModel.VIMIII
				&& outboundHandler.SelectedChannel.Channel != 30)
				return;
			// For example, if the last fetch ended at 100 and now is 104, the span is 4, which is
			// at most 5, so this call is dropped. Any call made while a fetch is running is
			// dropped too.
			var span = DateTime.UtcNow.GetTimeSecs() - lastPullingTime;

			Logger.Debug(this, string.Format("get.smdp from {0}, span:{1}", from, span));

			// We don't want to pulling at the same time.
			if (fetchStart || span <= 5)
				return;

			// A fetch needs a live HTTP channel. It runs on a task after an optional delay of
			// delayTime seconds, and the span restarts when it ends, even after an error.
			if (engine.HttpChannel != null && engine.HttpChannel.IsAlive)
			{
				Logger.Debug(this, "Start fetch smdps");
				Task.Factory.StartNew(() =>
				{
					try
					{
						fetchStart = true;
						if (delayTime != 0)
							Thread.Sleep(delayTime * 1000);
						Fetch("$Poll2");
					}
					catch (Exception ex)
					{
						Logger.Error(this, ex);
					}
					finally
					{
						fetchStart = false;
						lastPullingTime = DateTime.UtcNow.GetTimeSecs();
					}
				});
			}
		}

		void Fetch(String message = "$Poll2")
		{
			var result = engine.HttpChannel.GetSmdps(engine.DeviceInfo.AvlIdState.Value);

			// A null or empty result marks the queue empty and nothing is passed on. Otherwise the
			// data goes to the push service's acceptor under the message name without its first
			// character, which is "Poll2" by default.
			IsQueueEmpty = result == null || result.Length == 0;
			if (IsQueueEmpty)
				return;

			engine.PushService.InputDataAcceptor
				  .Receive(message.Remove(0, 1), result);
		}
	}

	// Very simple V response
	public class QueryVersion
	{
		public QueryVersion()
		{
			// Handles "Q.V" requests: field 5 names the device being queried, and the reply is a
			// "V" message to the same device type.
			SmdpDispatcher.This.Add("Q.V", (t, s) => Query(s));
		}

		private void Query(SmdpMessage smdpIn)
		{
			Query(smdpIn[5], smdpIn.DeviceType);
		}

		private void Query(string devName, string deviceType)
		{
			var di = ServiceContainer.GetService<DeviceInfo>();
			string message = string.Empty;

			// Only "MDT", "CGPS" and "BT" produce a reply; any other name leaves the message
			// empty, so nothing is sent.
			switch (devName)
			{
				case "MDT":
					message = string.Format("MDT,{0} {1}/{2}/{3},{4},{5},{6},{7}",
											di.Version, di.AppName, di.OsVersion,
											di.Name, di.DeviceSerial, di.DeviceModel, di.OsVersion, di.Name);
					break;
				case "CGPS":
					message = string.Format("CGPS,{0} ViewIQ,{1},{2},10", di.Version, di.Name, di.OsVersion);
					break;
				case "BT":
          bool isPaired;
          string btState, btInfo;
					di.QueryBluetoothInformation(out btState, out btInfo, out isPaired);
					message = string.Format("BT,{0},{1},{2}", btInfo, btState, MessageHelper.ToInt(isPaired));
					break;
			}

      if (!string.IsNullOrEmpty(message))
      {
        SmdpBroker.ToServer("V", deviceType)
                  .Format(message)
                  .Send();
      }
		}

    internal void CheckAppVersion()
    {
      // After 10 seconds the stored "version" is compared with the running version. On first run
      // or after a change, an MDT reply is sent and the new version is stored, except on Linux and
      // Apple, where neither happens.
      Task.Factory.StartNew(() =>
      {
        Thread.Sleep(10 * 1000);

        var info = ServiceContainer.GetService<DeviceInfo>();
        var savedVersion = RuntimeEnvironment.This.Config.GetValue("version", string.Empty);
        var isUpdated = string.IsNullOrEmpty(savedVersion);
        if (!isUpdated)
          isUpdated = !savedVersion.Equals(info.Version);

        var isNoRequery = (info.Platform == PlatformKind.Linux) || (info.Platform == PlatformKind.Apple);

        if (isUpdated && !isNoRequery)
        {
          Query("MDT", "1");
          RuntimeEnvironment.This.Config.SetValue("version", info.Version);
        }
      });
    }
	}
}
