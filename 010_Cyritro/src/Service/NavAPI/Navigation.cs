/*
 * Base implementation of INavigation that gives working defaults for every member: version and
 * serial queries return zero-filled strings, time queries return -1, destination requests report
 * Unsupport, and most actions do nothing. The On* methods forward their arguments to the matching
 * assignable callback only when one is set, so a caller with no handler sees no effect. The road
 * speed limit is not held in a field value but read and written through a shared IntState looked
 * up from StateService at construction. Virtual members let a subclass supply real device
 * behaviour while keeping these fallbacks.
 */
using System;


using Evteza;

namespace Cyritro.Service.NavAPI
{
	public class Navigation : INavigation, IDisposable
	{
		/// <summary>
		/// Sentinel offset that the default GetTimeZoneOffset pushes through TimeZoneChanged when
		/// no real offset is available.
		/// </summary>
		public const int UnknownTimeZone = -24;
		/// <summary>
		/// Cleared by ShowPage; nothing in this class sets it to true, so subclasses own that
		/// transition.
		/// </summary>
		bool isFromRouteMsg;
		bool nightMode;
		/// <summary>
		/// Defaults to true until a caller assigns IsThirdParty.
		/// </summary>
		private bool isThirdParty = true;
		private IntState roadSpeedLimit;
		bool enabledSpeedNotification;
		bool enabledRouteChangedNotification;
		bool hasRoute;
		const int MessageReaderId = 204;

		public Navigation()
		{
			IsMapActive = false;
			// RoadSpeedLimit reads and writes this shared state entry, so other users of
			// "road.speed.limit" see the same value.
			this.roadSpeedLimit = StateService.This.Find<IntState>("road.speed.limit");
			// Each new instance resets the shared entry to 0 before any speed limit is reported.
			this.roadSpeedLimit.SetValue(0, false);
		}
		
		#region INavigation Members

		public bool IsThirdParty
		{
			get
			{
				return this.isThirdParty;
			}
			set
			{
				this.isThirdParty = value;
			}
		}
		public void OnGpsPositionUpdated(double lat, double lon, string gpsTime)
		{

		}
		public Action<double, double> RouteDestinationUpdated { get; set; }
		public Action<RouteChangeState> RouteChanged { get; set; }
		/// <summary>
		/// The callbacks are plain delegate properties, so assigning one replaces the previous
		/// handler; nothing is raised when the property is null.
		/// </summary>
		public virtual void OnRouteChanged(RouteChangeState state)
		{
			if (this.RouteChanged != null)
			{
				this.RouteChanged(state);
			}
		}
		public Action<int> TimeZoneChanged { get; set; }
		public void OnTimeZoneChanged(int timeZone)
		{
			if (this.TimeZoneChanged != null)
			{
				this.TimeZoneChanged(timeZone);
			}
		}
		public void OnRouteDestinationUpdated(double lat, double lon)
		{
			if (this.RouteDestinationUpdated != null)
			{
				this.RouteDestinationUpdated(lat, lon);
			}
		}
		public Action<double, double> NextViaPointUpdated { get; set; }
		public void OnNextViaPointUpdated(double lat, double lon)
		{
			if (this.NextViaPointUpdated != null)
			{
				this.NextViaPointUpdated(lat, lon);
			}
		}
		public virtual void Initialize(object args)
		{

		}

		public virtual void ShutDown()
		{

		}
		public virtual void ShowPage(ScreenCode code)
		{
			// Opening any page marks the navigation as no longer driven by a route message.
			this.isFromRouteMsg = false;
		}
		public bool IsFromRouteMsg
		{
			get
			{
				return this.isFromRouteMsg;
			}
		}
		public virtual bool ShowMap(IRouteTo routeTo, bool go)
		{
			return true;
		}
		public virtual string GetVersion()
		{
			return string.Format("0.0.0.0");
		}
		public virtual string GetMapVersion()
		{
			return string.Format("0.0");
		}
		public virtual string GetOsVersion()
		{
			return string.Format("0.0.0.0");
		}
		public virtual string GetSerialNumber()
		{
			return string.Format("0000");
		}
		public virtual void SetTimeFormat(int i)
		{
			
		}
		public virtual int SetLanguage(uint languageID, int gender)
		{
			return 0;
		}
		public virtual int SetGender(uint languageID, int gender)
		{
			return 0;
		}
		public virtual void RestoreDefaults()
		{

		}
		/// <summary>
		/// Writes 0,0 into the caller's object; a null argument is ignored.
		/// </summary>
		public virtual void GetPosition(IGpsPosition gpsPos)
		{
			if (gpsPos != null)
			{
				gpsPos.SetPosition(0, 0);
			}
		}
		/// <summary>
		/// Subclasses that can query the destination override this; the base reports the request as
		/// unsupported.
		/// </summary>
		public virtual GpsResponseMode RequestDestination()
		{
			return GpsResponseMode.Unsupport;
		}

		public virtual GpsResponseMode RequestNextViaPoint()
		{
			return GpsResponseMode.Unsupport;
		}

		public Action<IRouteTo, bool> PrepareJob { get; set; }

		public virtual void OnPrepareJob(IRouteTo route, bool go)
		{
			if (this.PrepareJob != null)
			{
				this.PrepareJob(route, go);
			}
		}

		public virtual bool NightMode
		{
			get
			{
				return nightMode;
			}
			set
			{
				this.nightMode = value;
			}
		}
		
		public Action<int> RoadSpeedLimitChanged { get; set; }

		public int RoadSpeedLimit
		{
			get
			{
				return this.roadSpeedLimit.Value;
			}
			set
			{
				// Only a real change writes the state and fires RoadSpeedLimitChanged, so setting
				// 50 twice notifies once; the callback gets the value read back from the state.
				if (this.roadSpeedLimit.Value != value)
				{
					this.roadSpeedLimit.Value = value;
					if (this.RoadSpeedLimitChanged != null)
					{
						this.RoadSpeedLimitChanged(this.roadSpeedLimit.Value);
					}
				}
			}
		}

		/// <summary>
		/// Unlike the Action properties, this is a true event, so several handlers can subscribe
		/// with +=.
		/// </summary>
		public event Action<bool> Availabled;

		public void OnAvailabled(bool state)
		{
			if (this.Availabled != null)
			{
				this.Availabled(state);
			}
		}

		public Action<bool> EnabledRoadSpeedChanged { get; set; }

		public virtual bool EnabledSpeedNotification
		{
			get
			{
				return this.enabledSpeedNotification;
			}
			set
			{
				// On change, the SetSpeedNotification hook runs before EnabledRoadSpeedChanged, so
				// a subclass applies the setting before listeners hear about it.
				if (this.enabledSpeedNotification != value)
				{
					this.enabledSpeedNotification = value;
					this.SetSpeedNotification(value);
					if (this.EnabledRoadSpeedChanged != null)
					{
						this.EnabledRoadSpeedChanged(value);
					}
				}
			}
		}

		public bool EnabledRouteChangedNotification
		{
			get
			{
				return this.enabledRouteChangedNotification;
			}
			set
			{
				if (this.enabledRouteChangedNotification != value)
				{
					this.enabledRouteChangedNotification = value;
					// Only the hook is called here; there is no callback for this setting.
					this.SetRouteChangedNotification(value);
				}
			}
		}

		public virtual void SetSpeedNotification(bool enable)
		{
		}

		public virtual void SetRouteChangedNotification(bool enable)
		{
		}

		public virtual bool IsMoving
		{
			get;
			set;
		}
		
		/// <summary>
		/// -1 means no time is known; overrides supply real values.
		/// </summary>
		public virtual int TimeToNextViaPoint
		{
			get
			{
				return -1;
			}
		}

		public virtual int TimeToFinalDestination
		{
			get
			{
				return -1;
			}
		}

		public virtual int TimeToGo
		{
			get;
			set;
		}

		public virtual void GetTTG()
		{

		}

		public virtual void GetAllTTG()
		{
			
		}
	
		public virtual void GetWholeTTG()
		{
			
		}

		public virtual void GetTimeZoneOffset()
		{
			// The offset is reported through the callback, synchronously, rather than returned.
			this.OnTimeZoneChanged(Navigation.UnknownTimeZone);
		}

		public virtual void ShowPhoneMenuView()
		{

		}

		public Action<int, bool> TTGTimeUpdate { get; set; }

		public void OnTTGTimeUpdate(int ttg, bool whole)
		{
			if (this.TTGTimeUpdate != null)
			{
				this.TTGTimeUpdate(ttg, whole);
			}
		}
		public Action<int, int> AllTTGTimeUpdate { get; set; }
		public void OnAllTTGTimeUpdate(int ttg, int wttg)
		{
			if (this.AllTTGTimeUpdate != null)
			{
				this.AllTTGTimeUpdate(ttg, wttg);
			}
		}

		public virtual bool HasRoute
		{
			get
			{
				return this.hasRoute;
			}
			set
			{
				// The change check has no side effect beyond storing the flag.
				if (this.hasRoute != value)
				{
					this.hasRoute = value;
				}
			}
		}

		public virtual void Dispose()
		{

		}

		public virtual void TurnBacklight(bool on)
		{

		}

		public virtual void SetBrightness(int level)
		{

		}

		#endregion

		public bool IsMapActive
		{
			get;
			set;
		}

	}
}
