using System;

namespace Cyritro.Service.DVIR.Diatoms
{
	/// <summary>
	/// The values are message type codes; the examples below show the wire layout for each type.
	/// </summary>
	public enum DvirMsgType
	{

		/// <summary>
		/// Identifies that there is no PDI Msg Type parsed
		/// </summary>
		None = 0,
		/// <summary>
		/// 
		/// Bq @ID:<DriverPin>@EFGP,<Message_GUID>
		///				<LoginState> => MsgField1, index=9
		///	INI: STATE_PDI => "diatom.dvir.driver.verified"; 
		///				"1" - driver verified (logged into PDI)
		///				"2" - driver login failed (logged into PDI)
		///				"3" - driver logged out of PDI		
		/// 
		/// BqR @ID:<Driver_ID>@EFGRmhg,11186702643105919,31<DeviceID>ffffffffffffffff,0,0,8767270,3,9,0,0,0,1@
		/// </summary>
		Login = 1,
		/// <summary>
		/// 
		/// BqL @EFGL,<DriverPin>,<Message_GUID>
		///				<LoginState> => MsgField1, index=9
		///	INI: STATE_PDI => "diatom.dvir.driver.verified"; 
		///				"1" - driver verified (logged into PDI)
		///				"2" - driver login failed (logged into PDI)
		///				"3" - driver logged out of PDI		
		/// </summary>
		LoginResponse = 2,
		/// <summary>
		/// Has no wire example of its own.
		/// </summary>
		RequestReportList = 3,
		/// <summary>
		/// (inspection,vechile,report,comp report)
		/// /// <Bodytype>
		///				0 – Power Unit
		///				1 – Trailer 1
		///				2 – Trailer 2
		///	INI: VEHICLE_DATA => "dvir.inspection.vehicle.data"; 
		///				"<BodyType>,<BodyNumber>",
		///				"0,<TractorNumber>",
		///				"1,<TrailerNumb1>",
		///				"2,<TrailerNumb2>"
		/// <InspectionType> 
		///				0 – Pre-trip inspection
		///				1 – Post-trip inspection 
		///	INI: STATE_INSPECTIONTYPE => "dvir.inspection.state.type"; 
		///				"0" -  Pre-trip inspection 
		///				"1" - Post-trip inspection 
		/// <DefectType> 
		///				0 – No defects or deficiencies noted
		///				1 - Defects or deficiencies noted
		///				2 - Defects or deficiencies corrected 
		///	INI: STATE_DEFECTTYPE => "dvir.inspection.state.defect.type";
		///				"0" - No defects or deficiencies noted
		///				"1" - Defects or deficiencies noted
		///				"2" - Defects or deficiencies corrected 
		/// <REF> = 
		///	INI: REFNUM => "dvir.inspection.refnum"; <int>
		/// <LastUpdateDt> = <utc><"yyyyMMddHHmmss">
		///	INI: DATETIME => "dvir.inspection.last.updated.date"; <int>
		/// </summary>        
		Response = 4,
		/// <summary>
		/// 
		/// Bq @ID:<DriverPin>@EFGDGIM,11189466757066753,45<DeviceID>ffffffffffffffff,0,2,87759,5,-1,4,-1,-1,1,
		/// (<sectionID>,<partID>)(<sectionID>,<partID>)(<sectionID>,<partID>)...(<sectionID>,<partID>)
		/// Bq @ID:<DriverPin>@EFGDGIM,11187748435488769,2091<DeviceID>00001bc16d3f09d9ffffffffffffffff,0,0,0,1,13,1,@
		/// </summary>
		InspectionReport = 5,
		/// <summary>
		/// 
		/// BqU @ID:3128@EFGPAA,D1947910000000897,2710<DeviceID>ffffffffffffffff,8767270,3,9,3,20130701083843,3,0
		/// </summary>
		Update = 6,
		/// <summary>
		/// 
		/// BqV @ID:42@EFGT,D194790000000089,0<DeviceID>ffffffffffffffff,8767270,3,8,1
		/// </summary>
		InMotion = 7
	}
}
