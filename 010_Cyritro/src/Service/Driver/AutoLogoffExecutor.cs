/*
 * Counts down an auto-logoff delay and forces a driver logoff when it runs out. Start reads the
 * enabled flag and the delay from the LoginService. A zero delay logs off at once. Otherwise, if
 * the service level allows it, Start registers a repeating task and turns the Auto.Logoff popup
 * on. Each tick subtracts TASK_SCHEDULE_TIME from the remaining seconds. Stop removes the task,
 * turns the popup off and clears the counter and StatusIsSelected. The inverse of StatusIsSelected
 * is passed to the enforced logoff.
 */
using Evteza;
using Evteza.Text.Smdp;
using Evteza.Diagnostics;

namespace Cyritro.Service.Driver
{
    public class AutoLogoffExecutor
    {
        /// <summary>
        /// This is the tick interval handed to the scheduler, and also the number of seconds taken
        /// off the counter on each tick.
        /// </summary>
        const int TASK_SCHEDULE_TIME = 4;
        const string TAG = "AutoLogoffExecutor";

        int autoLogoffInSecs;
        bool statusIsSelected;
        IScheduleTaskService taskService;
        readonly bool D = true;

        readonly LoginService driverId;
        readonly DriverService drvService;

        internal AutoLogoffExecutor(LoginService driverId)
        {
            this.driverId = driverId;
            this.drvService = driverId.drvService;
            taskService = null;
        }

        internal void Start()
        {
            // Calling Stop first cancels any running countdown and sets taskService to null. The
            // null check below therefore passes, and each Start begins a fresh countdown.
            Stop();

            if (driverId.Enabled == false)
            {
                return;
            }

            int autoLogoff = driverId.AutoLogOffTime;

            // Immediate logoff
            if (autoLogoff == 0)
            {
                if (D) Logger.Debug(TAG, "Auto-logoff immediately");
                PerformAutoLogoff();
                return;
            }

            if (taskService != null) return;
            if (D) Logger.Debug(TAG, "Start!");

            // Below ReducedOperation no task is scheduled, so a non-zero delay does nothing.
            if (drvService.ServiceLevel >= StatusMessage.ServiceLevels.ReducedOperation)
            {
                autoLogoffInSecs = autoLogoff;
                taskService = ServiceContainer.GetService<IScheduleTaskService>();
                // The task is registered under TAG, which is the name Stop uses to remove it.
                taskService.AddTask(TAG, TASK_SCHEDULE_TIME, RunAutoLoggedOffCheckTask, true);
                drvService.PopupService.Popup("Auto.Logoff", new BoolState(true));
            }
        }

        public void Stop()
        {
            statusIsSelected = false;
            autoLogoffInSecs = 0;

            if (taskService == null) return;
            if (D) Logger.Debug(TAG, "Stop!");

            drvService.PopupService.Popup("Auto.Logoff", new BoolState(false));
            taskService.RemoveTask(TAG);
            taskService = null;
        }

        public bool IsRunning
        {
            get
            {
                return taskService != null;
            }
        }

        void PerformAutoLogoff()
        {
            // The second argument is the inverse of StatusIsSelected, read before the flag is
            // cleared.
            drvService.EnforcedLogoff(DriverStatusMessage.Reason.AutoLogoff, !statusIsSelected);
            statusIsSelected = false;
            Stop();
        }

        public bool StatusIsSelected
        {
            get { return statusIsSelected; }
            set { statusIsSelected = value; }
        }

        void RunAutoLoggedOffCheckTask(ScheduleTask task)
        {
            // Worked example: a delay of 10 counts 10→6→2→-2 and logs off on the third tick. A
            // delay of 5 counts 5→1 and logs off on the second tick.
            if (autoLogoffInSecs > 0)
            {
                if (D) Logger.Debug(TAG, "Ignition off -- Auto Logoff " + autoLogoffInSecs);
                autoLogoffInSecs -= TASK_SCHEDULE_TIME;

                if (autoLogoffInSecs <= 1)
                {
                    PerformAutoLogoff();
                }
            }
            else
            {
                // A counter that is not positive ends the task without logging off.
                Stop();
            }
        }
    }
}
