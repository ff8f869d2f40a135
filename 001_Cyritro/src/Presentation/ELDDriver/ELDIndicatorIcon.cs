/*
 * Shows the ELD's diagnostic state as a status icon. Every draw scans the service's current
 * diagnostic events and passes the resulting picture and text colour to ELDStatusIconBase; the
 * label is always the not-available text.
 */
using Android.Graphics;
using Cyritro.Service.ELD;
using System.Collections.Generic;

namespace Cyritro.Presentation.ELDDriver
{
    /// <summary>
    /// A Map Style Marker Icon representing a waypoint
    /// </summary>
    class ELDIndicatorIcon : ELDStatusIconBase
    {
        private IELDService eldService;

        public ELDIndicatorIcon()
        {
            eldService = Evteza.ServiceContainer.GetService<IELDService>();
        }

        /// <summary>
        /// Starts at the no-diagnostic picture in black. Any DIAGNOSTIC event switches to the
        /// orange warning picture, and any MALFUNCTION event then to the red alert picture; because
        /// the malfunction check runs second, the alert wins when both kinds are present.
        /// </summary>
        private void getColorAndTextFromStatus(out Color color, out string text, out int iconResId)
        {
            color = Context.Resources.GetColor(Resource.Color.eldbg_black);
            text = Context.Resources.GetString(Resource.String.eld_status_na);
            iconResId = Resource.Drawable.eld_id_status_nodiag;

            var warnings = eldService.CurrentELDDiagnosticEvents.FindAll(e => e.Type == ELDDiagnosticEventType.DIAGNOSTIC);
            if (warnings != null && warnings.Count > 0)
            {                
                color = Context.Resources.GetColor(Resource.Color.eldbg_warningOrange);
                iconResId = Resource.Drawable.eld_id_status_warning;
            }

            List<ELDDiagnosticEvent> alerts = eldService.CurrentELDDiagnosticEvents.FindAll(e => e.Type == ELDDiagnosticEventType.MALFUNCTION);
            if (alerts != null && alerts.Count > 0)
            {             
                color = Context.Resources.GetColor(Resource.Color.eldbg_warningRed);
                iconResId = Resource.Drawable.eld_id_status_alert;
            }
        }

        /// <summary>
        /// Recomputed on every call, so new or cleared events show at the next redraw.
        /// </summary>
        public override void Draw(Canvas canvas)
        {
            string text;
            Color textColor;
            int icon;

            getColorAndTextFromStatus(out textColor, out text, out icon);
            Text = text;
            TextColor = textColor;
            IconResID = icon;

            base.Draw(canvas);
        }
    }
}
