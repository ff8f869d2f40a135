/*
 * Holds at most two assigned routes and tracks which one is active. Routes are built by id from
 * the service's DataManager. A duplicate id shows a localized popup instead of being added, and a
 * full list drops its last route to make room. RpmService must be set before any id-based Add or
 * Update, because it supplies the DataManager.
 */
using Cyritro.Language;
using Evteza;
using Evteza.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyritro.Service.RPM
{
    public class RouteStorage : List<Route>
    {
        private const int MaxRoutes = 2;

        private DataManager dataManager;

        private RpmService rpmService;

        public RpmService RpmService
        {
            get { return rpmService; }
            // Setting the service also caches its DataManager, so the service must already have
            // one.
            set { this.rpmService = value; this.dataManager = rpmService.DataManager; }
        }

        protected RouteStorage()
        {
        }

        public void Update(long newRouteId)
        {
            var route = this.Where(r => r.Id == newRouteId).FirstOrDefault();
            // An id not in the list is ignored.
            if (route != null) route.Update(newRouteId, dataManager);
        }

        public bool Add(long routeId)
        {
            // Any exception while building or adding the route is logged and reported as false.
            try
            {
                Route route = new Route(dataManager[routeId]);
                Add(route);
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
                return false;
            }
            return true;
        }

        public new void Add(Route route)
        {
            try
            {
                if (this.Where(r => r.Id == route.Id).Count() == 0)
                {
                    if (base.Count >= MaxRoutes)
                    {
                        // Example: with two routes held, adding a third removes the second. If
                        // that was the active route, ActiveRoute falls back to the first entry on
                        // its next read.
                        if (base[base.Count - 1].Equals(this.activeRoute))
                            activeRoute = null;
                        base.RemoveAt(base.Count - 1);
                    }
                    base.Add(route);
                }
                else
                {
                    var cannotBeAssigned = ServiceContainer.GetService<Cyritro.Language.ILangStorage>().GetText("rpm_route_cannot_be_assigned_twice");
                    cannotBeAssigned = string.Format(cannotBeAssigned, route.NameShort);
                    rpmService.PopupService.Popup<string>("rpm.notification", cannotBeAssigned);
                }
            }
            catch (Exception)
            {

            }
        }

        Route activeRoute;

        public Route ActiveRoute
        {
            get
            {
                // Lazily falls back to the first route when none is set; an empty list returns
                // null.
                if (activeRoute == null && base.Count > 0)
                {
                    activeRoute = base[0];
                }
                return activeRoute;
            }
            set
            {
                this.activeRoute = value;
            }
        }

        public void RemoveRoute(Route route)
        {
            if (route == null) return;
            base.Remove(route);
            if (route.Equals(this.activeRoute))
            {
                activeRoute = null;
            }
        }

        public void AbandonAll()
        {
            // The loop ends only when each Abandon call takes its route out of this list.
            while (base.Count > 0)
            {
                base[0].Abandon();
            }
        }
    }
}
