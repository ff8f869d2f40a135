/*
 * Keeps the session state of one signed-in driver or non-driver user: credentials, duty status,
 * driver info and the hours-of-service risk state derived from that info. A non-driver user gets
 * an hourly inactivity timer that is paused while the shared "eld.moving_state" flag is true and
 * restarted when it falls; on expiry it raises the "ELD.Auto.Logoff" popup. Whether the user
 * counts as an ELD driver, is exempt, or is locked is recomputed on every read from DriverInfo and
 * the ELD configuration. CheckDutyStatus refreshes the log summary, then writes the chosen
 * violation or at-risk level back into shared states.
 */
using System;
using Cyritro;
using Cyritro.Data;
using Cyritro.Service;
using Evteza;
using Evteza.Misc;
using Evteza.Diagnostics;
using Evteza.IO;
using System.Timers;

namespace Cyritro.Service.ELD
{
    public class ELDDriverUser
    {
        public ELDDriver30MinuteBreakTimer BreakTimer { get; private set; }

        public string DriverID { get; private set; }

        public string Password { get; private set; }

        public string UnauthenticatedPassword { get; set; }

        public StatusCode Status { 
            get { return _status; }
            // StatusTime is stamped only on a real change, so assigning the current status again
            // keeps the time it was first entered.
            set {
                if (_status!=value)
                {
                    _status = value;
                    StatusTime = Clock.UtcNow;
                }
            } 
        }
        private System.Timers.Timer inactiveTimer;
        
        private BoolState EldMovingState;
        private StatusCode _status = StatusCode.Driving;
        internal readonly IPopupService PopupService;
        
        internal void startNonDriverInactivityTimer()
        {
            // ELD drivers, whose DriverInfo has a LogLength above zero, never get this timer, and
            // before DriverInfo is set every user counts as a non-driver.
            if (IsELDDriver == false)
            {
                inactiveTimer = new System.Timers.Timer();
                inactiveTimer.Elapsed += new ElapsedEventHandler(OnInactiveTimerExpired);
                // If the vehicle is already moving, the timer is created but left stopped;
                // VehicleMoveStateChanged starts it once motion ends. 60 * 60 * 1000 ms is one
                // hour.
                if (EldMovingState.Value == false)
                {
                    inactiveTimer.Interval = 60 * 60 * 1000;
                    inactiveTimer.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Reads the shared moving state rather than the isMoving argument. Moving stops the
        /// countdown; stopping restarts it at a full hour, so the hour is counted only while the
        /// vehicle stands still. Nothing happens until startNonDriverInactivityTimer has created
        /// the timer.
        /// </summary>
        private void VehicleMoveStateChanged(bool isMoving)
        {
            try
            {
                if (IsELDDriver == false)
                {
                    if (EldMovingState.Value == true)
                    {
                        if (inactiveTimer != null)
                        {
                            inactiveTimer.Stop();
                        }
                    }
                    else
                    {
                        if (inactiveTimer != null)
                        {
                            inactiveTimer.Interval = 60 * 60 * 1000;
                            inactiveTimer.Start();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(this, e);
            }
        }
        /// <summary>
        /// The timer is stopped first so the logoff popup is raised once, not every hour.
        /// System.Timers.Timer raises Elapsed on a thread-pool thread.
        /// </summary>
        public void OnInactiveTimerExpired(object sender, ElapsedEventArgs e)
        {
            inactiveTimer.Stop();
            PopupService.Popup<ELDDriverUser>("ELD.Auto.Logoff", this);
        }
        public DateTime StatusTime { get; set; }
        
        public ELDDriverUser(string driverID, string password, string realname)
        {
            HasShownNonCDLPrompt = false;
            // The popup service and moving-state flag are resolved once here; the subscription
            // below lets the inactivity timer follow vehicle motion for the life of this user.
            PopupService = ServiceContainer.GetService<IPopupService>(); 
            EldMovingState = StateService.This.Find<BoolState>("eld.moving_state");
            EldMovingState.StateChanged += VehicleMoveStateChanged;
            DriverID = driverID;
            Password = password;
            Realname = realname;

            ViolationStatus = DriverTimeRiskViolationStatus.Normal;
            ViolationTimeUTC = DateTime.MinValue;
            IsBigDayExempt = false;
            IsTakingBigDay = false;
            OnAuthorizedStatus = StatusCode.OnDuty;

            LastLoginUTC = DateTime.Now;
            LastLogDownloadStartUTC = DateTime.MinValue;
            LastLogDownloadCompleteUTC = DateTime.MinValue;
        }

        /// <summary>
        /// Used before the password is verified. The same string fills both Password and
        /// UnauthenticatedPassword, and the driver ID doubles as the real name. IsAuthenticated
        /// stays false while UnauthenticatedPassword is non-empty.
        /// </summary>
        public ELDDriverUser(string driverID, string unauthenticatedPassword)
            : this(driverID, unauthenticatedPassword, driverID) 
        {
            UnauthenticatedPassword = unauthenticatedPassword;
        }

        /// <summary>
        /// Promotes the pending password to Password and empties UnauthenticatedPassword, which is
        /// what lets IsAuthenticated become true. A null or empty pending password leaves both
        /// unchanged.
        /// </summary>
        public void ConfirmPasswordAuthenticated()
        {
            if (!String.IsNullOrEmpty(UnauthenticatedPassword))
            {
                Password = UnauthenticatedPassword;
                UnauthenticatedPassword = "";
            }
        }

        bool isLoggedInAndAuthenticated = false;
        public bool IsLoggedInAndAuthenticated
        {
            get { return isLoggedInAndAuthenticated; }
            set
            {
                // LastLoginUTC is stamped only on the false-to-true transition, so repeated true
                // assignments do not move the login time.
                if (isLoggedInAndAuthenticated != value)
                {
                    isLoggedInAndAuthenticated = value;
                    if (isLoggedInAndAuthenticated)
                    {
                        LastLoginUTC = Clock.UtcNow;
                    }
                }
            }
        }

        public DateTime LastActivity { get; set; }

        ELDDriverInfo driverInfo = null;
        public ELDDriverInfo DriverInfo
        {
            get { return driverInfo; }
            set 
            {
                // Every assignment rebuilds the 30-minute break timer from the new info, including
                // when null is assigned.
                driverInfo = value;
                BreakTimer = new ELDDriver30MinuteBreakTimer(driverInfo);
            }
        }

        public DriverTimeRiskViolationStatus ViolationStatus { get; private set; }

        public DateTime ViolationTimeUTC { get; private set; }

        public bool IsBigDayExempt { get; private set; }

        public bool IsTakingBigDay { get; private set; }

        public DateTime LastLoginUTC { get; set; }

        public DateTime LastLogDownloadStartUTC { get; set; }

        public DateTime LastLogDownloadCompleteUTC { get; set; }

        public bool AllowForceDownloadLogs
        {
            get
            {
                // True only when a download started after the last login, has not completed since
                // it started, and started over 60 seconds ago. Example: login 10:00:00, start
                // 10:05:00, complete still MinValue; at 10:05:30 this gives false, at 10:06:01
                // true.
                if (LastLoginUTC < LastLogDownloadStartUTC &&
                    LastLogDownloadStartUTC > LastLogDownloadCompleteUTC &&
                    LastLogDownloadStartUTC.AddSeconds(60) < Clock.UtcNow)

                {
                    return true;
                }

                return false;
            }
        }

        public bool IsAuthenticated
        {
            // All three are needed: driver info loaded, no password waiting for confirmation, and
            // a non-empty confirmed password.
            get { return DriverInfo != null && (String.IsNullOrEmpty(UnauthenticatedPassword) && !String.IsNullOrEmpty(Password)); }
        }

        public bool IsLocked
        {
            get
            {
                bool locked = false;

                IELDService eld = ServiceContainer.GetService<IELDService>();

                // A timeout of zero or less turns locking off for that kind of user. Example:
                // timeout 15 minutes, now 12:00, LastActivity 11:44 gives locked; LastActivity
                // 11:46 does not.
                if (IsELDDriver && eld.eldConfiguration.DriverInActivityTimeInMinutes > 0)
                {
                    locked = (LastActivity < Clock.UtcNow.AddMinutes(-eld.eldConfiguration.DriverInActivityTimeInMinutes));
                }
                else if(!IsELDDriver && eld.eldConfiguration.NonDriverInactivityTimeoutInMinutes > 0)
                {
                    locked = (LastActivity < Clock.UtcNow.AddMinutes(-eld.eldConfiguration.NonDriverInactivityTimeoutInMinutes));
                }

                return locked;
            }
        }

        public bool IsELDDriver
        {
            get
            {
                bool eld = false;
                if (DriverInfo != null)
                {
                    eld = DriverInfo.LogLength > 0;
                }
                return eld;
            }
        }

        public bool IsExemptDriver
        {
            get
            {
                // Order matters: the configured exempt flag is the starting point, a radius
                // violation or exceeded exempt time cancels it, and an active non-CDL exemption
                // overrides both.
                bool exempt = false;
                if (DriverInfo != null)
                {
                    exempt = DriverInfo.EldExemptDriverEnable;
                }

                if (DriverInfo != null && DriverInfo.LogSummary.IsDistanceRadiusViolation)
                {
                    exempt = false;
                }

                if (DriverInfo != null && DriverInfo.LogSummary.IsExemptTimeExceded)
                {
                    exempt = false;
                }

                if (IsDriverNonCDLExempt)
                {
                    exempt = true;
                }

                return exempt;
            }
        }

        public bool IsDriverNonCDLExemptable
        {
            get
            {
                bool isNonCDLExemptable = false;
                if (DriverInfo != null)
                {
                    // The driverInfo field is the same value as DriverInfo, so the null check
                    // above covers it.
                    isNonCDLExemptable = driverInfo.ExemptionType == ELDDriverExemptionType.Non_CDL;
                }

                return isNonCDLExemptable;
            }
        }

        public bool IsDriverNonCDLExempt
        {
            get
            {
                bool isNonCDLExempt = false;

                if (IsDriverNonCDLExemptable)
                {
                    // Becomes exempt either by the driver's selection or by being in the
                    // ExemptDriving status; the exemption type alone is not enough.
                    isNonCDLExempt = this.NonCDLSelected || this.Status == StatusCode.ExemptDriving;
                }

                return isNonCDLExempt;
            }
        }

        public bool IsDriverAsphaltExempt
        {
            get
            {
                bool asphaltExempt = false;
                if (DriverInfo != null)
                {
                    asphaltExempt = DriverInfo.ExemptionType == ELDDriverExemptionType.Asphalt;
                }

                return asphaltExempt;
            }
        }

        public string Realname { get; set; }

        public bool HasShownNonCDLPrompt { get; set; }

        public bool NonCDLSelected { get; set; }

        /// <summary>
        /// ViolationTimeUTC changes only with the status, so it keeps the time at which the current
        /// level was first reported rather than the latest check.
        /// </summary>
        public void SetViolationStatus(DriverTimeRiskViolationStatus violationStatus, DateTime violationTimeUTC)
        {
            if (ViolationStatus != violationStatus)
            {
                ViolationStatus = violationStatus;
                ViolationTimeUTC = violationTimeUTC;
            }
        }

        public void CheckDutyStatus(IntState violationState, BoolState isBigDayState)
        {
            // Non-ELD users and users without a log summary are skipped entirely, so neither
            // shared state is written for them.
            if (DriverInfo != null && DriverInfo.LogSummary != null && IsELDDriver)
            {
                // The summary is recalculated first so the big-day flags and every violation check
                // below read fresh totals.
                DriverInfo.LogSummary.EvaluateCalculate();
                IsBigDayExempt = DriverInfo.LogSummary.IsBigDayExempt;
                // The big-day flags are refreshed even for exempt drivers; only the violation
                // ranking below is skipped for them.
                isBigDayState.Value = IsTakingBigDay = DriverInfo.LogSummary.IsTakingBigDay;

                // The branches form a fixed priority: real violations (drive, cycle, on-duty,
                // break) outrank every at-risk level, and only the first match is recorded. Cycle
                // checks are skipped when the summary reports a cycle exemption.
                if (!IsExemptDriver)
                {
                    DateTime violationTime = Clock.UtcNow;

                    if (DriverInfo.LogSummary.IsDriveTimeInViolation(out violationTime))
                    {
                        SetViolationStatus(DriverTimeRiskViolationStatus.DriveTimeViolation, violationTime);
                    }
                    else if (!DriverInfo.LogSummary.IsDriveCycleExempt &&
                        DriverInfo.LogSummary.IsCycleTimeInViolation(out violationTime))
                    {
                        SetViolationStatus(DriverTimeRiskViolationStatus.CycleTimeViolation, violationTime);
                    }
                    else if (DriverInfo.LogSummary.IsOnDutyInViolation(out violationTime))
                    {
                        SetViolationStatus(DriverTimeRiskViolationStatus.OnDutyTimeViolation, violationTime);
                    }
                    else if (DriverInfo.LogSummary.IsBreakDue(out violationTime))
                    {
                        SetViolationStatus(DriverTimeRiskViolationStatus.BreakTimeViolation, violationTime);
                    }

                    // ======================================================
                    // AT RISK thresholds checks
                    // ======================================================
                    else if (!DriverInfo.LogSummary.IsDriveCycleExempt &&
                        DriverInfo.LogSummary.IsCycleTimeInViolation(out violationTime,
                            DriverInfo.LogSummary.AtRiskThresholdMinutes))
                    {
                        SetViolationStatus(DriverTimeRiskViolationStatus.CycleTimeAtRisk, violationTime);
                    }
                    else if (DriverInfo.LogSummary.IsDriveTimeInViolation(out violationTime,
                        DriverInfo.LogSummary.AtRiskThresholdMinutes))
                    {
                        SetViolationStatus(DriverTimeRiskViolationStatus.DriveTimeAtRisk, violationTime);
                    }
                    else if (DriverInfo.LogSummary.IsOnDutyInViolation(out violationTime,
                        DriverInfo.LogSummary.AtRiskThresholdMinutes))
                    {
                        SetViolationStatus(DriverTimeRiskViolationStatus.OnDutyTimeAtRisk, violationTime);
                    }
                    else if (DriverInfo.LogSummary.IsBreakDue(out violationTime,
                        DriverInfo.LogSummary.AtRiskThresholdMinutes))
                    {
                        SetViolationStatus(DriverTimeRiskViolationStatus.BreakTimeAtRisk, violationTime);
                    }
                    else
                    {
                        SetViolationStatus(DriverTimeRiskViolationStatus.Normal, violationTime);
                    }

                    // The enum's integer value is published so other components can react through
                    // the shared state.
                    violationState.Value = (int)ViolationStatus;
                }
            }
        }

        public StatusCode OnAuthorizedStatus { get; set; }
    }
}
