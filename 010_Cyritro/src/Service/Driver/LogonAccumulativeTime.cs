/*
 * Keeps the moment of login and the time counted since then. SetLoginTime(bool) sets the UTC login
 * moment or clears it, stores it as ISO text under the "logintime" settings key, and resets the
 * counted span. The overload with no arguments reads that key back. Duration is counted only while
 * logged in, and only at service level 1 or while the work state is on.
 */
using System;

using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Driver
{
	public class LogonAccumulativeTime: AccumulativeTime
	{
		internal const string LoginTimeKey="logintime";

		public DateTime? LoggedInTime { get; set; }

		public void SetLoginTime ( bool state)
		{
			string tmpIso = string.Empty;
			if ( state ) {
				LoggedInTime=Clock.UtcNow;
				tmpIso=DateTimeHelper.GetIsoTimeString( Clock.UtcNow );
			}
			else {
				LoggedInTime=null;
			}
			
			// On logout an empty string is stored. The reading overload then leaves LoggedInTime
			// null instead of trying to parse it.
			worktimeService.workTimeSettings.SetValue ( LoginTimeKey, tmpIso );
			Reset ();
		}

		internal void SetLoginTime ()
		{
			string tmpIso = worktimeService.workTimeSettings.GetValue ( LoginTimeKey, string.Empty);
			
			LoggedInTime=null;
			// Text that cannot be parsed is ignored on purpose, so LoggedInTime stays null rather
			// than failing the load.
			try {
				if ( !string.IsNullOrEmpty( tmpIso ) ) {
					DateTime dt=DateTimeHelper.ParseIsoTime( tmpIso, true );
					LoggedInTime=dt;
				}

			}
			catch ( Exception ) {
			}
		}

		public string GetLoginTime ( string fmtTime )
		{
			if ( !LoggedInTime.HasValue )
				return "";
			
			// The value is kept in UTC and turned into local time only here. An empty or null
			// format falls back to the default DateTime text.
			DateTime dt=LoggedInTime.Value.ToLocalTime();
			if ( string.IsNullOrEmpty( fmtTime ) )
				return dt.ToString();
			else
				return dt.ToString( fmtTime );
		}

		public LogonAccumulativeTime ( WorkTimeService workTimeService ): base( "Logon", workTimeService ) { }

		public override TimeSpan Duration {
			get {
				if ( !driverService.LoginState )
					return TimeSpan.Zero;
				
				if ( driverService.ServiceLevel==1 || WorkState )
					return base.Duration;

				return TimeSpan.Zero;
			}
		}

		public override string ToString ()
		{
			TimeSpan ts=TimeSpan.Zero;
			if ( driverService.LoginState )
				ts=TotalDuration;
			
			return SpanToString( ts );
		}
	}
}
