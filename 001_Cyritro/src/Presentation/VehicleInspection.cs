/*
 * Wires the inspection view into the view manager. It registers a factory for the inspection view
 * id and gives the shared service a callback that opens that view. When inspection is allowed, it
 * also wraps the manager's pre-home hook to force one inspection at startup.
 */
using System;

using Android.Content;

using Cyritro;
using Cyritro.Defines;
using Cyritro.Service.VIS;
using Cyritro.Views;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Presentation
{
    public class VehicleInspection
    {
        private readonly IDroidViewManager viewManager;
        private readonly VehicleInspectionService visService;

        private readonly Func<int, int> lastPreShowHomeAction;

        private bool startup = true;

        public VehicleInspection()
        {
            visService = VehicleInspectionService.This;
            visService.ShowInspectionView = ShowInspectionView;

            viewManager = ServiceContainer.GetService<IDroidViewManager>();
            viewManager.Add((int)ViewDefines.VehicleInspect, new Func<int, IBaseView>(CreateView));

            if (visService.AllowVehicleInspection)
            {
                lastPreShowHomeAction = viewManager.PreShowHomeAction;
                // The previous hook is kept and called from PreShowHomeAction, so existing
                // redirects still apply.
                viewManager.PreShowHomeAction = PreShowHomeAction;
            }
        }

        public int PreShowHomeAction(int viewId)
        {
            if (startup)
            {
                if (lastPreShowHomeAction != null)
                {
                    // Example: the first time the previous hook resolves to Home, the inspection
                    // view is returned instead and the previous hook is restored. Any other
                    // destination passes through, and the check repeats on the next call.
                    var dest = lastPreShowHomeAction(viewId);
                    if (dest == (int)ViewDefines.Home)
                    {
                        // Only check once.
                        startup = false;
                        viewManager.PreShowHomeAction = lastPreShowHomeAction;
                        return (int)ViewDefines.VehicleInspect;
                    }
                    return dest;
                }
            }

            // Reached after the startup redirect, or when no earlier hook existed; the requested
            // view is then used unchanged.
            return viewId;
        }

        private void ShowInspectionView()
        {
            // Does nothing if the inspection view is already current; otherwise the switch is
            // posted to the UI thread.
            if ((int)ViewDefines.VehicleInspect == viewManager.ViewId) return;

            UIThreadRunnable.RunOnUiThread(() => viewManager.ShowView((int)ViewDefines.VehicleInspect, null));
        }


        private IBaseView CreateView(int viewId)
        {
            switch (viewId)
            {
                case (int)ViewDefines.VehicleInspect:
                    return new VehicleInspectView();
            }
            // Any other view id gets no view from this factory.
            return null;
        }
    }
}
