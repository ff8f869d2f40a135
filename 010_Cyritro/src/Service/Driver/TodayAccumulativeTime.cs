using System;

namespace Cyritro.Service.Driver
{
	/// <summary>
	/// Counts today's time, which grows only while the work state is on. The shown time is zero at
	/// service level 1 or below. While working it is the counted total; otherwise it is Span.
	/// </summary>
	public class TodayAccumulativeTime: AccumulativeTime
	{
		public TodayAccumulativeTime( WorkTimeService workTimeService ): base( "Today", workTimeService ) { }

		public override TimeSpan Duration {
			get {
				if ( WorkState )
					return base.Duration;

				return TimeSpan.Zero;
			}
		}

		public override string ToString ()
		{
			TimeSpan ts=TimeSpan.Zero;
			if ( driverService.ServiceLevel>1 ) {
				if ( WorkState ) {
					ts=TotalDuration;
				}
				else {
					ts=Span;
				}
			}
			
			return SpanToString( ts );
		}

		public void CheckOverNight () {
			// Any difference in local day of year starts a new day, including the change of year.
			// After the reset, counting restarts at once if working.
			int todayDoy=Clock.UtcNow.ToLocalTime().DayOfYear;
			int startDoy=startTime.ToLocalTime().DayOfYear;

			if ( todayDoy-startDoy==0 )
				return;

			Reset ();
			if ( WorkState )
				BeginActive ();
		}
	}
}
