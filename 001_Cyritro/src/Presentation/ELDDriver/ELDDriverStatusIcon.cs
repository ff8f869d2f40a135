/*
 * Works out, at every draw, which status picture, label and text colour to show for one driver,
 * then hands them to ELDStatusIconBase to draw. The driver is fetched from IELDService by
 * DriverId, and its duty Status picks a base icon, label and colour. For non-exempt drivers in the
 * working and driving states, selectTextColorAndIconForViolationState replaces these according to
 * the hours-risk ViolationStatus. DimIcon switches to dimmed pictures for off duty, standby, crew
 * off and the violation levels, and since nothing is cached, a change in the service's data
 * appears at the next redraw.
 */
using Android.Graphics;
using Cyritro.Service.ELD;
using Cyritro.Service;
using Cyritro.Misc;
using static System.Math;

namespace Cyritro.Presentation.ELDDriver
{
    /// <summary>
    /// A Map Style Marker Icon representing a waypoint
    /// </summary>
    public class ELDDriverStatusIcon : ELDStatusIconBase
    {
        /// <summary>
        /// Resolved once from the service container at construction and queried again on every
        /// draw.
        /// </summary>
        private IELDService eldService;

        public string DriverId { get; set; }
        public bool DimIcon { get; set; }
        public ELDDriverStatusIcon(string driverId)
        {
            DriverId = driverId;
            DimIcon = false;
            eldService = Evteza.ServiceContainer.GetService<IELDService>();
        }

        /// <summary>
        /// With no DriverId every draw shows the not-available defaults, since
        /// getColorAndTextFromStatus returns before any lookup.
        /// </summary>
        public ELDDriverStatusIcon()
        {
            DriverId = null;
            DimIcon = false;
            eldService = Evteza.ServiceContainer.GetService<IELDService>();
        }

        /// <summary>
        /// Runs the single-ID constructor first, then overrides the dim flag.
        /// </summary>
        public ELDDriverStatusIcon(string driverId, bool dimIcon) : this(driverId)
        {
            this.DimIcon = dimIcon;
        }

        /// <summary>
        /// The defaults set first (black, not-available text, unidentified icon) are what shows
        /// when DriverId is null, the driver is not found, or Status matches none of the cases
        /// below. Unlike ELDDriverInitialsIcon, a null DriverId does not fall back to a current
        /// driver.
        /// </summary>
        private void getColorAndTextFromStatus(out Color color, out string text, out int iconRes)
        {
            color = Context.Resources.GetColor(Resource.Color.eldbg_black);
            text = Context.Resources.GetString(Resource.String.eld_statustext_na);
            iconRes = Resource.Drawable.eld_status_unidentified;

            if (DriverId == null)
                return;

            var driver = eldService.GetDriver(DriverId);
            if (driver == null)
                return;

            // Each case sets all three outputs; only the cases that also call the violation helper
            // can have them replaced afterwards, and only for a non-exempt driver.
            switch (driver.Status)
            {

                case StatusCode.OffDuty:
                    // Off duty is one of the cases that honour DimIcon directly.
                    iconRes = DimIcon ? Resource.Drawable.eld_status_off_dim : Resource.Drawable.eld_status_off;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_black);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_off_duty);
                    break;
                case StatusCode.SleeperBerth:
                    // Sleeper berth and yard move have no picture of their own here and reuse the
                    // unidentified icon with their own label.
                    iconRes = Resource.Drawable.eld_status_unidentified;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_black);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_sleep);
                    break;
                case StatusCode.YardMoveOn:
                    iconRes = Resource.Drawable.eld_status_unidentified;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_black);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_yard);
                    break;
                case StatusCode.Driving:
                    iconRes = Resource.Drawable.eld_status_drive;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_black);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_driving);
                    if (!driver.IsExemptDriver)
                        selectTextColorAndIconForViolationState(driver, Resource.Drawable.eld_status_drive, Resource.Drawable.eld_status_drive_warning, Resource.Drawable.eld_status_drive_violation, Resource.Drawable.eld_status_drive_violation_dim, ref iconRes, ref color, ref text);
                    break;
                case StatusCode.OnDuty:
                    iconRes = Resource.Drawable.eld_status_work;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_black);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_onduty);
                    if (!driver.IsExemptDriver)
                        selectTextColorAndIconForViolationState(driver, Resource.Drawable.eld_status_work, Resource.Drawable.eld_status_work_warning, Resource.Drawable.eld_status_work_violation, Resource.Drawable.eld_status_work_violation_dim, ref iconRes, ref color, ref text);
                    break;
                case StatusCode.STANDBY:
                    iconRes = DimIcon ? Resource.Drawable.eld_status_stand_dim : Resource.Drawable.eld_status_stand;
                    // Standby is the only non-crew status drawn in the accept colour, and its
                    // label is the same not-available text as the default.
                    color = Context.Resources.GetColor(Resource.Color.eldbg_accept);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_na);
                    break;
                case StatusCode.DRIVERAUTHORITY:
                    iconRes = Resource.Drawable.eld_status_unidentified;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_black);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_driver_authority);
                    break;
                case StatusCode.CREW_DRIVING:
                    iconRes = Resource.Drawable.eld_status_drive;
                    // Crew driving and crew on duty show red text and are never passed to the
                    // violation helper.
                    color = Context.Resources.GetColor(Resource.Color.eldbg_warningRed);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_driving);
                    break;
                case StatusCode.CREW_ONDUTY:
                    iconRes = Resource.Drawable.eld_status_work;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_warningRed);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_onduty);
                    break;
                case StatusCode.CREW_SLEEPER:
                    // Crew sleeper always uses the dimmed team picture, whatever DimIcon is, and
                    // shows the driving label.
                    iconRes = Resource.Drawable.eld_status_driven_team_dim;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_lightBlue);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_driving);
                    break;
                case StatusCode.CREW_OFF:
                    iconRes = DimIcon ? Resource.Drawable.eld_status_driven_team_dim : Resource.Drawable.eld_status_driven_team;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_lightBlue);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_offduty);
                    break;
                case StatusCode.CREW_WORK:
                case StatusCode.CREW_WORKDRIVING:
                    // Both crew work statuses share the team-work pictures.
                    iconRes = Resource.Drawable.eld_status_teamwork;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_black);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_onduty);
                    if (!driver.IsExemptDriver)
                        selectTextColorAndIconForViolationState(driver, Resource.Drawable.eld_status_teamwork, Resource.Drawable.eld_status_teamwork_warning, Resource.Drawable.eld_status_teamwork_violation, Resource.Drawable.eld_status_teamwork_violation_dim, ref iconRes, ref color, ref text);
                    break;
                case StatusCode.AUTO_DRIVING:
                case StatusCode.ONDUTY_NOTDRIVING:
                    iconRes = Resource.Drawable.eld_status_teamdrive;
                    // Auto driving and on duty not driving use the team-drive picture with white
                    // text and the on-duty label before the violation check.
                    color = Context.Resources.GetColor(Resource.Color.eldbg_white);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_onduty);
                    if (!driver.IsExemptDriver)
                        selectTextColorAndIconForViolationState(driver, Resource.Drawable.eld_status_teamdrive, Resource.Drawable.eld_status_teamdrive_warning, Resource.Drawable.eld_status_teamdrive_violation, Resource.Drawable.eld_status_teamdrive_violation_dim, ref iconRes, ref color, ref text);
                    break;
                case StatusCode.ExemptDriving:
                    iconRes = Resource.Drawable.eld_status_certify_logs;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_black);
                    // The label comes from the driver's ExemptDrivingLabel when DriverInfo exists,
                    // else from the exempt_driving resource. For a non-exempt driver, a warning or
                    // violation can still replace it below.
                    text = driver.DriverInfo != null ? driver.DriverInfo.ExemptDrivingLabel : Context.Resources.GetString(Resource.String.exempt_driving);
                    if (!driver.IsExemptDriver)
                        selectTextColorAndIconForViolationState(driver, Resource.Drawable.eld_status_certify_logs, Resource.Drawable.eld_status_certify_logs_warning, Resource.Drawable.eld_status_certify_logs_violation, Resource.Drawable.eld_status_certify_logs_violation_dim, ref iconRes, ref color, ref text);
                    break;
            }
            // Runs after the switch so it wins over every case: a found exempt driver gets the
            // exempt_driving label in black, while the icon chosen above is kept.
            if (driver.IsExemptDriver)
            {
                text = Context.Resources.GetString(Resource.String.exempt_driving);
                color = Context.Resources.GetColor(Resource.Color.eldbg_black);
            }
        }

        /// <summary>
        /// Sets iconRes from the caller's four pictures according to ViolationStatus. Normal takes
        /// iconOK and leaves colour and text as the caller set them; every at-risk value takes
        /// iconWarn with orange text; every violation value takes iconViolate, or iconViolateDim
        /// when DimIcon is set, with red text. The label names the limit involved: on-duty,
        /// driving, cycle (the dhviolation text), or off duty for the break rules. For example,
        /// Driving with DriveTimeViolation and DimIcon set gives eld_status_drive_violation_dim,
        /// red, and the driving label.
        /// </summary>
        private void selectTextColorAndIconForViolationState(ELDDriverUser driver, int iconOK, int iconWarn, int iconViolate, int iconViolateDim, ref int iconRes, ref Color color, ref string text)
        {
            // A ViolationStatus not matched below keeps this drive picture even when the caller
            // passed another set, with colour and text left as the caller set them.
            iconRes = Resource.Drawable.eld_status_drive;

            switch (driver.ViolationStatus)
            {
                //This is OK
                case DriverTimeRiskViolationStatus.Normal:
                    iconRes = iconOK;
                    break;

                case DriverTimeRiskViolationStatus.OnDutyTimeAtRisk:
                    iconRes = iconWarn;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_warningOrange);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_onduty);
                    break;

                case DriverTimeRiskViolationStatus.DriveTimeAtRisk:
                    iconRes = iconWarn;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_warningOrange);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_driving);
                    break;

                case DriverTimeRiskViolationStatus.CycleTimeAtRisk:
                    iconRes = iconWarn;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_warningOrange);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_dhviolation);
                    break;

                case DriverTimeRiskViolationStatus.OnDutyTimeViolation:
                    iconRes = DimIcon ? iconViolateDim : iconViolate;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_warningRed);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_onduty);
                    break;

                case DriverTimeRiskViolationStatus.DriveTimeViolation:
                    iconRes = DimIcon ? iconViolateDim : iconViolate;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_warningRed);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_driving);
                    break;

                case DriverTimeRiskViolationStatus.CycleTimeViolation:
                    iconRes = DimIcon ? iconViolateDim : iconViolate;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_warningRed);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_dhviolation);
                    break;

                case DriverTimeRiskViolationStatus.BreakTimeAtRisk:
                    iconRes = iconWarn;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_warningOrange);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_off_duty);
                    break;

                case DriverTimeRiskViolationStatus.BreakTimeViolation:
                    iconRes = DimIcon ? iconViolateDim : iconViolate;
                    color = Context.Resources.GetColor(Resource.Color.eldbg_warningRed);
                    text = Context.Resources.GetString(Resource.String.eld_statustext_off_duty);
                    break;
            }
        }

        /// <summary>
        /// Recomputes the outputs on each call and writes them to the base's Text, TextColor and
        /// IconResID before base.Draw, so the base draws what the service reports now.
        /// </summary>
        public override void Draw(Canvas canvas)
        {
            string text;
            Color textColor;
            int iconRes;

            getColorAndTextFromStatus(out textColor, out text, out iconRes);
            Text = text;
            TextColor = textColor;
            IconResID = iconRes;

            base.Draw(canvas);
        }

    }
}
