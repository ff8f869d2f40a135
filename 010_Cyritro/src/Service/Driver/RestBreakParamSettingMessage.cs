/*
 * Holds rest-break parameters: maximum driving time, minimum rest, minimum break duration,
 * first-alert time, and a driver PIN for the Dedicated subtype. ParseMessage parses into a new
 * instance, so a bad message leaves the current values untouched. The message is accepted only if
 * its text form differs from the current one. The values are then copied, Modified is set, and
 * ChangedAction is called with the subtype as an int. ToString gives "32,..." for Default, or
 * "33,...,pin" for Dedicated, and this text is also used for comparison.
 */
using System;

using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Driver
{
	public class RestBreakParamSettingMessage: StatePersist
	{
		private const int NumOfFields=10;
		
		private const int CONST_MaxDrivingTime=270;
		private const int CONST_MinRestTime=45;
		private const int CONST_MinDurationOfBreak=15;
		private const int CONST_FirstAlertTime=10;
		
		private const int CONST_MaxTime=65535;

		internal int maxDrivingTime;
		internal int minRestTime;
		internal int minDurationOfBreak;
		internal int firstAlertTime;
		internal SubType subMsgType;
		internal string driverPin;

		public Action<int> ChangedAction { get; set; }

		internal RestBreakParamSettingMessage( SubType subType ) {
			subMsgType=subType;
			
			maxDrivingTime=CONST_MaxDrivingTime;
			minRestTime=CONST_MinRestTime;
			minDurationOfBreak=CONST_MinDurationOfBreak;
			firstAlertTime=CONST_FirstAlertTime;
			driverPin="0";
		}

		private void OnConfigurationChanged ( string msgId ) {
			if ( ChangedAction!=null )
				ChangedAction( (int)subMsgType );
		}

		public override void ParseMessage ( string msgType, SmdpMessage smdp ) {
			// A temporary instance holds partial or invalid input. On failure it is dropped, and
			// the caller sees only smdp.Reason.
			RestBreakParamSettingMessage rbc=new RestBreakParamSettingMessage( subMsgType );
			rbc.Parse( smdp );
			
			if ( smdp.Reason!=SmdpMessage.AckReason.NoReason )
				return;
			
			// A message equal in every field to the current values causes no copy, no Modified
			// flag and no callback.
			if ( rbc.ToString().Equals(ToString()) )
				return;
			
			Clone( rbc );
			
			OnConfigurationChanged( msgType );
		}

		private void Parse( SmdpMessage smdp ) {
			// The expected count is 10 for Dedicated and 9 for Default. A message with the wrong
			// count is rejected before any field is read.
			int fields = NumOfFields;
			if ( subMsgType==SubType.Default )
				fields--; // one less field than dedicated
			
			if ( smdp.Count!=fields ) {
				smdp.Reason=SmdpMessage.AckReason.InvalidData;
				return;
			}
			
			try {
				maxDrivingTime=smdp.GetInt( 5 );
				minRestTime=smdp.GetInt( 6 );
				minDurationOfBreak=smdp.GetInt( 7 );
				firstAlertTime=smdp.GetInt( 8 );
				
				if ( subMsgType==SubType.Dedicated ) {
					driverPin=smdp[9];
				}

				// Validate does not reject values. It replaces out-of-range ones with defaults, so
				// a parsed message with bad numbers is still accepted.
				Validate();
			}
			catch ( Exception ) {
				smdp.Reason=SmdpMessage.AckReason.InvalidData;
			}
		}
		
		private void Validate() {
			// Maximum driving time and minimum rest must be within 1..65535, while break duration
			// and first-alert time may be 0. For example, a maxDrivingTime of 0 or 70000 becomes
			// 270.
			if ( maxDrivingTime<1 || maxDrivingTime>CONST_MaxTime )
				maxDrivingTime=CONST_MaxDrivingTime;

			if ( minRestTime<1 || minRestTime>CONST_MaxTime )
				minRestTime=CONST_MinRestTime;

			if ( minDurationOfBreak<0 || minDurationOfBreak>CONST_MaxTime )
				minDurationOfBreak=CONST_MinDurationOfBreak;

			if ( firstAlertTime<0 || firstAlertTime>CONST_MaxTime )
				firstAlertTime=CONST_FirstAlertTime;

			if ( subMsgType==SubType.Default )
				return;

			try {
				// A PIN that is not numeric, or falls outside 0..999999, is replaced with "0".
				int pin=int.Parse( driverPin );
				if ( pin<0 || pin>999999 )
					driverPin="0";
			}
			catch ( Exception ) {
				driverPin="0";
			}
		}

		public override string ToString ()
		{
			string s=string.Format ("{0},{1},{2},{3},{4}",
			               (subMsgType==SubType.Dedicated) ? 33 : 32,
			               maxDrivingTime, minRestTime, minDurationOfBreak, firstAlertTime);
			if ( subMsgType==SubType.Dedicated )
				s+=","+driverPin;
			
			return s;
		}
		
		private void Clone(RestBreakParamSettingMessage rbc) {
			subMsgType=rbc.subMsgType;
			
			maxDrivingTime=rbc.maxDrivingTime;
			minRestTime=rbc.minRestTime;
			minDurationOfBreak=rbc.minDurationOfBreak;
			firstAlertTime=rbc.firstAlertTime;
			
			driverPin=rbc.driverPin;
			
			Modified=true;
		}
	}
}
