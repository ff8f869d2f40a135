/*
 * Counts rest time, which grows only while the work state is off, and applies the rest-break rules
 * from the work-time service's settings. Percentage is progress toward the minimum rest time,
 * capped at 1, and is reported only at service level 3. BeginActive and EndActive run at the start
 * and end of a rest. Ending a rest can raise a too-short alert, reset the work time, or end
 * normally.
 */
#define D
using System;

namespace Cyritro.Service.Driver
{
	public class RestAccumulativeTime: AccumulativeTime
	{
		public RestAccumulativeTime( WorkTimeService workTimeService ): base( "Rest", workTimeService ) { }

		public override TimeSpan Duration {
			get {
				if ( !WorkState )
					return base.Duration;

				return TimeSpan.Zero;
			}
		}
		
		public override float Percentage
		{
			get {
				if ( driverService.ServiceLevel==3 ) {
					var sec=TotalSeconds( worktimeService.RbpSetting.minRestTime );
					var refSec=(float)TotalDuration.TotalSeconds;
					if ( sec>0 )
						return Math.Min( 1, refSec/sec );
				}
				return 0;
			}
		}

		public override  string ToString ()
		{
			var settings=worktimeService.RestBreakParam;
			if ( settings==null )
				return "";
			
			if ( WorkState ) {
				if ( worktimeService.BreakAlertState==BreakAlertState.SecondAlert ) {
					return SpanToString(FormMinutes( settings.minDurationOfBreak ));
				}
			}
			else {
				int sec=(int)TotalDuration.TotalSeconds;
				if ( sec<TotalSeconds( settings.minDurationOfBreak ) )
					return SpanToString(FormMinutes( settings.minDurationOfBreak ));
				if ( sec<TotalSeconds( settings.minRestTime ) )
					return SpanToString(TotalDuration);
			}
			
			return "notreq";
		}

		public override void BeginActive ()
		{
			base.BeginActive ();
			
			var settings=worktimeService.RestBreakParam;
			// With the defaults (rest 45, break 15) and 35 already counted: 35 plus 15 reaches 45,
			// so Span becomes 45-15 = 30. Past rest is capped this way, so one more full break
			// completes the rest.
			if ( (TotalDuration.TotalSeconds + TotalSeconds(settings.minDurationOfBreak))>=TotalSeconds(settings.minRestTime) ) {
				Span=FormMinutes( settings.minRestTime-settings.minDurationOfBreak );
			}
		}
		
		public override void EndActive ()
		{
			var settings=worktimeService.RestBreakParam;
			// A rest shorter than the minimum break raises a too-short alert. If the alert window
			// was being hidden, the flag is cleared instead and no alert is raised. The base
			// EndActive is skipped on both of these paths.
			if ( Duration.TotalSeconds<TotalSeconds(settings.minDurationOfBreak) ) {
				if ( worktimeService.HidingRestAlertWindow ) {
					worktimeService.HidingRestAlertWindow=false;
					return;
				}
					
				worktimeService.OnRestBreakAlert( RestBreakEvent.TooShortAlert );
			}
			else if ( TotalDuration.TotalSeconds>=TotalSeconds(settings.minRestTime) ) {
				worktimeService.ResetWorkTime();
			}
			else
				base.EndActive ();
		}
	}
}
