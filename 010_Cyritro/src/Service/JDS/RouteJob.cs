/*
 * Turns navigation route requests into jobs and reports their progress while a route is followed.
 * Navigation.PrepareJob hands a route to PrepareJob, which parks it as a pending job with a
 * two-minute deadline and switches on the scheduled worker through Start. On each worker run,
 * MovementAction mirrors Navigation.HasRoute into IsNavigating. The IsNavigating setter promotes
 * the pending job when a route appears, and completes or cancels the running job when the route
 * goes away. SetPosition moves a PreStart job to Start and completes it on arrival, and time-to-go
 * updates go out through UpdateJobState using the ETA settings held by the base class.
 */
using System;
using Evteza.Diagnostics;
using Evteza.Text.Smdp;
using Cyritro.Service.NavAPI;
using Evteza;
using Cyritro.Service.Messaging;
using Evteza.IO;

namespace Cyritro.Service.JDS
{
	public class RouteJob : TimeToGoSettingMessage, IGpsPosition
	{
		private const string TAG = "RouteJob";

		/// <summary>
		/// Tick1970 is the .NET tick count at the Unix epoch and TickFactor is the number of ticks
		/// per second; CurrentTime1970 uses both to give whole seconds since 1970.
		/// </summary>
		private const long Tick1970 = 621355968000000000L;
		private const long TickFactor = 10000000L;
		/// <summary>
		/// Interval passed to the scheduler for MovementAction.
		/// </summary>
		private const int elapsed = 1;
		private readonly JdsService jdsService;
		private Job execJob;
		private Job newJob;
		private readonly ScheduleTask worker;
		private GpsPosition destination;

		private bool isNavigating;
		public bool IsNavigating
		{
			get { return isNavigating; }
			// Acts only when the value changes. isNavigating is assigned before IsDestination is
			// read, because IsDestination requires it to be false. A route that ends within reach
			// of the destination completes the job; any other end cancels it.
			set
			{
				if (isNavigating == value)
					return;

				isNavigating = value;
				if (isNavigating)
					RouteChanged(RouteChangeState.Created);
				else if (destination != null && IsDestination)
					OnArrive();
				else RouteChanged(RouteChangeState.Cancel);
			}
		}
		public INavigation Navigation { get { return jdsService.Navigation; } }

		public bool HasNewJob { get { return newJob != null; } }

		private void RouteChanged(RouteChangeState state)
		{
			switch (state)
			{
				case RouteChangeState.Created:
					OnCreateRoute();
					break;
				case RouteChangeState.Cancel:
					OnCancelRoute();
					break;
				case RouteChangeState.Recalculate:
					OnDeTour();
					break;
			}
		}

		private GpsPosition gpsPosition = new GpsPosition();
		/// <summary>
		/// Deadline after which a pending job that never got a route is dropped; PrepareJob sets it
		/// two minutes ahead.
		/// </summary>
		private DateTime waitJobStartTime = DateTime.Now; // 等待 --任務開始時間 不允許超過這個時間
		public RouteJob(JdsService jdsService)
			: base(jdsService.Setting)
		{
			this.jdsService = jdsService;
			Navigation.PrepareJob += PrepareJob;

			// The task is created and then disabled, so polling begins only when Start turns true.
			worker = ServiceContainer.GetService<IScheduleTaskService>()
				.AddTask(TAG, elapsed, MovementAction, true);
			worker.Enabled = false;

			// Turning the ETA feature on or off cancels the running job.
			EnableChanged += e =>
			{
				OnCancelRoute();
			};
		}

		private void PrepareJob(IRouteTo route, bool go)
		{
			// Route requests are ignored while the ETA feature is disabled.
			if (!Enabled)
				return;

			// A running job is cancelled before the new one replaces it. Resetting IsNavigating
			// then lets the next appearance of a route promote newJob.
			if (IsNavigating && destination != null)
				OnCancelRoute();
			IsNavigating = false;
			destination = new GpsPosition(route);
			newJob = new Job(this, route);
			waitJobStartTime = DateTime.Now.Add(new TimeSpan(0, 2, 0));
			Start = true;
		}

		public void SetPosition(double lat, double lon)
		{
			gpsPosition.Latitude = lat;
			gpsPosition.Longitude = lon;
			if (execJob != null && execJob.State == JobState.PreStart)
			{
				execJob.State = JobState.Start;
			}

			if (destination != null && IsDestination)
			{
				OnArrive();
			}
		}

		/// <summary>
		/// Has a side effect: it stores the current haversine distance in distance. It is true only
		/// when not navigating and within 100 of the destination, in EARTH_RADIUS units.
		/// </summary>
		private bool IsDestination
		{
			get
			{
				distance = Maths.DistanceHaversine(gpsPosition, destination);
				return !IsNavigating && distance <= 100;
			}
		}

		private void OnArrive()
		{
			if (execJob != null)
			{
				destination = null;
				execJob.OnCompleted();
				execJob = null;
			}
		}


		/// <summary>
		/// Expects execJob to be set; UpdateTime checks this before calling.
		/// </summary>
		internal void UpdateJobState(JobState state)
		{
			var message = new TimeToGoMessage(execJob.RefNumber, (int)state, Navigation.TimeToGo);
			message.SetPosition(gpsPosition.Valid, gpsPosition.Latitude, gpsPosition.Longitude);

			((SmdpBase)SmdpBroker.ToServer("TG", 1).Format(message.ToString())).Send();
		}

		/// <summary>
		/// Sends a time-to-go update for the running job
		/// </summary>
		private void UpdateTime()
		{
			if (execJob != null && execJob.State == JobState.Start)
				UpdateJobState(JobState.Update);
		}

		public int CurrentTime1970
		{
			get
			{
				return (int)((Clock.UtcNow.Ticks - Tick1970) / TickFactor);
			}
		}

		private double distance;
		private int seconds;
		/// <summary>
		/// seconds counts worker runs. Position polling and TestRunState happen on odd counts, that
		/// is, every second run. A time-to-go update is sent while navigating whenever the count is
		/// a multiple of EtaTolerance × 60, for example every 900th run when the tolerance is 15.
		/// </summary>
		private void MovementAction(ScheduleTask task)
		{
			seconds++;
			bool time = seconds % 2 == 1;
			IsNavigating = Navigation.HasRoute;
			if (time)
			{
				Navigation.GetPosition(this);
				Logger.Debug(TAG, "n:{0}, m:{1}, t:{2}, {3:F4}, {4:F4}".Format(IsNavigating, Navigation.IsMoving, Navigation.TimeToGo, gpsPosition.Latitude, gpsPosition.Longitude));
				TestRunState();
			}

			if (EtaTolerance > 0 && seconds % (EtaTolerance * 60) == 0 && IsNavigating)
			{
				UpdateTime();
			}
		}

		/// <summary>
		/// Drops an expired pending job. Start goes false when no pending job remains and either
		/// there is no route or no job is running. A completed job is cleared, and then a fresh
		/// position is requested.
		/// </summary>
		private void TestRunState()
		{
			if (newJob != null && DateTime.Now >= waitJobStartTime)
			{
				Logger.Debug(TAG, "RouteService::Run() -- Cancel preparing new Job-{0}".Format(newJob.JobNo));
				newJob = null;
			}

			if (!Navigation.HasRoute)
			{
				if (!HasNewJob) Start = false;
				return;
			}

			if (execJob == null)
			{
				if (newJob == null) Start = false;
				return;
			}

			if (execJob.State == JobState.Completed)
				execJob = null;

			Navigation.GetPosition(this);
		}

		private bool start;
		public bool Start
		{
			get { return start; }
			set
			{
				// Turning Start off also forgets the destination, so arrival checks stop until
				// PrepareJob sets a new one.
				if (start == value)
					return;
				start = value;
				if (start)
				{
					worker.Enabled = true;
					Logger.Debug(TAG, JdsService.TimeStamp + "RouteService::Polling start");
				}
				else
				{
					destination = null;
					worker.Enabled = false;
					Logger.Debug(TAG, JdsService.TimeStamp + "RouteService::Polling stop");
				}
			}
		}

		private void OnDeTour()
		{
			Logger.Debug(TAG, JdsService.TimeStamp + "RouteService::OnDeTour()");
			Navigation.GetPosition(this);
		}

		private void OnCancelRoute()
		{
			Logger.Debug(TAG, JdsService.TimeStamp + "RouteService::OnCancelRoute()");
			if (execJob != null)
			{
				execJob.Cancel();
				execJob = null;
			}
		}

		private void OnCreateRoute()
		{
			Logger.Debug(TAG, JdsService.TimeStamp + "RouteService::OnCreateRoute()");
			// Promotes the pending job, which waits in PreStart until SetPosition next runs.
			if (newJob != null)
			{
				execJob = newJob;
				newJob = null;
				execJob.State = JobState.PreStart;
			}
		}
	}


	public class TimeToGoMessage : ReadReceiptMessage
	{
		private int state;
		private int timeToGo;

		public TimeToGoMessage(int refNumber, int state, int ttg)
		{
			this.refNumber = refNumber;
			this.state = state;
			this.timeToGo = ttg;
		}

		/// <summary>
		/// Layout is refNumber, date and time, then '1,lat,lon,' with five decimals or '0,,,' when
		/// the position is invalid, then the state, and the time to go only for states 1 and 2.
		/// Example: ref 7, a valid position, state 1 and ttg 300 give
		/// '7,&lt;date&gt;,&lt;time&gt;,1,&lt;lat&gt;,&lt;lon&gt;,1,300'.
		/// </summary>
		public override string ToString()
		{
			var sb = new System.Text.StringBuilder();
			sb.AppendFormat("{0},{1},{2},", refNumber, DateText, TimeText);
			if (Valid)
				sb.AppendFormat("1,{0},{1},", Latitude.ToString("F5"), Longitude.ToString("F5"));
			else
				sb.Append("0,,,");
			sb.AppendFormat("{0},", state);
			if (state == 1 || state == 2)
				sb.AppendFormat("{0}", timeToGo);
			return sb.ToString();
		}
	}

	public class TimeToGoSettingMessage
	{
		private const int NumOfFields = 8;
		private const string KeyEtaEnabled = "EtaEnabled";
		private const string KeyEtaTolerance = "EtaTolerance";
		private const string KeyEtaArrivalThreshold = "EtaArrivalThreshold";
		private readonly IniSector settings;

		internal Action<bool> EnableChanged;
		private bool enabled;
		private int etaTolerance = 15; // in minutes
		private int arrivalThreshold = 30; // in meters

		/// <summary>
		/// Loads the ETA settings with defaults of disabled, 15 and 30, and registers Parse for
		/// SM.40.
		/// </summary>
		public TimeToGoSettingMessage(IniSector settings)
		{
			this.settings = settings;
			enabled = settings.GetBool(KeyEtaEnabled, false);
			etaTolerance = settings.GetInt(KeyEtaTolerance, 15);
			arrivalThreshold = settings.GetInt(KeyEtaArrivalThreshold, 30);
			SmdpDispatcher.This.Add("SM.40", Parse);
		}

		public bool Enabled
		{
			get { return enabled; }
			// Writes through to the settings section and notifies EnableChanged only when the
			// value changes.
			set
			{
				if (enabled == value)
					return;
				enabled = value;
				settings.SetBool(KeyEtaEnabled, enabled);

				if (EnableChanged != null)
				{
					EnableChanged(value);
				}
			}
		}

		public int EtaTolerance
		{
			get { return etaTolerance; }
			set
			{
				if (etaTolerance == value)
					return;
				etaTolerance = value;
				settings.SetInt(KeyEtaTolerance, value);
			}
		}

		public int ArrivalThreshold
		{
			get { return arrivalThreshold; }
			set
			{
				if (arrivalThreshold == value)
					return;
				arrivalThreshold = value;
				settings.SetInt(KeyEtaArrivalThreshold, value);
			}
		}

		//SM.40,Boolean,ETA_Tolerance,ETA_Arrival_Threshold
		//Default Setting:0,15,30
		//SM.40,0 >> Disable
		//SM.40,1,15,30 >> Enable	
		private void Parse(string msgId, SmdpMessage smdp)
		{
			string[] idstr = msgId.Split('.');
			int id = int.Parse(idstr[idstr.Length - 1]);
			// Exactly eight fields are required. Field 5 is the switch, and fields 6 and 7 hold
			// the tolerance and threshold; they are read only when enabling, so disabling keeps
			// the old values. If field 6 or 7 fails to parse, Enabled has already been applied.
			if (smdp.Count != NumOfFields)
			{
				smdp.Reason = SmdpMessage.AckReason.InvalField;
				return;
			}

			try
			{
				Enabled = smdp.GetBool(5);
				if (Enabled)
				{
					EtaTolerance = smdp.GetInt(6);
					ArrivalThreshold = smdp.GetInt(7);
				}
			}
			catch (FormatException)
			{
				smdp.Reason = SmdpMessage.AckReason.InvalField;
			}
		}

		public override string ToString()
		{
			if (Enabled)
				return "40,1,{0},{1}".Format(EtaTolerance, ArrivalThreshold);
			return "40,0";
		}
	}
}
