using System;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// Represents a single DriverInfo row in MCET Server DriverData and a single DriverInfo section in the active MCET
    /// Template assigned to this driver
    /// </summary>
    public interface IEldDriverInfo
    {
        /// <summary>
        /// Getters only, so consumers read these settings and cannot change them through this
        /// interface.
        /// </summary>
        string DriverID { get; }
        string Password { get; }
        string Firstname { get; }
        string Lastname { get; }
        string MiddleInitial { get; }
        string HomeAddress { get; }
        string AVL_ID { get; }
        StatusCode LastStatus { get; }
        DateTime LastStatusTime { get; }
        DateTime ExamDate { get; }
        string TimeZone { get; }
        string Email { get; }
        string Phone { get; }
        string LicenseNumber { get; }
        DateTime LicenseExpiry { get; }
        string LicenseState { get; }
        /// <summary>
        /// This is a flags value, so test each permission with a bitwise AND. YARD_MOVE and
        /// PERSONAL_CONVEYANCE together give 3.
        /// </summary>
        DriverOption1enum DriverOption1 { get; }

        /// <summary>
        /// This is the state name:
        /// 
        /// Supported LOGIN000 USGen
        /// Supported LOGIN001 US101
        /// Supported LOGIN002 USold
        /// Supported LOGIN100 CAON
        /// Supported LOGIN102 CAgen
        /// Supported LOGIN104 CABC
        /// Supported LOGIN106 CABIN13
        /// Supported LOGIN126 CAWxx-BC2013
        /// </summary>
        string ELDRegulationName { get; }

        #region regulations

        /// <summary>
        /// Overall log length in minutes
        /// </summary>
        int LogLength { get; }
        
        /// <summary>
        /// Max duty shift time in minutes
        /// </summary>
        int MaxDutyShiftTimeMinutes { get; }
        
        /// <summary>
        /// Valid types are DS*:DW
        /// For example: DS*:Driving:OnDuty  Each type must end with a :
        /// </summary>
        string DutyShiftComposition { get; }

        /// <summary>
        /// Properties ending in Minutes hold minute counts, so 600 is 10 hours.
        /// </summary>
        int DutyShiftResetMinRestMinutes { get; }
        
        /// <summary>
        /// Valid types are RS+:DW
        /// For example: RS+:OffDuty:SleeperBerth  Each type must end with a :
        /// </summary>
        string DutyShiftResetComposition { get; }
        
        int SBPeriodAMinRestMinutes { get; }

        /// <summary>
        /// Valid types are S(E):DW
        /// For example: S(E):SleeperBerth:Driving  Each type must end with a :
        /// </summary>
        string SBPeriodAComposition { get; }

        int SBPeriodBMinRestMinutes { get; }

        /// <summary>
        /// Valid types are S(L):DW
        /// For example: S(L):SleeperBerth:Driving  Each type must end with a :
        /// </summary>
        string SBPeriodBComposition { get; }
        
        int SBMinTotalRestTimeMinutes { get; }
        
        /// <summary>
        /// Valid types are S+:DW
        /// For example: S+:SleeperBerth:Driving  Each type must end with a :
        /// </summary>
        string SBDutyShiftCompsition { get; }
        
        int MaxLaborBreakIntervalMinutes { get; }

        int MaxRestBreakIntervalMinutes { get; }

        /// <summary>
        /// Valid types are B:DW
        /// For example: B:Driving  Each type must end with a :
        /// </summary>
        string BreakIntervalComposition { get; }
        
        int MinRestBreakTimeMinutes { get; }

        /// <summary>
        /// Valid types are Break:DW
        /// For example: Break:Driving  Each type must end with a :
        /// </summary>
        string RestBreakComposition { get; }
        
        int MaxDutyShiftDrivingTimeMinutes { get; }

        int MaxDriveCycleDrivingTimeMinutes { get; }
        
        /// <summary>
        /// DriveCycleLength and OnDutyWorkCycleLength have no Minutes suffix, unlike the limits
        /// around them, so do not assume the same unit.
        /// </summary>
        int DriveCycleLength { get; }
        
        int OnDutyWorkCycleLength { get; }
        int MaxOnDutyWorkCycleTimeMinutes { get; }

        /// <summary>
        /// Valid types are WC:DW
        /// For example: WC:Driving  Each type must end with a :
        /// </summary>
        string OnDutyWorkCycleComposition { get; }

        int WorkCycleRestartMinRestMinutes { get; }

        /// <summary>
        /// Valid types are WR+:DW
        /// For example: WR:Driving  Each type must end with a :
        /// </summary>
        string WorkCycleRestComposition { get; }
        
        int MinimumWorkCycleRestartIntervalMinutes { get; }
        /// <summary>
        /// Window bounds are TimeSpan values held as separate start and end properties. Nothing
        /// here requires a start to precede its end.
        /// </summary>
        TimeSpan FirstWorkCycleRestWindowStartTime { get; }
        
        System.TimeSpan FirstWorkCycleRestWindowEndTime { get; }
        
        System.TimeSpan SecondWorkCycleRestWindowStartTime { get; }
        
        System.TimeSpan SecondWorkCycleRestWindowEndTime { get; }
        
        /// <summary>
        /// Extended OOS driving time in minutes
        /// </summary>
        int MaximumAdverseDriveTimeMinutes { get; }
        
        int MinEgregiousTimeMinutes { get; }
        
        int MaximumInCabOffDutyTimeMinutes { get; }
        
        /// <summary>
        /// 1 for enabled 0 off
        /// </summary>
        int OilWellWaitEnable { get; }
        
        int MaxBigDayDutyShiftTimeMinutes { get; }
        
        int BigDayConsecutivePastDutyShifts { get; }
        
        int BigDayCyclesPastDutyShifts { get; }
        
        int MaxQualifiedDutyShiftMinutes { get; }
        
        int QualifiedDutyShiftReturnHome { get; }
        
        int BigDayCycleLength { get; }
        
        int MaximumBigDaysAllowed { get; }
        
        /// <summary>
        /// OilWellWaitEnable, WorkCycleDriveTimeExemptionEnable and ExemptionWindowEnable are int
        /// switches where 1 is on and 0 is off. This one, ExemptionReturnHomeEnable and
        /// ExplosiveAttendanceEnable are bool, so compare only the int ones against 1 or 0.
        /// </summary>
        bool EldExemptDriverEnable { get; }
        
        /// <summary>
        /// Values are character codes, and ELDEnums.ToExemptionType maps the one-letter strings
        /// "E", "N", "A" and "0" to them. ExemptionRadius below is in hectometres, so 10 is 1 km
        /// and 1000 is 100 km.
        /// </summary>
        ELDDriverExemptionType ExemptionType { get; }
        
        /// <summary>
        /// Distance from work location in hectometers
        /// </summary>
        int ExemptionRadius { get; }

        int MaxExemptTimeMinutes { get; }

        /// <summary>
        /// 1 for enabled 0 off
        /// </summary>
        bool ExemptionReturnHomeEnable { get; }
        
        /// <summary>
        /// 1 for enabled 0 off
        /// </summary>
        int WorkCycleDriveTimeExemptionEnable { get; }
        
        int ExemptionWindowEnable { get; }
        
        DateTime ExemptionWindowStartDate { get; }
        
        DateTime ExemptionWindowEndDate { get; }
        
        bool ExplosiveAttendanceEnable { get; }
        
        int MinimumDriveWorkTimeMinutes { get; }
        int MinimumOnDutyWorkTimeMinutes { get; }
        int MaximumOffDutyWorkTimeMinutes { get; }
        int MaximumSleeperBerthWorkTimeMinutes { get; }
        int MaximumDriveRestTimeMinutes { get; }
        int MaximumOnDutyRestTimeMinutes { get; }
        
        int MinimumOffDutyRestTimeMinutes { get; }
        
        int MinimumSleeperBerthRestTimeMinutes { get; }

        /// <summary>
        /// For QSE Exempt driver compliance. This is used to state why ELD Exempt states driving
        /// has been allowed. 
        /// 
        /// SMD M9C Alaska Exempt ALASK10 Airport 100 Miles
        /// </summary>
        string ExemptDrivingLabel { get; }

        string ExemptDrivingComment { get; }
        
        /// <summary>
        /// For QSE Exempt driver compliance.
        /// 
        /// This is used to support the display and compiance outcomes
        /// for extending Sleeper Berth Period A default period by 2 hours. In MCET
        /// format this is a comma seperated value of three settings
        /// 
        /// ShiftResetOption is one of:
        /// 0 (The second period A does not count towards SB1 minimum rest)
        /// 1 (The second period A counts towards SB1 minimum rest)
        /// 2 (The third period A counts towards SB1 minimum rest)
        /// </summary>
        SBShiftResetOptionType SBShiftResetOption { get; }

        /// <summary>
        /// For SPWW 12 hr shift. AKA Condition 1231.
        /// </summary>
        int MaxAdverseDutyShiftTimeMinutes { get; }
        #endregion

    }
}
