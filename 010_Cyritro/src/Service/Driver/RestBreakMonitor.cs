/*
 * Drives the break-alert state, which is stored on WorkTimeService and read or written here
 * through a property. Run checks alerts while working. Otherwise it moves to RestOver once the
 * counted rest reaches the minimum rest time. Alerts go only one way through CheckRestAlert:
 * Normal to FirstAlert, then to SecondAlert when no work time remains. AdjustBreakAlertState works
 * the state out again from the remaining time.
 */
using Evteza;

namespace Cyritro.Service.Driver
{
	public class RestBreakMonitor
	{
		private const string TAG="RestBreakMonitor";
		
		private readonly WorkTimeService wktmService;
		private readonly DriverService driverService;

		public RestBreakMonitor( WorkTimeService service ) {
			wktmService=service;
			driverService=wktmService.driverService;
			
			BreakAlertState=BreakAlertState.Normal;
		}

		public BreakAlertState BreakAlertState {
			get { return wktmService.BreakAlertState; }
			set { wktmService.BreakAlertState=value; }
		}

		internal void Reset () {
			BreakAlertState=BreakAlertState.Normal;
		}

		internal void AdjustBreakAlertState() {
			// Only runs while working and only from a state other than Normal. The state becomes
			// Normal if the remaining seconds are above the first-alert threshold, SecondAlert if
			// exactly 0 remain, and FirstAlert in between.
			if ( !wktmService.WorkState )
				return;

			if ( BreakAlertState==BreakAlertState.Normal )
				return;
			
			int sec=wktmService.RemainWorkTime();
			if ( sec>AccumulativeTime.TotalSeconds(wktmService.RbpSetting.firstAlertTime) ) {
				BreakAlertState=BreakAlertState.Normal;
			}
			else if ( sec==0 ) {
				BreakAlertState=BreakAlertState.SecondAlert;
			}
			else   {
				BreakAlertState=BreakAlertState.FirstAlert;
			}
		}

		internal void Run( RestBreakParamSettingMessage rbpSetting ) {
			if ( driverService.statusService.WorkState==true )
				CheckRestAlert( rbpSetting );
			else if ( BreakAlertState!=BreakAlertState.RestOver ) {
				// RestOver is set only once. Later calls skip this check until the state is
				// changed elsewhere.
				if ( (int)(wktmService.restTime.TotalDuration.TotalSeconds)>=AccumulativeTime.TotalSeconds(rbpSetting.minRestTime) )
					BreakAlertState=BreakAlertState.RestOver;
			}
		}
		
		private void CheckRestAlert ( RestBreakParamSettingMessage rbpSetting ) {
			if ( !wktmService.driverService.LoginState )
				return;
			
			if ( wktmService.driverService.ServiceLevel!=3 )
				return;
			
			int remainSecs=wktmService.RemainWorkTime();
			// Nothing happens until the remaining work seconds fall to the first-alert threshold
			// or below.
			if ( remainSecs>AccumulativeTime.TotalSeconds(rbpSetting.firstAlertTime) )
				return;
			
			switch ( BreakAlertState ) {
				case BreakAlertState.Normal:
					// When firstAlertTime is ZERO, suppress First alert 
					if ( AccumulativeTime.TotalSeconds(rbpSetting.firstAlertTime)>1 ) {
						wktmService.SendDriverBreakAlert( BreakAlertReason.First );
						wktmService.OnRestBreakAlert( RestBreakEvent.FirstBreakAlert );
					}
					// The state moves to FirstAlert even when the first alert is suppressed, so
					// the second alert can still follow at zero.
					BreakAlertState=BreakAlertState.FirstAlert;
					break;
				case BreakAlertState.FirstAlert:
					if ( remainSecs==0 ) {
						wktmService.SendDriverBreakAlert( BreakAlertReason.Second );
						wktmService.OnRestBreakAlert( RestBreakEvent.SecondBreakAlert );
						BreakAlertState=BreakAlertState.SecondAlert;
					}
					break;
			}
		}
	}
}
