/*
 * Receives DCU data messages registered under type "b", passes each one to a DcuDataMessage, and
 * keeps a connectivity state alive with a restartable timer. Every message marks the shared
 * "dcu.connectivity" state true and pushes the timer's deadline back. If no message arrives before
 * the timer fires, the state goes false until the next message. The two-argument constructor also
 * stores the DcuDataMessage and the controller in RtComputeData's static properties.
 */
using System;
using Android.Content;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Text;
using Evteza.Text.Smdp;
using Cyritro.MNav.Setup;
namespace Cyritro.MNav.EMS
{
    public class DcuService : ISmdpHandler, IMessageHandler<SmdpMessage>
    {
        /// <summary>
        /// Bit 9 of the log mask; the constructor aliases it to the "Ems" logging group.
        /// </summary>
        public const LogMask EmsLogMask = (LogMask)(1L << 9);

        private const string EmsLoggingKeyword = "Ems";

        internal DateTime dcuRecvTime;
        internal DcuDataMessage dcuDataMessage;
        private EmsController emsController;
        private IScheduleTaskService taskService;
        private Context mContext;

        public virtual DcuDataMessage DcuDataMessage
        {
            get { return dcuDataMessage; }
        }

        private BoolState dcuConnectionState = StateService.This.Find<BoolState>("dcu.connectivity");

        /// <summary>
        /// Sets nothing and registers no handler; every reference field stays null.
        /// </summary>
        public DcuService(Context context)
        {
        }

        public DcuService(Context context, EmsController controller)
        {
            LoggerConfiguration.This.AddGroupAlias(EmsLoggingKeyword, EmsLogMask);
            mContext = context;
            taskService = ServiceContainer.GetService<IScheduleTaskService>();

            emsController = controller;
            dcuDataMessage = new DcuDataMessage(mContext, emsController, this);

            //initial the object to do the onQueryDcuData calculation;
            RtComputeData.DcuData = dcuDataMessage;
            RtComputeData.EmsController = emsController;

            // Registered last, after the data object and RtComputeData are set, so an incoming
            // message finds them in place.
            SmdpDispatcher.This.Add("b", this.ParseMessage);
        }

        public void ParseMessage(string msgType, SmdpMessage data)
        {
            // The heartbeat is refreshed before parsing, so even a message that processMessage
            // rejects counts as proof of connection.
            UpdateConnection();
            dcuRecvTime = Clock.UtcNow;
            dcuDataMessage.processMessage(data);
        }


        private void UpdateConnection()
        {
            Logger.Log(this, EmsLogMask, "Hearbeat(): {0}", dcuConnectionState.Value);

            // The first message after a loss sets the state to connected and starts the timer.
            if (dcuConnectionState.Value == true)
            {
                // Removing before adding moves the deadline to a full timeout from now.
                StopHeartbeatTimer();
                StartHeartbeatTimer();
            }
            else
            {
                dcuConnectionState.Value = true;
                StartHeartbeatTimer();
            }
            
        }

        /// <summary>
        /// Called when the task expires.
        /// </summary>
        /// <param name="task"></param>
        protected virtual void HandleHeartbeatTimerExpiration(ScheduleTask task)
        {
            // The timer is started again by UpdateConnection when the next message arrives.
            dcuConnectionState.Value = false;
            StopHeartbeatTimer();
        }


        private void StartHeartbeatTimer()
        {
            if (taskService != null)
            {
                // The timeout is twice the data update period plus 2: a 5-second period gives 12,
                // so a single missed update leaves a 10-second gap and does not flip the state.
                // The task key ToString() is the same one StopHeartbeatTimer removes.
                taskService.AddTask(ToString(), (emsController.dataUpdate.DataUpdatePeriodInSeconds * 2) + 2, 
                    HandleHeartbeatTimerExpiration, true);
            }
        }

        private void StopHeartbeatTimer()
        {
            if (taskService != null)
            {
                taskService.RemoveTask(ToString());
            }
        }
    }
}
