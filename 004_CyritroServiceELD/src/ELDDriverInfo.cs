using System;
using System.Collections.Generic;
using Evteza;

using Evteza.Diagnostics;
using Evteza.Text.Smdp;
using Evteza.Text;


namespace Cyritro.Service.ELD
{
	/// <summary>
	/// Holds one driver's identity, contact and licence details plus the hours-of-service limits
	/// used for compliance tracking. Values come from the constructor defaults, from an HS,5
	/// settings message through Body, or from another instance through copy. Duration properties
	/// are kept in minutes.
	/// </summary>
	public class ELDDriverInfo : IEldDriverInfo
	{
		/// <summary>
		/// Hour-valued fields from messages and defaults are multiplied by this to store minutes.
		/// </summary>
		const int MINUTES_PER_HOUR = 60;
		/// <summary>
		/// Resolved when the instance is created, so the service must be registered before any
		/// ELDDriverInfo is constructed.
		/// </summary>
		IPopupService popupService = Evteza.ServiceContainer.GetService<IPopupService>();

		#region Properties

		protected IELDService eldService;

		/// <summary>
		/// Copies every setting except Body and LogSummary. The existing summary stays bound to
		/// this instance and is flagged for recalculation, so it picks up the new values.
		/// </summary>
		internal void copy(ELDDriverInfo dInfo)
		{
			DriverID = dInfo.DriverID;
			Password = dInfo.Password;
			LicenseNumber = dInfo.LicenseNumber;
			LicenseExpiry = dInfo.LicenseExpiry;
			LicenseState = dInfo.LicenseState;

			// HAI DRIVER PART
			Firstname = dInfo.Firstname;
			Lastname = dInfo.Lastname;
			MiddleInitial = dInfo.MiddleInitial;
			HomeAddress = dInfo.HomeAddress;
			AVL_ID = dInfo.AVL_ID;
			LastStatus = dInfo.LastStatus;
			LastStatusTime = dInfo.LastStatusTime;

			ExamDate = dInfo.ExamDate;
			Phone = dInfo.Phone;
			Email = dInfo.Email;
			TimeZone = dInfo.TimeZone;

			// ELD PART
			ELDRegulationName = dInfo.ELDRegulationName;
			DriverOption1 = dInfo.DriverOption1;
			LogLength = dInfo.LogLength;

			MaxDutyShiftTimeMinutes = dInfo.MaxDutyShiftTimeMinutes;
			DutyShiftComposition = dInfo.DutyShiftComposition;
			DutyShiftResetMinRestMinutes = dInfo.DutyShiftResetMinRestMinutes;
			DutyShiftResetComposition = dInfo.DutyShiftResetComposition;

			SBPeriodAMinRestMinutes = dInfo.SBPeriodAMinRestMinutes;
			SBPeriodAComposition = dInfo.SBPeriodAComposition;
			SBPeriodBMinRestMinutes = dInfo.SBPeriodBMinRestMinutes;
			SBPeriodBComposition = dInfo.SBPeriodBComposition;
			SBMinTotalRestTimeMinutes = dInfo.SBMinTotalRestTimeMinutes;
			SBDutyShiftCompsition = dInfo.SBDutyShiftCompsition;

			MaxLaborBreakIntervalMinutes = dInfo.MaxLaborBreakIntervalMinutes;
			MaxRestBreakIntervalMinutes = dInfo.MaxRestBreakIntervalMinutes;
			BreakIntervalComposition = dInfo.BreakIntervalComposition;
			MinRestBreakTimeMinutes = dInfo.MinRestBreakTimeMinutes;
			RestBreakComposition = dInfo.RestBreakComposition;

			MaxDutyShiftDrivingTimeMinutes = dInfo.MaxDutyShiftDrivingTimeMinutes;
			MaxDriveCycleDrivingTimeMinutes = dInfo.MaxDriveCycleDrivingTimeMinutes;
			DriveCycleLength = dInfo.DriveCycleLength;

			OnDutyWorkCycleLength = dInfo.OnDutyWorkCycleLength;
			MaxOnDutyWorkCycleTimeMinutes = dInfo.MaxOnDutyWorkCycleTimeMinutes;
			OnDutyWorkCycleComposition = dInfo.OnDutyWorkCycleComposition;
			WorkCycleRestartMinRestMinutes = dInfo.WorkCycleRestartMinRestMinutes;
			WorkCycleRestComposition = dInfo.WorkCycleRestComposition;
			MinimumWorkCycleRestartIntervalMinutes = dInfo.MinimumWorkCycleRestartIntervalMinutes;
			FirstWorkCycleRestWindowStartTime = dInfo.FirstWorkCycleRestWindowStartTime;
			FirstWorkCycleRestWindowEndTime = dInfo.FirstWorkCycleRestWindowEndTime;
			SecondWorkCycleRestWindowStartTime = dInfo.SecondWorkCycleRestWindowStartTime;
			SecondWorkCycleRestWindowEndTime = dInfo.SecondWorkCycleRestWindowEndTime;

			MaximumAdverseDriveTimeMinutes = dInfo.MaximumAdverseDriveTimeMinutes;
			MinEgregiousTimeMinutes = dInfo.MinEgregiousTimeMinutes;
			MaximumInCabOffDutyTimeMinutes = dInfo.MaximumInCabOffDutyTimeMinutes;
			OilWellWaitEnable = dInfo.OilWellWaitEnable;

			MaxBigDayDutyShiftTimeMinutes = dInfo.MaxBigDayDutyShiftTimeMinutes;
			BigDayConsecutivePastDutyShifts = dInfo.BigDayConsecutivePastDutyShifts;
			BigDayCyclesPastDutyShifts = dInfo.BigDayCyclesPastDutyShifts;
			MaxQualifiedDutyShiftMinutes = dInfo.MaxQualifiedDutyShiftMinutes;
			QualifiedDutyShiftReturnHome = dInfo.QualifiedDutyShiftReturnHome;
			BigDayCycleLength = dInfo.BigDayCycleLength;
			MaximumBigDaysAllowed = dInfo.MaximumBigDaysAllowed;

			EldExemptDriverEnable = dInfo.EldExemptDriverEnable;
			ExemptionType = dInfo.ExemptionType;
			ExemptionRadius = dInfo.ExemptionRadius;
			MaxExemptTimeMinutes = dInfo.MaxExemptTimeMinutes;
			ExemptionReturnHomeEnable = dInfo.ExemptionReturnHomeEnable;
			WorkCycleDriveTimeExemptionEnable = dInfo.WorkCycleDriveTimeExemptionEnable;
			ExemptionWindowEnable = dInfo.ExemptionWindowEnable;
			ExemptionWindowStartDate = dInfo.ExemptionWindowStartDate;
			ExemptionWindowEndDate = dInfo.ExemptionWindowEndDate;
			ExplosiveAttendanceEnable = dInfo.ExplosiveAttendanceEnable;

			MinimumDriveWorkTimeMinutes = dInfo.MinimumDriveWorkTimeMinutes;
			MinimumOnDutyWorkTimeMinutes = dInfo.MinimumOnDutyWorkTimeMinutes;
			MaximumOffDutyWorkTimeMinutes = dInfo.MaximumOffDutyWorkTimeMinutes;
			MaximumSleeperBerthWorkTimeMinutes = dInfo.MaximumSleeperBerthWorkTimeMinutes;
			MaximumDriveRestTimeMinutes = dInfo.MaximumDriveRestTimeMinutes;
			MaximumOnDutyRestTimeMinutes = dInfo.MaximumOnDutyRestTimeMinutes;
			MinimumOffDutyRestTimeMinutes = dInfo.MinimumOffDutyRestTimeMinutes;
			MinimumSleeperBerthRestTimeMinutes = dInfo.MinimumSleeperBerthRestTimeMinutes;

			ExemptDrivingLabel = dInfo.ExemptDrivingLabel;
			ExemptDrivingComment = dInfo.ExemptDrivingComment;

			RegulationIndex = dInfo.RegulationIndex;
			SBShiftResetOption = dInfo.SBShiftResetOption;
			MaxAdverseDutyShiftTimeMinutes = dInfo.MaxAdverseDutyShiftTimeMinutes;
			// Flagged last, after every limit has been copied.
			LogSummary.RequiresRecalculate = true;

		}

		/// <summary>
		/// Internal so the last applied message can be seen within the assembly without triggering
		/// a reparse through the setter.
		/// </summary>
		internal string body;

		/// <summary>
		/// Setting an unchanged or empty value does nothing, so the same message is parsed only
		/// once. Only messages whose field 4 is "05" or "5" are parsed. Other types are stored but
		/// not applied.
		/// </summary>
		public string Body
		{
    		get 
			{
				return body;
			}
    		set 
			{
				if (!string.IsNullOrEmpty(value))
				{
					if (string.IsNullOrEmpty(body) || !body.Equals(value))
					{
						// The body is stored before parsing. A message that fails to parse is
						// therefore not retried if the same text is set again.
						body = value;
						try
						{
							SmdpMessage smdp = SmdpMessage.Parse(body, false);
							if (smdp [ 4] == "05" || smdp [4] == "5")
							{
								fromSMDP(smdp);
							}
						}
						catch (Exception exc)
						{
							// Parse and validation failures stop here, so the setter never throws.
							// The earlier settings stay in effect except for fields already
							// overwritten before the failure.
							Logger.Error("ELDDriverInfo", "Exception Setting Body.", exc);
						}
					}
				}
			}						
		}

		public string DriverID
		{
    		get; internal set;
		}
		public string Password
		{
    		get; set;
		}
		public string Firstname
		{
    		get; set;
		}
		public string Lastname
		{
    		get; set;
		}
		public string MiddleInitial
		{
    		get; set;
		}
		public string HomeAddress { get; set;}
		public string AVL_ID { get; set;}
		public StatusCode LastStatus
		{
    		get; set;
		}
		public DateTime LastStatusTime
		{
    		get; set;
		}



		public DateTime ExamDate
		{
    		get; set;
		}

		public string TimeZone { get; set; }
		public string Email
		{
    		get; set;
		}
		public string Phone
		{
    		get; set;
		}

		public string LicenseNumber
		{
			get; set;
		}

		public DateTime LicenseExpiry
		{
			get; protected set;
		}

		public string LicenseState
		{
			get; protected set;
		}

		public DriverOption1enum DriverOption1
		{
			get; protected set;
		}

		public string ELDRegulationName { get; set; }

		public int LogLength 
		{
			get;
			protected set;
		}

		public int MaxDutyShiftTimeMinutes 
		{
			get { return maxDutyShiftTimeMinutes; }
			protected set { maxDutyShiftTimeMinutes = value; }
		}

		public string DutyShiftComposition 
		{
			get; 	
			protected set;
		}

		public int DutyShiftResetMinRestMinutes 
		{
			get; 
			protected set;
		}

		public string DutyShiftResetComposition 
		{
			get; 	
			protected set;
		}

		public int SBPeriodAMinRestMinutes 
		{
			get;
			protected set; 
		}

		public string SBPeriodAComposition 
		{
			get; 	
			protected set;
		}					

		public int SBPeriodBMinRestMinutes 
		{
			get; 
			protected set;
		}

		public string SBPeriodBComposition 
		{
			get; 	
			protected set;
		}

		public int SBMinTotalRestTimeMinutes 
		{
			get;
			protected set; 
		}

		public string SBDutyShiftCompsition 
		{
			get; 	
			protected set;
		}

		public int MaxLaborBreakIntervalMinutes 
		{
			get;
			protected set; 
		}

		public int MaxRestBreakIntervalMinutes 
		{
			get; 
			protected set;
		}

		public string BreakIntervalComposition 
		{
			get; 	
			protected set;
		}

		public int MinRestBreakTimeMinutes 
		{
			get; 
			protected set;
		}

		public string RestBreakComposition 
		{
			get; 	
			protected set;
		}
		
		public int MaxDutyShiftDrivingTimeMinutes 
		{
			get {return maxDutyShiftDrivingTimeMinutes; }
			protected set 			{ maxDutyShiftDrivingTimeMinutes = value; }
		}

		public int MaxDriveCycleDrivingTimeMinutes 
		{
			get;
			protected set; 
		}

		public int DriveCycleLength 
		{
			get; 	
			protected set;
		}

		public int OnDutyWorkCycleLength 
		{
			get; 	
			protected set;
		}

		public int MaxOnDutyWorkCycleTimeMinutes 
		{
			get;
			protected set; 
		}

		public string OnDutyWorkCycleComposition 
		{
			get; 	
			protected set;
		}
		public int WorkCycleRestartMinRestMinutes 
		{
			get; 
			protected set;
		}

		public string WorkCycleRestComposition 
		{
			get; 	
			protected set;
		}

		public int MinimumWorkCycleRestartIntervalMinutes 
		{
			get;
			protected set; 
		}

		public TimeSpan FirstWorkCycleRestWindowStartTime 
		{
			get;
			protected set; 
		}

		public TimeSpan FirstWorkCycleRestWindowEndTime 
		{
			get;
			protected set; 
		}

		public TimeSpan SecondWorkCycleRestWindowStartTime 
		{
			get;
			protected set; 
		}

		public TimeSpan SecondWorkCycleRestWindowEndTime 
		{
			get;
			protected set; 
		}

		/// <summary>
		/// Backing fields for the two properties with explicit accessors. Other members may read
		/// these directly.
		/// </summary>
		int maxDutyShiftTimeMinutes;

		int maxDutyShiftDrivingTimeMinutes;

		public int MaximumAdverseDriveTimeMinutes 
		{
			get;
			set;
		}

		public int MinEgregiousTimeMinutes 
		{
			get;
			protected set; 
		}

		public int MaximumInCabOffDutyTimeMinutes 
		{
			get;
			protected set; 
		}

		public int OilWellWaitEnable 
		{
			get;
			protected set; 
		}

		public int MaxBigDayDutyShiftTimeMinutes 
		{
			get;
			protected set; 
		}

		public int BigDayConsecutivePastDutyShifts 
		{
			get;
			protected set; 
		}

		public int BigDayCyclesPastDutyShifts 
		{
			get;
			protected set; 
		}

		public int MaxQualifiedDutyShiftMinutes 
		{
			get;
			protected set; 
		}

		public int QualifiedDutyShiftReturnHome 
		{
			get;
			protected set; 
		}

		public int BigDayCycleLength 
		{
			get;
			protected set; 
		}

		public int MaximumBigDaysAllowed 
		{
			get;
			protected set; 
		}

		public bool EldExemptDriverEnable 
		{
			get;
			protected set; 
		}

		public ELDDriverExemptionType ExemptionType 
		{
			get;
			protected set; 
		}

		public int ExemptionRadius 
		{
			get;
			protected set; 
		}

		public int MaxExemptTimeMinutes 
		{
			get;
			protected set; 
		}

		public bool ExemptionReturnHomeEnable 
		{
			get;
			protected set; 
		}

		public int WorkCycleDriveTimeExemptionEnable 
		{
			get;
			protected set; 
		}

		public int ExemptionWindowEnable 
		{
			get;
			protected set; 
		}

		public DateTime ExemptionWindowStartDate 
		{
			get;
			protected set; 
		}

		public DateTime ExemptionWindowEndDate 
		{
			get;
			protected set; 
		}

		public bool ExplosiveAttendanceEnable 
		{
			get;
			protected set; 
		}

		public int MinimumDriveWorkTimeMinutes 
		{
			get;
			protected set; 
		}

		public int MinimumOnDutyWorkTimeMinutes 
		{
			get;
			protected set; 
		}

		public int MaximumOffDutyWorkTimeMinutes 
		{
			get;
			protected set; 
		}

		public int MaximumSleeperBerthWorkTimeMinutes 
		{
			get;
			protected set; 
		}

		public int MaximumDriveRestTimeMinutes 
		{
			get;
			protected set; 
		}

		public int MaximumOnDutyRestTimeMinutes 
		{
			get;
			protected set; 
		}

		public int MinimumOffDutyRestTimeMinutes 
		{
			get;
			protected set; 
		}

		public int MinimumSleeperBerthRestTimeMinutes 
		{
			get;
			protected set; 
		}

		public int RegulationIndex 
		{
			get;
			protected set; 
		}

		public string ExemptDrivingComment 
		{
			get;
			protected set; 
		}

		public string ExemptDrivingLabel 
		{
			get;
			protected set; 
		}

		public SBShiftResetOptionType SBShiftResetOption 
		{
			get;
			protected set; 
		}

		public int MaxAdverseDutyShiftTimeMinutes 
		{
			get;
			protected set; 
		}

		public ELDDriverLogSummary LogSummary 
		{
			get; 
			private set; 
		}

		#endregion

		public ELDDriverInfo(string driverID) : this()
		{
			DriverID = driverID;
		}

		/// <summary>
		/// Defaults stand in until an HS,5 message is applied. Hour-based limits are stored in
		/// minutes to match the parsed values.
		/// </summary>
		public ELDDriverInfo()
		{
			DriverOption1 = DriverOption1enum.NONE;
			LogLength = 7;

			// Default 14 hours in Back1 and Back2
			MaxDutyShiftTimeMinutes = 14 * MINUTES_PER_HOUR;
			DutyShiftComposition = "ND";

			// Default 10 hours off duty to reset the Back1 and Back2
			DutyShiftResetMinRestMinutes = 10 * MINUTES_PER_HOUR;
			DutyShiftResetComposition = "FS";

			// Not Implemented in Regulation 0 - No Sleeper Berth Period
			SBPeriodAMinRestMinutes = 0;
			SBPeriodAComposition = "";

			// Not Implemented in Regulation 0 - No Sleeper Berth Period
			SBPeriodBMinRestMinutes = 0;
			SBPeriodBComposition = "";

			SBMinTotalRestTimeMinutes = 8 * MINUTES_PER_HOUR;
			SBDutyShiftCompsition = "FS";

			// Max 4 hours before a 30 minute break must be taken
			MaxLaborBreakIntervalMinutes = 4 * MINUTES_PER_HOUR;

			// Not implemented in Regulation 0 - No Required Rest Break
			MaxRestBreakIntervalMinutes = 3 * MINUTES_PER_HOUR;
			BreakIntervalComposition = "NDFS";
		
			MinRestBreakTimeMinutes = 30;
			RestBreakComposition = "NFS";

			// Only Applies to US - Not Canada - Ignore Value
			MaxDutyShiftDrivingTimeMinutes = 10 * MINUTES_PER_HOUR;

			// Only Applies to Regulation 0 - No Weekly Drive Cycle
			MaxDriveCycleDrivingTimeMinutes = 0 * MINUTES_PER_HOUR;
			DriveCycleLength = 8;
			OnDutyWorkCycleLength = 7;
			// Given directly in minutes, not multiplied by MINUTES_PER_HOUR like the limits around
			// it.
			MaxOnDutyWorkCycleTimeMinutes = 4000;
			OnDutyWorkCycleComposition = "ND";

			// Only Applies to Regulation 3
			WorkCycleRestartMinRestMinutes = 34 * MINUTES_PER_HOUR;
			WorkCycleRestComposition = "F";
			MinimumWorkCycleRestartIntervalMinutes = 120 * MINUTES_PER_HOUR;
			FirstWorkCycleRestWindowStartTime = new TimeSpan(1,0,0);
			FirstWorkCycleRestWindowEndTime  = new TimeSpan(5,0,0);
			SecondWorkCycleRestWindowStartTime  = new TimeSpan(1,0,0);
			SecondWorkCycleRestWindowEndTime  = new TimeSpan(5,0,0);

			MaximumAdverseDriveTimeMinutes = 12 * MINUTES_PER_HOUR;
			MinEgregiousTimeMinutes = 0 * MINUTES_PER_HOUR;
			MaximumInCabOffDutyTimeMinutes = 2 * MINUTES_PER_HOUR;
			OilWellWaitEnable = YesOrNo125.No;

			MaxBigDayDutyShiftTimeMinutes = 12 * MINUTES_PER_HOUR;
			BigDayConsecutivePastDutyShifts = 2;
			BigDayCyclesPastDutyShifts = 3;
			// Not multiplied here, though the parsed value is converted from hours.
			MaxQualifiedDutyShiftMinutes = 16;
			QualifiedDutyShiftReturnHome = 0;
			BigDayCycleLength = 8;
			MaximumBigDaysAllowed = 3;

			EldExemptDriverEnable = false;
			ExemptionRadius = 150;
			MaxExemptTimeMinutes = 14 * MINUTES_PER_HOUR;
			ExemptionReturnHomeEnable = true;
			WorkCycleDriveTimeExemptionEnable = 0;
			ExemptionWindowEnable = 0;
			// Both window dates default to 1 January 0001, which is also what an empty date field
			// parses to.
			ExemptionWindowStartDate = DateTime.MinValue.Date;
			ExemptionWindowEndDate = DateTime.MinValue.Date;
			ExplosiveAttendanceEnable = false;

			MinimumDriveWorkTimeMinutes = 15;
			MinimumOnDutyWorkTimeMinutes = 15;
			MaximumOffDutyWorkTimeMinutes = 10;
			MaximumSleeperBerthWorkTimeMinutes = 10;
			MaximumDriveRestTimeMinutes = 10;
			MaximumOnDutyRestTimeMinutes = 15;
			MinimumOffDutyRestTimeMinutes = 15;
			MinimumSleeperBerthRestTimeMinutes = 15;

			RegulationIndex = 0;

			// Built after all limits are set, since it is given this instance.
			LogSummary = new ELDDriverLogSummary(this);
			eldService = Evteza.ServiceContainer.GetService<IELDService>();
			ExemptDrivingLabel = "Hyrail";
			ExemptDrivingComment = "Hyrail";
			SBShiftResetOption = SBShiftResetOptionType.AfterFirstRest;
			// Must stay after MaxDutyShiftTimeMinutes is assigned, or it would take 0. With the
			// defaults it is 840.
			MaxAdverseDutyShiftTimeMinutes = MaxDutyShiftTimeMinutes;
		}

		#region Private Methods

		/// <summary>
		/// Parses an HS,5 settings message into this instance. Fields are read strictly by
		/// position, starting at index 5, so inserting, removing or reordering a read shifts every
		/// later field. Diagnostics are shown before any field is read. Failures are raised as
		/// exceptions rather than swallowed here.
		/// </summary>
		internal void fromSMDP(SmdpMessage smdp)
		{
			List<TSCode> TSCodes = new List<TSCode>();
			string errorMessage = "";
			// The field count is checked first. Index-based reads below fail if the message is
			// short.
			if (smdp.Count <= 81) errorMessage += string.Format("Incomplete HS,5 Message Received. Expected 84 fields, received {0}", smdp.Count);
			TSCodes.Add(new TSCode { Code = "Ts1004", InErrorState = smdp.Count <= 81 });
			//  Set HI property
			if (string.IsNullOrEmpty(smdp[5])) errorMessage += "DriverID field cannot be empty!";
			TSCodes.Add(new TSCode { Code = "Ts1005", InErrorState = string.IsNullOrEmpty(smdp[5]) });
			if (string.IsNullOrEmpty(smdp[6])) errorMessage += "Password field cannot be empty!";
			TSCodes.Add(new TSCode { Code = "Ts1006", InErrorState = string.IsNullOrEmpty(smdp[6]) });

			// The popup goes out before the throw, so the diagnostics screen gets every code on
			// every message, whether it is in the error state or not.
			popupService.Popup("Diagnostics.DataRecording", TSCodes);
			if (!string.IsNullOrEmpty(errorMessage)) 
			{
				// All three checks are collected first so one exception reports every problem at
				// once. Nothing has been assigned yet, so a rejected message leaves the current
				// settings unchanged.
				throw new Exception(errorMessage);
			}
			// The index is pre-incremented before each read, so the first read is field 5, the
			// DriverID checked above.
			int index = 4;

			try
			{
				// Drivers ID
				DriverID = smdp[++index]; 			// Driver ID
				Password = smdp[++index]; 			// Password
				LicenseNumber = smdp[++index]; 			// License Number
				LicenseExpiry = GetDateFromString(smdp[++index]); 	// License Expiry
				LicenseState = smdp[++index]; 			// License State

				// HAI Driver Part
				Firstname = smdp[++index]; 			// First Name
				Lastname = smdp[++index]; 			// Last Name
				MiddleInitial = smdp[++index]; 			// Middle Initial
				HomeAddress = smdp[++index]; 			// HomeAddress
				AVL_ID = smdp[++index]; 			// AVLID
				LastStatus = (StatusCode)smdp.GetInt(++index); 			// LastStatus
				// Reads two fields. Arguments are evaluated left to right, so the first ++index is
				// argument {0} and the second is {1}. The format string puts the later field first
				// in the combined text.
				LastStatusTime = MessageHelper.GetUtc (Clock.UtcNow, string.Format("{1} {0}",smdp[++index],smdp[++index])); 	// LastStatus
				ExamDate = GetDateFromString(smdp[++index]); 	// ExamDate
				Phone = smdp[++index]; 			// Phone
				Email = smdp[++index]; 			// Email
				TimeZone = smdp[++index]; 		// TimeZone

				// ELD Part
				DriverOption1 = (DriverOption1enum)smdp.GetInt(++index); 		// Option1 - Use Driving Minutes Definition
				ELDRegulationName = smdp[++index]; 		// ELD Regulation Name

				LogLength = smdp.GetInt(++index); 	// Log Length - Must be 7 or 8

				// Duty Time Shifts - Backwards Compatible
				MaxDutyShiftTimeMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR; 	// Max time that can be recorded in Back1 and Back2
				DutyShiftComposition = smdp[++index]; 		// The duty status composition of Back1 and Back2

				// Sleeper Berth Duty Time Shifts - Backwards Compatible
				DutyShiftResetMinRestMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR; 	// Off duty or sleeper berth time that needs to be recorded to reset Back1 and Back2
				DutyShiftResetComposition = smdp[++index]; 		// The duty status composition required to reset Back1 and Back2

				// Sleeper Berth Duty Time Shifts
				SBPeriodAMinRestMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR; 	// Off duty or sleeper berth time that needs to be recorded to reset Back1 and Back2
				SBPeriodAComposition = smdp[++index]; 			// The duty status composition required to reset Back1 and Back2

				SBPeriodBMinRestMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR; 	// Off duty or sleeper berth time that needs to be recorded to reset Back1 and Back2
				SBPeriodBComposition = smdp[++index]; 			// The duty status composition required to reset Back1 and Back2

				SBMinTotalRestTimeMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR; 			// Off duty or sleeper berth time that needs to be recorded to reset Back1 and Back2
				SBDutyShiftCompsition = smdp[++index]; 			// The duty status composition required to reset Back1 and Back2

				// Labor Duty Break Rules
				MaxLaborBreakIntervalMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR; 		// Max time driving or on-duty not driving before a break must be taken
				MaxRestBreakIntervalMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR; 			// Max time driving or on-duty not driving before a rest break must be taken
				BreakIntervalComposition = smdp[++index]; 		// Duty Status Composition required (Min 30 minutes of off duty or sleeper berth time)
				// Unlike the hour fields around it, this field is already in minutes and is not
				// multiplied.
				MinRestBreakTimeMinutes = smdp.GetInt(++index); 			// Min Rest Break Time Minutes
				RestBreakComposition = smdp[++index]; 			// Duty Status Composition required (Min 30 minutes of off duty or sleeper berth time)

				// Duty Shift 10 Hour Rules
				MaxDutyShiftDrivingTimeMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR; 		// US Max time driving permitted in a Duty Shift. Not applicable to Canada.
				MaxDriveCycleDrivingTimeMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR; 	// Canada Max time driving permitted in a Drive Cycle.
				DriveCycleLength = smdp.GetInt(++index); 			// Canada Length of a Drive Cycle.

				// Canada - On Duty Work Cycle
				OnDutyWorkCycleLength = smdp.GetInt(++index); 	// Canada Length of On Duty Work Cycle
				MaxOnDutyWorkCycleTimeMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR; 	// Max time driving or on duty (not driving) permitted in an On Duty Work Cycle
				OnDutyWorkCycleComposition = smdp[++index]; 		// Required composition of Off Duty or SB time to reset an On Duty Work Cycle
				WorkCycleRestartMinRestMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR; 	// Minimum Off Duty or Sleeper Berth time to restart a Work Cycle. Not applicable to US.
				WorkCycleRestComposition = smdp[++index]; 		// Required composition of Off Duty or SB time to restart a Work Cycle. Not applicable to US.
				MinimumWorkCycleRestartIntervalMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR; 	// Minimum time to restart a Work Cycle.  Not applicable to US.
				FirstWorkCycleRestWindowStartTime = GetTimeSpanFromString(smdp[++index]); 			// Start Time for Off Duty or SB Time in a Work Cycle window. Should be 60 minutes prior to the main sleep duty shift start.
				FirstWorkCycleRestWindowEndTime = GetTimeSpanFromString(smdp[++index]); 			// End Time for Off Duty or SB Time in a Work Cycle window. Should be 60 minutes after the main sleep duty shift start.
				SecondWorkCycleRestWindowStartTime = GetTimeSpanFromString(smdp[++index]); 		// Start Time for Off Duty or SB Time in a Work Cycle window. Should be 60 minutes prior to the main sleep duty shift start.
				SecondWorkCycleRestWindowEndTime = GetTimeSpanFromString(smdp[++index]); 		// End Time for Off Duty or SB Time in a Work Cycle window. Should be 60 minutes after the main sleep duty shift start.

				// Canada - Egregious Rule and Wait Time Switch

				MaximumAdverseDriveTimeMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR; 			// Canada Max time driving permitted in a Duty Shift if another driver gets involved. Not applicable to US.
				MinEgregiousTimeMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR; 	// Canada Max time in an In Cab "on duty not driving" condition permitted in a Duty Shift
				MaximumInCabOffDutyTimeMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR; 	// Maximum amount of time in a Duty Shift that the driver can record his status as Off Duty
				OilWellWaitEnable = smdp.GetInt(++index);
				// Canada - Big Day Rules

				MaxBigDayDutyShiftTimeMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR;
				BigDayConsecutivePastDutyShifts = smdp.GetInt(++index);
				BigDayCyclesPastDutyShifts = smdp.GetInt(++index);
				// Multiplied as hours here. The constructor default of 16 is assigned without
				// multiplying.
				MaxQualifiedDutyShiftMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR;
				QualifiedDutyShiftReturnHome = smdp.GetInt(++index);
				BigDayCycleLength = smdp.GetInt(++index);
				MaximumBigDaysAllowed = smdp.GetInt(++index);
				ExemptionType = ELDEnums.ToExemptionType(smdp[++index]);
				// Exemption is enabled only for the Exempt type. All other types
				// leave it false.
				EldExemptDriverEnable = ExemptionType == ELDDriverExemptionType.Exempt;
				ExemptionRadius = smdp.GetInt(++index); 	// Required distance away from Terminal Home Base to allow timers to reset and continue driving
				MaxExemptTimeMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR; 	// Max time allowed driving when the driver is permitted to reset timers
				ExemptionReturnHomeEnable = smdp.GetBool(++index); 	// Specifies whether the driver would have to return within the restricted radius
				WorkCycleDriveTimeExemptionEnable = smdp.GetInt(++index);  // Exempt the On Duty Work Cycle and Drive Cycle from being recorded when exemption enabled.
				ExemptionWindowEnable = smdp.GetInt(++index);  // Specifies if the exemption is within a date window
				ExemptionWindowStartDate = GetDateFromString(smdp[++index]);  // Start date of the exemption window. Only applicable if ExemptionWindowEnable
				ExemptionWindowEndDate = GetDateFromString(smdp[++index]);  // End date of the exemption window. Only applicable if ExemptionWindowEnable
				ExplosiveAttendanceEnable = smdp.GetBool(++index);

                // These eight thresholds are taken as minutes, with no hour conversion.
                MinimumDriveWorkTimeMinutes = smdp.GetInt(++index);
                MinimumOnDutyWorkTimeMinutes = smdp.GetInt(++index);
                MaximumOffDutyWorkTimeMinutes = smdp.GetInt(++index);
                MaximumSleeperBerthWorkTimeMinutes = smdp.GetInt(++index);
                MaximumDriveRestTimeMinutes = smdp.GetInt(++index);
                MaximumOnDutyRestTimeMinutes = smdp.GetInt(++index);
                MinimumOffDutyRestTimeMinutes = smdp.GetInt(++index);
                MinimumSleeperBerthRestTimeMinutes = smdp.GetInt(++index);

                RegulationIndex = smdp.GetInt(++index);

				// Optional trailing fields let shorter messages still parse. Count is a field
				// count and index is zero-based, so Count >= index + 2 means index + 1 exists.
				// The label is read only after the comment. A missing one keeps its current
				// value, "Hyrail" on a fresh instance.
				if (smdp.Count >= index + 2)
				{
					ExemptDrivingComment = smdp[++index];
					if (smdp.Count >= index + 2)
						ExemptDrivingLabel = smdp[++index];
				}
				// With no field left, the option is explicitly reset to AfterFirstRest rather than
				// left at its previous value.
				if (smdp.Count > index + 1)
				{
					SBShiftResetOption = (SBShiftResetOptionType)smdp.GetInt(++index);
				}
				else
				{
					SBShiftResetOption = SBShiftResetOptionType.AfterFirstRest;
				}
				// With no field left, this keeps its current value. On a fresh instance that is
				// the constructor default of 840, copied from MaxDutyShiftTimeMinutes.
				if (smdp.Count > index + 1)
				{
					MaxAdverseDutyShiftTimeMinutes = smdp.GetInt(++index) * MINUTES_PER_HOUR;
				}
			}
			catch (Exception exc)
			{
				// Any read or conversion failure is rethrown with the index reached, which points
				// at the failing field. Fields read before it have already been overwritten, so an
				// instance can be left partly updated.
				throw new Exception(string.Format("Error Decoding HS,5 Message - Failed on Field Index={0}", index), exc);
			}
			// A new summary is built only after every field has parsed, so it sees the complete
			// new settings.
			LogSummary = new ELDDriverLogSummary(this);
		}

		/// <summary>
		/// Parses DDMMYYYY or DDMMYY. A two-digit year is prefixed with "20", so "310125" gives 31
		/// January 2025. Null, empty or blank input gives 1 January 0001 with Kind Utc. Unparsable
		/// digits or an impossible date are logged and return DateTime.MinValue, whose Kind is not
		/// Utc.
		/// </summary>
		DateTime GetDateFromString(string value)
		{
			DateTime date = DateTime.MinValue;
			int year = 1;					// default to year 0001
			int month = 1;					// default to January
			int day = 1; 					// default to 1st day of month
			try
			{
				if (!string.IsNullOrEmpty(value) && value.Trim() != string.Empty)
				{
					string text = value.Trim();
					if (text.Length >= 2)
					{
						day = int.Parse(text.Substring(0, 2));
					}
					if (text.Length >= 4)
					{
						month = int.Parse(text.Substring(2, 2));
					}
					if (text.Length >= 8)
					{
						year = int.Parse(text.Substring(4, 4));
					}
					else if (text.Length >= 6)
					{
						year = int.Parse("20" + text.Substring(4, 2));
					}
					else
					{
						// Reached only for input of 2 to 5 characters. The date here is still
						// DateTime.MinValue.
						year = date.Month > month || date.Day > day ? date.Year + 1 : date.Year;
					}
				}
				// Always midnight UTC. Trailing characters beyond the eighth are ignored.
				date = new DateTime(year, month, day, 0, 0, 0, DateTimeKind.Utc);
			}
			catch (Exception)
			{
				Logger.Error("ELDDriverInfo", "GetDateFromString()", value);
			}
			return date;
		}

		/// <summary>
		/// Parses HHMM or HHMMSS, so "0130" gives 1:30:00 and "013045" gives 1:30:45. Input shorter
		/// than 4 characters, or input that fails to parse, gives zero. Failures are logged and not
		/// thrown.
		/// </summary>
		TimeSpan GetTimeSpanFromString(string value)
		{
			TimeSpan ts = new TimeSpan(0, 0, 0);
			int hour = 0;
			int minute = 0;
			int second = 0;
			try
			{
				if (!string.IsNullOrEmpty(value) && value.Trim() != string.Empty)
				{
					string text = value.Trim();
					if (text.Length >= 4)
					{
						hour = int.Parse(text.Substring(0, 2));
					}
					if (text.Length >= 4)
					{
						minute = int.Parse(text.Substring(2, 2));
					}
					if (text.Length >= 6)
					{
						second = int.Parse(text.Substring(4, 2));
					}
				}
				// TimeSpan accepts hours above 23 and minutes or seconds above 59 and rolls them
				// over, so "2575" gives 1 day, 2:15:00 rather than an error.
				ts = new TimeSpan(hour, minute, second);
			}
			catch (Exception)
			{
				Logger.Error("ELDDriverInfo", "GetTimeSpanFromString()", value);
			}
			return ts;
		}

		#endregion
	}
}
