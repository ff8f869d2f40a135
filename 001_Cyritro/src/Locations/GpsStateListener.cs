/*
 * Turns Android GPS and network location callbacks into Place updates. Each accepted Location is
 * cached and updates the shared GpsState (fix, satellites, averaged accuracy). It then becomes a
 * numbered PlaceImpl in LastPlace and goes to the IPlaceListener, the optional latitude/longitude
 * callback and an intent broadcast. The constructor seeds LastPlace from the last known location
 * and registers the instance as ILastPlace and IPlaceService. StartLocationService then subscribes
 * it to GPS status and both providers, and StopLocationService removes it. The location callbacks
 * and the GPS status callback share currentLocation, count and locationTime.
 */
using System;
using System.Collections.Generic;
using Android.Locations;
using Android.App;
using Cyritro.Service.Messaging;
using Evteza;
using Evteza.Diagnostics;
using Android.Content;
using Android.OS;
using Android.Content.PM;

namespace Cyritro.Locations
{
    public class GpsStateListener : Java.Lang.Object, GpsStatus.IListener, ILocationListener, ILastPlace, IPlaceService
	{
        private const String	TAG						= "GpsStateListener";
		private const string	LocationUpdatesAction	= "com.qmnav.client.ACTION_LOCATION_UPDATES";
		/// <summary>
		/// OnGpsStatusChanged keeps GpsFix true only while the last accepted location is younger
		/// than this.
		/// </summary>
		private const long		DurationToFixLost 		= 10000; // in milliSeconds
		/// <summary>
		/// GPS updates are requested as often as the provider delivers them, and network updates at
		/// most every 5000 ms and only after a 1 m move.
		/// </summary>
		private const long		MinUpdateTime			= 0;
		private const long		MinUpdateTime2			= 5000;
		private const float		MinUpdateDistance		= 0;
		private const float		MinUpdateDistance2		= 1;
		private bool			listening;
		private bool			listenerStarted;
		private Location		currentLocation;
		private readonly Application		application;
		private readonly GpsState			gpsState;
        private IPlaceListener				placeListener;
		private readonly LocationManager	locationManager;
		/// <summary>
		/// Sequence number of accepted fixes since StartLocationService, stamped into each
		/// PlaceImpl and each broadcast.
		/// </summary>
		public int							count;
        public IPlaceListener PlaceListener
		{
			get
			{
                if (placeListener == null)
                    placeListener = ServiceContainer.GetService<IPlaceListener>();
				return placeListener;
			}
		}

		public Place LastPlace { get; private set; }

		long locationTime = 0;
		/// <summary>
		/// Accuracies of at most the last 10 accepted locations, averaged into GpsState.Accuracy.
		/// </summary>
		private List<float> rollingAverageData = new List<float>();
        readonly Action<float, float> updateAction;
		
        public GpsStateListener(LocationManager locationManager, Action<float, float> updateAction)
		{
			count = 0;
            this.updateAction = updateAction;
            application = ServiceContainer.GetService<Application>();
            if (locationManager == null)
                this.locationManager = (LocationManager)application.GetSystemService(Context.LocationService);
            else 
                this.locationManager = locationManager;
			gpsState 		= GpsState.This;
			// Seeding from the last known location makes LastPlace available before any new fix
			// arrives, with count 0. The call also broadcasts the location when one exists.
			currentLocation	= RequestLastKnownLocation();
			if (currentLocation != null)
            {
				LastPlace 		= new PlaceImpl(currentLocation, count);
                UpdateFloatLocation(LastPlace);
            }
            // Registering here lets consumers resolve ILastPlace and IPlaceService before updates
            // start.
            ServiceContainer.AddService<ILastPlace>(this);
            ServiceContainer.AddService<IPlaceService>(this);
		}

        private void UpdateFloatLocation(Place place)
        {
            if (updateAction != null)
                updateAction((float)place.Latitude, (float)place.Longitude);
        }

		public void StartLocationService () {
			// Enough if just registered once . Notice that below GpsStateListener is registering
			// directly both as GpsStatus.Listener and LocationListener.
			if (listenerStarted) return;
			count = 0;
			locationManager.AddGpsStatusListener (this);
			string gps = LocationManager.GpsProvider;
			// Each provider is requested only if it is enabled at start time. OnProviderEnabled
			// does nothing, so a provider enabled later needs a stop and a restart.
			if (locationManager.IsProviderEnabled (gps)) {
				locationManager.RequestLocationUpdates (gps, MinUpdateTime, MinUpdateDistance, this); // must be main thread
                Logger.Debug (TAG, "GpsListener started");
			} else {
                Logger.Info(TAG, gps + " is not available. Does the device have location services enabled?");
			}
			string nw = LocationManager.NetworkProvider;
			if ( locationManager.IsProviderEnabled( nw ) ) {
				locationManager.RequestLocationUpdates (nw, MinUpdateTime2, MinUpdateDistance2, this); // must be main thread
			} else {
                Logger.Info(TAG, nw + " is not available. Does the device have location services enabled?");
			}
			listenerStarted = true;
		}

		public void StopLocationService () {
			if (!listenerStarted) return;
			locationManager.RemoveGpsStatusListener (this);
			locationManager.RemoveUpdates (this);
            Logger.Debug(TAG, "GpsListener stopped");
			listenerStarted = false;
		}

		public void UpdatePlace()
		{
			// Forces a fresh read instead of the cached fix. When neither provider has a last
			// known location, currentLocation becomes null and nothing is notified.
			RequestLastKnownLocation(true);
		    if (currentLocation != null && PlaceListener != null)
            {
                // Unlike UpdateGpsStatus, this does not increment count, so the pushed place
                // repeats the current sequence number.
                PlaceListener.OnPlaceChanged(LastPlace = new PlaceImpl(currentLocation, count));
                UpdateFloatLocation(LastPlace);
            }
		}

		public Location RequestLastKnownLocation(bool renew = false)
		{
            if (currentLocation != null && !renew) return currentLocation;
            // GPS is preferred; the network provider is consulted only when GPS has no last known
            // location.
            Location location = locationManager.GetLastKnownLocation(LocationManager.GpsProvider);
            int locationProvider;
            if (location != null)
            {
                locationProvider = 1;
            }
            else
            {
                location = locationManager.GetLastKnownLocation(LocationManager.NetworkProvider);
            }
            if (location != null) {
                locationProvider = 3;
                BroadcastLocationUpdate(location, locationProvider, LocationUpdatesAction);
            }
            // The result is cached even when null, so a failed renewal clears the previous
            // location.
            return currentLocation = location;
		}
			
		public bool IsListening{
			get {
				return listening;
			}
		}

        public void BroadcastLocationUpdate(Location location, int locationProvider, string action)
        {
            Intent intent = new Intent(action);
            Bundle bundle = new Bundle();
            bundle.PutInt("location_provider", locationProvider);
            bundle.PutInt("count", count);
            bundle.PutParcelable("location", location);
            intent.PutExtras(bundle);
            application.SendBroadcast(intent);
        }

        void UpdateGpsStatus()
        {
            // Pre-increment, so the first fix after StartLocationService carries count 1.
            LastPlace = new PlaceImpl(currentLocation, ++count);
            UpdateFloatLocation(LastPlace);
            if (PlaceListener != null)
            {
                PlaceListener.OnPlaceChanged(LastPlace);
            }
            // Live fixes are broadcast with provider code 0.
            BroadcastLocationUpdate(currentLocation, 0, LocationUpdatesAction);
        }

		public void OnGpsStatusChanged (GpsEvent changeType) {
			if (locationManager == null) return;
			switch (changeType) {
			case GpsEvent.FirstFix:
				gpsState.GpsEnabled = true;
				gpsState.GpsFix = true;
				break;
			case GpsEvent.SatelliteStatus:
				gpsState.GpsEnabled = true;
				// Example: the last fix came at elapsed 20000 ms. A status at 29000 ms gives 9000
				// < 10000, so the fix is kept; at 31000 ms it is lost.
				gpsState.GpsFix = SystemClock.ElapsedRealtime() - locationTime < DurationToFixLost;
				break;
			case GpsEvent.Started:
				gpsState.GpsEnabled = true;
				gpsState.GpsFix = false;
				break;
			case GpsEvent.Stopped:
				gpsState.GpsEnabled = false;
				gpsState.GpsFix = false;
				break;
			default:
                    Logger.Warn (TAG, "unknown GpsStatus event type. " + changeType);
				break;
			}
		}

		public void OnLocationChanged (Location location) {
			// Locations without an accuracy are dropped entirely, so they neither update state nor
			// count as a fix.
			if (location == null || !location.HasAccuracy) return;
			listening = true;
			currentLocation = location;
			locationTime = SystemClock.ElapsedRealtime();
			UpdateRollingAverage(location.Accuracy);
			gpsState.SatellitesUsed = currentLocation.Extras != null ? currentLocation.Extras.GetInt("satellites", 0) : 0;
            // Must come after the caching and GpsState updates above, because the PlaceImpl built
            // there reads currentLocation and GpsState.
            UpdateGpsStatus();
		}
		
		public void OnStatusChanged (string provider, Availability status, Bundle extras) {
			if (status == Availability.TemporarilyUnavailable)
            {
                listening = false;
			}
			if (extras != null) {
				int usedInFix = extras.GetInt ("satellites");
			}
		}

		public void OnProviderEnabled (string provider) {}

        public void OnProviderDisabled (string provider) {}

		/// <summary>
		/// Moving average over the last 10 accuracies. Values 4 and 6 give 5, and an 11th value
		/// drops the oldest before averaging.
		/// </summary>
		void UpdateRollingAverage(float value)
		{
			rollingAverageData.Add(value);
			if (rollingAverageData.Count > 10)
			{
				rollingAverageData.RemoveAt(0);
			}

			float average = 0;
			rollingAverageData.ForEach(n => { average += n; });
			average /= rollingAverageData.Count;
		    gpsState.Accuracy = average;
		}

	    public bool Enabled
	    {
	        get { return locationManager.IsProviderEnabled(LocationManager.GpsProvider); }
	    }
	}
}
