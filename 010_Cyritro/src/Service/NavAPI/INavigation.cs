/*
 * Declares the navigation contract: map and page display, setup and shutdown, device and version
 * queries, and hooks for route, GPS, time-to-go, time zone and speed data. Most hooks come as a
 * settable Action property plus an On… method with the same parameter types, such as TTGTimeUpdate
 * and OnTTGTimeUpdate(int, bool). ScreenCode and RouteChangeState type the arguments of ShowPage
 * and of the route-change hooks.
 */
using System;

namespace Cyritro.Service.NavAPI
{
    public interface INavigation
    {
        /// <summary>
        /// Tells whether or not a third-party navigation software is being used
        /// </summary>
        bool IsThirdParty { get; set; }
        /// <summary>
        /// ShowMap takes the same route-and-go pair as PrepareJob and OnPrepareJob.
        /// </summary>
        bool ShowMap(IRouteTo routeTo, bool go);
        void ShowPage(ScreenCode code);

        void Initialize(object args);
        void ShutDown();

        /// <summary>
        /// Availabled is the only event here, so outside code can only add or remove its handlers,
        /// while assigning one of the Action properties replaces whatever callback was stored.
        /// </summary>
        event Action<bool> Availabled;

        bool HasRoute { get; set; }
        bool IsMoving { get; set; }
        int TimeToGo { get;  set; }
        Action<IRouteTo, bool> PrepareJob { get; set; }

        void GetPosition(IGpsPosition gpsPos);
        Action<int, int> AllTTGTimeUpdate { get; set; }
        Action<bool> EnabledRoadSpeedChanged { get; set; }
        bool EnabledRouteChangedNotification { get; set; }
        bool EnabledSpeedNotification { get; set; }
        /// <summary>
        /// GetAllTTG, GetTTG, GetWholeTTG and GetTimeZoneOffset return nothing, so any result has
        /// to reach callers through other members, such as OnAllTTGTimeUpdate(ttg, wttg),
        /// OnTTGTimeUpdate(ttg, whole) or OnTimeZoneChanged.
        /// </summary>
        void GetAllTTG();
        string GetMapVersion();
        string GetOsVersion();
        string GetSerialNumber();
        void GetTimeZoneOffset();
        void GetTTG();
        string GetVersion();
        void GetWholeTTG();
        bool IsFromRouteMsg { get; }
        Action<double, double> NextViaPointUpdated { get; set; }
        bool NightMode { get; set; }
        void OnAllTTGTimeUpdate(int ttg, int wttg);
        void OnGpsPositionUpdated(double lat, double lon, string gpsTime);
        void OnNextViaPointUpdated(double lat, double lon);
        void OnPrepareJob(IRouteTo route, bool go);
        void OnRouteChanged(RouteChangeState state);
        void OnRouteDestinationUpdated(double lat, double lon);
        void OnTimeZoneChanged(int timeZone);
        void OnTTGTimeUpdate(int ttg, bool whole);
        /// <summary>
        /// Returns a GpsResponseMode rather than coordinates; the latitude and longitude pair
        /// appears on OnRouteDestinationUpdated and RouteDestinationUpdated.
        /// </summary>
        GpsResponseMode RequestDestination();
        GpsResponseMode RequestNextViaPoint();
        void RestoreDefaults();
        int RoadSpeedLimit { get; set; }
        Action<int> RoadSpeedLimitChanged { get; set; }
        Action<RouteChangeState> RouteChanged { get; set; }
        Action<double, double> RouteDestinationUpdated { get; set; }
        void SetBrightness(int level);
        int SetGender(uint languageID, int gender);
        int SetLanguage(uint languageID, int gender);
        void SetRouteChangedNotification(bool enable);
        void SetSpeedNotification(bool enable);
        void SetTimeFormat(int i);
        void ShowPhoneMenuView();
        int TimeToFinalDestination { get; }
        int TimeToNextViaPoint { get; }
        Action<int> TimeZoneChanged { get; set; }
        Action<int, bool> TTGTimeUpdate { get; set; }
        void TurnBacklight(bool on);
        bool IsMapActive { get; set; }
    }

    /// <summary>
    /// ThirdParty, Carrier and OnlineMaps are aliases with the values 3, 1 and 2, so parsing either
    /// name of a pair gives the same value, and ToString on such a value may return either name.
    /// </summary>
    public enum NavOwner
    {
        None = 0,
        Dorleren = 1,
        Google = 2,
        Cyradex = 3,
        ThirdParty = Cyradex,
        Carrier = Dorleren,
        OnlineMaps = Google
    }

    public enum ScreenCode
    {
        Map = 0,
        MainScreen = 1,
        Goto = 2,
        Preferences = 3,
        DorlerenSharedInfo = 4
    }

    public enum RouteChangeState
    {
        None = 0,
        Created = 1,
        Cancel = 2,
        Recalculate = 3
    }
}
