/*
 * Watches a driver who has not logged in yet. Start adds a repeating scheduled task with period 4,
 * and each run takes 4 off a grace budget filled from GracePeriodTime. When the budget runs out,
 * the timeout counter goes up and the budget is filled again. On the second expiry a logon-failed
 * message is sent. The task is removed when Stop is called, or when a run finds the driver logged
 * in or the login service disabled.
 */
using System.Diagnostics;


using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Service.Driver
{
	public class LogonTimeoutMonitor
	{
		private const string TAG="LogonTimeoutMonitor";

		private int countTimeout;
		private int timeoutGrace;

		private IScheduleTaskService taskService;
		private readonly LoginService driverId;

		public bool Monitoring { get { return taskService!=null && driverId.GracePeriodTime>0; } }
		public bool DoBeeping { get; internal set; }

		internal LogonTimeoutMonitor( LoginService driverId ) {
			this.driverId=driverId;
			taskService=null;
		}

		public void Start() {
			if ( driverId.LoginState ) {
				Stop();
				return;
			}

			// A non-null taskService means a task is already registered, so repeated Start calls
			// never add a second one. A grace period of zero turns monitoring off.
			if ( taskService!=null || driverId.GracePeriodTime==0 )
				return;
			
			taskService=ServiceContainer.GetService<IScheduleTaskService>();
			taskService.AddTask( TAG, 4, TimeoutTask, true );

			countTimeout=0;
			timeoutGrace=driverId.GracePeriodTime;
			Logger.Debug (this, "Start login timeout monitor");
		}
		
		public void Stop () {
			if ( taskService==null )
				return;

			taskService.RemoveTask( TAG );
			taskService=null;
			Logger.Debug (this, "Stop login timeout monitor");
		}

		private void Beep () {
			DoBeeping=true;
			Cyritro.Misc.Sound.This.Beep(1);
		}

		private void TimeoutTask ( ScheduleTask task ) {
			if ( !driverId.Enabled || driverId.LoginState ) {
				Stop ();
				return;
			}
			
			// Beeping starts after the first expiry and sounds only while ignition is on. Example
			// with GracePeriodTime 10: the runs leave 6, then 2, then -2. At that point
			// countTimeout becomes 1 and the budget is refilled to 10.
			if ( countTimeout>0 || DoBeeping ) {
				if ( driverId.IgnState.Value )
					Beep();
			}
			
			timeoutGrace-=4;
			if ( timeoutGrace>0 )
				return;

			countTimeout++;
			if ( countTimeout==2 )
				driverId.SendLogonFailedMessage();

			timeoutGrace=driverId.GracePeriodTime;
		}
	}
}
