/*
 * Counts work time, which grows only while the work state is on. At service level 3, Percentage is
 * the counted seconds over the maximum driving time, capped at 1, and it is 0 once rest is over.
 * ToString shows the remaining work time, or a fixed text for the rest-over, overdue and
 * not-required cases.
 */
#define D
using System;

namespace Cyritro.Service.Driver
{
	public class WorkAccumulativeTime: AccumulativeTime
	{
		public WorkAccumulativeTime( WorkTimeService workTimeService ): base( "Work", workTimeService ) { }

		public override TimeSpan Duration {
			get {
				if ( WorkState )
					return base.Duration;

				return TimeSpan.Zero;
			}
		}

		public override float Percentage
		{
			get {
				if ( driverService.ServiceLevel==3 && worktimeService.BreakAlertState!=BreakAlertState.RestOver ) {
					float sec=TotalSeconds( worktimeService.RbpSetting.maxDrivingTime );
					// Counted seconds are truncated to an int and divided by a float, so the
					// result is a fraction. For example, 8100 of 16200 gives 0.5.
					var refSec=(int)TotalDuration.TotalSeconds;
					if ( sec>0 )
						return Math.Min( 1, refSec/sec );
				}
				
				return 0;
			}
		}

		public override string ToString ()
		{
			// Empty text below service level 3. The minimum rest is shown after rest is over, and
			// "overdue" at the second alert or when zero remains.
			if ( driverService.ServiceLevel<3 )
				return string.Empty;
			
			if ( worktimeService.BreakAlertState==BreakAlertState.RestOver )
				return SpanToString(FormMinutes( worktimeService.RestBreakParam.minRestTime ));
			
			if ( worktimeService.BreakAlertState==BreakAlertState.SecondAlert )
				return "overdue";
			
			if ( WorkState ) {
				int time=(int)worktimeService.RemainWorkTime();
				if ( time==0 )
					return "overdue";
				else
					return SpanToString(TimeSpan.FromSeconds(time));
			}
			
			return "notreq";
		}
	}
}
