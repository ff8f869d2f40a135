/*
 * Listens for two app-defined broadcast actions and passes them on to the navigation object. The
 * screen-preparing-off action sends the navigator to the background if it is in the foreground.
 * The license-check action runs license validation again. Constructing the listener registers it
 * on the application context for both actions, and disposing unregisters it.
 */
using System;

using Android.App;
using Android.Content;

using Evteza.Diagnostics;

namespace Cyritro.Cyradex
{
    /// <summary>
    /// Registers itself on the application context when constructed and unregisters when disposed.
    /// </summary>
    public class CyradexBroadcastListener : BroadcastReceiver, IDisposable
    {
        const string INTENT_SCREEN_PREP_OFF = "main.activity.screen.prepoff";
        const string INTENT_CHECK_NAV_LICENSE = "nw.intent.check.nav.license";

        private CyradexNavigation cyradexNavigation;

        public override void OnReceive(Context context, Intent intent)
        {
            // Both actions are dropped while the remote navigation service is not connected, so no
            // remote call is made without a live connection.
            if (!cyradexNavigation.Connected) return;

            if (intent.Action.Equals(INTENT_SCREEN_PREP_OFF))
            {
                try
                {
                    if (Com.Cyradex.Sdk.Remoteapi.Api.IsApplicationInForeground(0))
                    {
                        cyradexNavigation.CyradexApi.BringApplicationToBackground();
                    }
                }
                catch (Exception e)
                {
                    // A failure in the foreground query or the background call is only logged, so
                    // the broadcast never throws out of OnReceive.
                    Logger.Warn(this, e.Message);
                }
            }

            if (intent.Action.Equals(INTENT_CHECK_NAV_LICENSE))
            {
                cyradexNavigation.License.ValidCyradexLicense();
            }
        }

        public CyradexBroadcastListener(CyradexNavigation CyradexNavigation)
        {
            cyradexNavigation = CyradexNavigation;
            // Registration happens in the constructor, so each instance keeps receiving until it
            // is disposed.
            RegisterListener();
        }

        private void RegisterListener()
        {
            var filter = new IntentFilter(INTENT_SCREEN_PREP_OFF);
            filter.AddAction(INTENT_CHECK_NAV_LICENSE);
            Application.Context.RegisterReceiver(this, filter);
        }

        protected override void Dispose(bool disposing)
        {
            // Unregistering is skipped once the Java handle is zero, because there is then no Java
            // receiver to remove.
            if (Handle != IntPtr.Zero)
            {
                Application.Context.UnregisterReceiver(this);
            }
            base.Dispose(disposing);
        }
    }
}
