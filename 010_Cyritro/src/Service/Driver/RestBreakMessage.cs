/*
 * Holds two alert flags, both on by default, taken from fields 5 and 6 of a seven-field SMDP
 * message. A message with the wrong field count, or one whose fields fail to parse, is marked
 * InvalidData. When either flag changes, the state is marked Modified and settingChanged is
 * invoked. ToString writes the flags back as "34,a,b" using 1 and 0. Enabled is true if either
 * flag is on.
 */
using System;


using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;
using Evteza.Diagnostics;

namespace Cyritro.Service.Driver
{
	public class RestBreakMessage: StatePersist
	{
		private const int NumOfFields=7;
		
		bool alertEnabled;
		bool specificAlertEnabled;
		internal Action<RestBreakMessage> settingChanged;

		internal bool oldEnabled;
		
		public RestBreakMessage ()
		{
			alertEnabled=true;
			specificAlertEnabled=true;
		}
		
		public override void ParseMessage (string msgType, SmdpMessage smdp)
		{
			if ( smdp.Count!=NumOfFields ) {
				smdp.Reason=SmdpMessage.AckReason.InvalidData;
				return;
			}
			
			try {
				bool aa=smdp.GetBool( 5, false );
				bool sa=smdp.GetBool( 6, false );
				
				// The combined Enabled value is captured before any flag is updated, so it keeps
				// the value from before this message even when the flags change.
				oldEnabled=Enabled;
				if ( alertEnabled!=aa || specificAlertEnabled!=sa ) {
					alertEnabled=aa;
					specificAlertEnabled=sa;
					OnSettingChanged();
				}
			}
			catch ( Exception ) {
				smdp.Reason=SmdpMessage.AckReason.InvalidData;
			}
		}
		
		private void OnSettingChanged () {
			Modified=true;
			if ( settingChanged!=null )
				settingChanged ( this );
		}
		
		public override string ToString ()
		{
			return string.Format( "34,{0},{1}", alertEnabled ? 1 : 0, specificAlertEnabled ? 1 : 0 );
		}

		internal bool SpecificAlertEnabled { get { return specificAlertEnabled; } }
		internal bool Enabled { get { return alertEnabled || specificAlertEnabled; } }
	}
}
