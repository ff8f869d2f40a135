using System;
using Android.App;
using Cyritro.NavApi;
using Cyritro.Service;
using Cyritro.Service.NavAPI;
using Com.Cyradex.Sdk.Remoteapi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Evteza.Diagnostics;
using Cyritro.Presentation;
using Com.Cyradex.Sdk.Remoteapi.Model;
using Cyritro.Views;
using Cyritro.Locations;
using Evteza;

namespace Cyritro.Cyradex
{
    /// <summary>
    /// Navigation backed by the Cyradex remote API. The API is created here, but Connect is only
    /// called from Initialize once a license is present.
    /// </summary>
    public class CyradexNavigation : Navigation
    {
        private const string CyradexAppId = "com.cyradex.fleet";
        private const string CyradexServiceId = "com.cyradex.fleet.CyradexService";
        private readonly CyradexCallback cyradexCallback;
        private bool connected;
        private object navigationWarn;
        private CyradexBroadcastListener broadcastListener;
        private IGpsProvider gpsProvider;
        private int debugCounter = 0;

        public CyradexNavigation()
        {
            var context = Application.Context;
            navigationWarn = new ThirdPartyNavigationIndicator();
            cyradexCallback = new CyradexCallback(this, context);

            CyradexApi = Api.Init(context, CyradexAppId, CyradexServiceId, cyradexCallback);
            License = new CyradexLicense(this);
            // Screen on/off changes switch Cyradex GPS on and off (see ScreenStateChanged).
            var screenState = StateService.This.Find<BoolState>("pwn.screen.state");
            screenState.StateChanged += ScreenStateChanged;

            broadcastListener = new CyradexBroadcastListener(this);
        }

        /// <summary>
        /// The carrier license.
        /// </summary>
        public CyradexLicense License { get; private set; }

        public bool Connected
        {
            get
            {
                return connected;
            }

            set
            {
                // OnAvailabled fires only on a real change, so setting the same value twice raises
                // nothing.
                if (connected == value)
                    return;

                connected = value;

                Logger.Debug(this, $"Cyradex api service is {(connected ? "Connected" : "Disconnected")}");
                this.OnAvailabled(connected);
            }
        }

        public override void Initialize(object args)
        {
            // Validate Cyradex license first, then connect.
            License.ValidCyradexLicense();
            // Without a license Connect is never called, so the service stays unconnected.
            if (License.HasLicense)
                CyradexApi.Connect();
        }


        public override void ShutDown()
        {
            try
            {
                // The callback is unregistered only while connected. The catch lets Disconnect
                // still run when unregistering throws RemoteException.
                if (Connected)
                    CyradexApi.UnregisterCallback();
            }
            catch (Android.OS.RemoteException)
            {
                //RemoteException thrown here in following scenario.
                //
                //1. At release on Android API 7.1, 9.0
                //2. CyritroEngine: Received call to OnReleaseComplete - NO CYRADEX API INSTANCE AVAILABLE!
                //3. After finish Cyritro app, it restart automatically.

            }

            CyradexApi.Disconnect();
        }

        public static string PackageName
        {
            get
            {
                return CyradexAppId;
            }
        }

        public Api CyradexApi { get; private set; }

        public override bool ShowMap(IRouteTo routeTo, bool go)
        {
            try
            {
                CyradexApi.Show(false);
                //Cyradex's Latitude, Longitude value is multiple of 1E5.
                var lat = (int)(100000.0 * routeTo.Latitude);
                var lon = (int)(100000.0 * routeTo.Longitude);

                // WayPoint takes longitude before latitude.
                var destination = new WayPoint(string.Empty, lon, lat);
                const int errorIfInvalidPosition = 0;
                if (go)
                {
                    const int index = 0;
                    const bool startLocationSimulation = false;


                    ApiNavigation.StartNavigation(destination, index, startLocationSimulation, errorIfInvalidPosition);
                }
                else
                {
                    const int angle = 100;
                    ApiMaps.ShowCoordinatesOnMap(destination.Location, angle, errorIfInvalidPosition);
                }
                return true;
            }
            catch (Exception)
            {
                // Any failure, including a service that is not connected, is reported as false
                // instead of thrown.
                return false;
            }
        }
        
        //Only hit map screen.
        //If want terms and condition, permission, check license.
        public override void ShowPage(ScreenCode code)
        {
            switch(code)
            {
                // Only the map screen is handled; every other code is ignored.
                case ScreenCode.Map:
                    try
                    {
                        CyradexApi.Show(false);
                    }
                    catch(Exception ex)
                    {
                        Logger.Warn(this, ex.Message);
                    }

                    // Set even when Show threw, because the failure above is only logged.
                    IsMapActive = true;

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Check if a route has been selected.
        /// </summary>
        public override bool HasRoute
        {
            get
            {
                bool hasRoute = false;

                try
                {
                    string routeStatus = ApiNavigation.GetRouteStatus(1000);
                    var json = (JObject)JsonConvert.DeserializeObject(routeStatus);
                    var remainingTimeToken = json["timeRemaining"];
                    var distancePassedToken = json["distancePassed"];
                    var distanceRemainingToken = json["distanceRemaining"];

                    int timeRemaining = Int32.Parse(remainingTimeToken.ToString()); //time left until arrival in seconds
                    int timePassed = Int32.Parse(distancePassedToken.ToString()); //passed distance from the previous way point in meters [m]
                    int timeRemained = Int32.Parse(distanceRemainingToken.ToString()); //remaining distance to the next way point in meters [m]

                    // timePassed and timeRemained hold the distance tokens. A route counts only
                    // with time left and some distance passed or remaining, so timeRemaining 0
                    // gives false whatever the distances are.
                    hasRoute = timeRemaining > 0 && (timePassed > 0 || timeRemained > 0);
                }
                catch (Exception)
                {
                    // Cyradex internal error, no need to show log message.
                }
                // A missing field, bad JSON or a service error all leave the result false.
                return hasRoute;
            }

            // Ignored; the value always comes from Cyradex.
            set
            { }
        }

        public override int TimeToGo
        {
            get
            {
                // -1 is returned when the status cannot be read or parsed.
                int timeRemaining = -1;

                try
                {
                    string status = ApiNavigation.GetRouteStatus(500);
                    var json = (JObject)JsonConvert.DeserializeObject(status);
                    var token = json["timeRemaining"];

                    int remainingTime = Int32.Parse(token.ToString());
                    timeRemaining = remainingTime;
                }
                catch (Exception)
                {
                    // Cyradex internal error, no need to show log message.
                }

                return timeRemaining;
            }

            set
            { }
        }

        /// <summary>
        /// Check if the vehicle is moving.
        /// </summary>
        public override bool IsMoving
        {
            get
            {
                bool moving = false;

                try
                {
                    Com.Cyradex.Sdk.Remoteapi.Model.GpsPosition status = ApiNavigation.GetActualGpsPosition(false, 500);
                    double speed = status.Speed;

                    // Exactly zero speed, or a failed query, counts as not moving.
                    moving = speed > 0;
                }
                catch (Exception)
                {
                    // Cyradex internal error, no need to show log message.
                }

                return moving;
            }

            set
            { }
        }

        private IGpsProvider GpsProvider
        {
            get
            {
                // Resolved lazily. While no provider is registered this stays null and is looked
                // up again on the next access.
                if (gpsProvider == null)
                    gpsProvider = ServiceContainer.GetService<IGpsProvider>();

                return gpsProvider;
            }
        }

        public override void GetPosition(IGpsPosition gpsPos)
        {
            // With no provider, gpsPos is left unchanged.
            if (GpsProvider != null)
                gpsPos.SetPosition(GpsProvider.LastValidLatitude, GpsProvider.LastValidLongitude);
        }

        /// <summary>
        /// Notify before and after lock screen to Cyradex navigation.
        /// </summary>
        /// <param name="isScreenOff">If true, Screen is off.</param>
        private void ScreenStateChanged(bool isScreenOff)
        {
            // Screen off switches Cyradex GPS off and screen on switches it back on. Failures are
            // only logged.
            if (isScreenOff)
            {
                try
                {
                    //we know when the screen is switched off just before the screen is switched off
                    ApiGps.GpsSwitchOn(false, 0);
                }
                catch (Exception ex)
                {
                    Logger.Warn(this, ex.Message);
                }
            }
            else
            {
                try
                {
                    //we know when the screen is switched on just before the screen is switched on
                    ApiGps.GpsSwitchOn(true, 0);
                }
                catch (Exception ex)
                {
                    Logger.Warn(this, ex.Message);
                }
            }
        }

        /// <summary>
        /// Show Nav license error popup.
        /// </summary>
        private void ShowErrorDialog()
        {
            Android.Content.Context context = Application.Context;
            string scrReason = context.GetString(Resource.String.nav_comfirm);
            var lines = new System.Collections.Generic.List<string>();
            lines.Add(scrReason);

            string title = context.GetString(Resource.String.nav_license);
            // The dialog hides itself after 30 seconds.
            CommonDialog cd = new CommonDialog(title, lines) {AutoHideSeconds = 30};
            cd.AddContent(context.GetString(Resource.String.nav_license_email), false);
            cd.ShowDialog(null);

        }
    }
}
