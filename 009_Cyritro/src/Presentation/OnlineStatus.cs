/*
 * Builds localized status texts: the connection state with a retry count, GPS quality, and on
 * mobile devices the distance of the current or last trip. The constructor looks up shared states
 * and subscribes to their changes. Ignition on records the starting odometer reading. Ignition off
 * stores the trip distance in the main config sector, so the last trip is still known after a
 * restart. Dispose removes the same handlers.
 */
using System;
using Cyritro.Locations;
using Cyritro.Qube;
using Evteza;
using Evteza.Diagnostics;
using Cyritro.Language;

namespace Cyritro.Presentation
{
  public class OnlineStatus : IDisposable
  {
    readonly ILangStorage lang;
    string retryStatus;
    IntState totalRetries;

    readonly GpsState gpsState;
    readonly BoolState connectivityState;
    readonly QubeDevice qubeDevice;
		readonly DeviceInfo device;

    const string LastTripDist="LastTripDist";

    public string RetryStatus { get { return retryStatus; } }

    public BoolState IgnitionState { get; private set;}
    
    public OnlineStatus()
    {
      lang = ServiceContainer.GetService<ILangStorage>();
      totalRetries = StateService.This.Find<IntState>("total.retry.count");

			device = ServiceContainer.GetService<DeviceInfo>();

			// Only mobile devices have ignition and the Qube device. On other devices both stay
			// null, and TripState checks IsMobile before it touches them.
			if (device.IsMobile)
			{
				IgnitionState = StateService.This.Find<BoolState>("ignition");
				IgnitionState.StateChanged += OnIgnition;

				qubeDevice = ServiceContainer.GetService<QubeDevice>();
				// If ignition is already on at construction, no rising edge will arrive, so the
				// trip is taken to start at the current reading.
				if (IgnitionState.Value)
					tripBeginOdometer = qubeDevice.EventService.EventOdometer;

        tripEndDistance = RuntimeEnvironment.This.Config.MainSector.GetInt(LastTripDist);
			}
			else
				qubeDevice = null;

      gpsState = GpsState.This;
			connectivityState = StateService.This.Find<BoolState>(device.IsMobile ? 
                                             "net.connectivity" : "qube.connectivity");

      connectivityState.StateChanged += UpdateRetryStatus;
      totalRetries.StateChanged += UpdateRetryStatus;
    }

    int tripBeginOdometer, tripEndDistance;
    private void OnIgnition(bool state)
    {
      if(state)
      {
        tripBeginOdometer = qubeDevice.EventService.EventOdometer;
				return;
      }
      // On ignition off the distance since ignition on is kept and saved. For example, a begin
      // reading of 1200 and a current reading of 1325 give 125.
      tripEndDistance = qubeDevice.EventService.EventOdometer - tripBeginOdometer;
			RuntimeEnvironment.This.Config.MainSector.SetInt(LastTripDist, tripEndDistance);
    }

    public int TripDistance
    {
      get
      {
        if(IgnitionState.Value)
          return qubeDevice.EventService.EventOdometer - tripBeginOdometer;
        return tripEndDistance;
      }
    }

    public string TripState
    {
      get
      {
				if (!device.IsMobile)
					return string.Empty;

        // The distance is divided by 10 to get kilometres. For example, 25 gives 2.5 km, about
        // 1.55 mi, so the dist2 format is used; under one mile the dist1 format is used. Both
        // formats receive miles first, then km.
        float distKm = TripDistance / 10.0f;
				float distMi = distKm * 0.621371f;
				var statetxt = lang.GetText(qubeDevice.IgnitionState ? "statdb_trip" : "statdb_lasttrip");
				if (distMi < 1.0)
				{
					statetxt += String.Format(lang.GetText("statdb_dist1"), distMi, distKm);
				}
				else
				{
					statetxt += String.Format(lang.GetText("statdb_dist2"), distMi, distKm);
				}
				return statetxt;
      }
    }

    protected virtual bool GetGPSEnabled()
    {
      return gpsState.GpsEnabled;
    }

    public string GpsQuality
    {
      get
      {
        if (!GetGPSEnabled())
        {
          return lang.GetText("statdb_gps_disabled");
        }
        if (!gpsState.GpsFix)
        {
          return lang.GetText("statdb_gps_waiting");
        }
        // Accuracy bands are up to 15 for good, up to 30 for fair and up to 100 for poor, so 20 is
        // fair. Anything above 100, a missing last place or a non-mobile device gives very poor.
        if(device.IsMobile && qubeDevice.LastPlace != null)
        {
          float acc = qubeDevice.LastPlace.Accuracy;
          if (acc <= 15.0)
          {
            return lang.GetText("statdb_gps_good");
          }
          if (acc <= 30.0)
          {
            return lang.GetText("statdb_gps_fair");
          }
          if (acc <= 100.0)
          {
            return lang.GetText("statdb_gps_poor");
          }
        }
        return lang.GetText("statdb_gps_vpoor");
      }
    }

    private void UpdateRetryStatus(bool state) { UpdateRetryStatus(); }
    private void UpdateRetryStatus(int state) { UpdateRetryStatus(); }

    /// <summary>
    /// This runs again on every connectivity or retry count change; until one of them fires,
    /// retryStatus is null. For example, offline with 3 retries gives the offline text followed by
    /// ":3".
    /// </summary>
    private void UpdateRetryStatus()
    {
      var totalRetryCnt = totalRetries.Value;
      if (connectivityState.Value)
      {
        retryStatus = lang.GetText("statdb_online");
      }
      else
      {
        retryStatus = lang.GetText("statdb_offline");

      }
      if (totalRetryCnt > 0)
      {
        retryStatus += String.Format(":{0}", totalRetryCnt);
      }
    }


    private bool IsConnected 
		{ 
			get 
			{
				return connectivityState.Value;
			}
		}

    public void Dispose()
    {
			if (device.IsMobile)
				IgnitionState.StateChanged -= OnIgnition;

      connectivityState.StateChanged -= UpdateRetryStatus;
      totalRetries.StateChanged -= UpdateRetryStatus;
    }



  }
}
