/*
 * Tracks one dispatched route job. Each job takes a number from a shared counter, logs its state
 * changes and reports every state except Prepare and PreStart to its RouteJob. The Delivering flag
 * is set once driving begins, and nothing here clears it.
 */
using System;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Service.JDS
{
	public class Job
	{
		private const string TAG = "Job";

	    private JobState state;

        internal int RefNumber { get { return routeMessage.RefNumber; } }

		public JobState State
		{ 
			get { return state; } 
			set
			{
				// Setting the current state again does nothing, so a repeated state is neither
				// logged nor reported.
				if (state == value)
					return;

				state = value;
                string message = string.Empty;
				switch (state)
				{
				case JobState.Prepare: message = string.Format("Prepare new Job-{0}", JobNo); break;
				// PreStart logs an empty message and is not reported to the route.
				case JobState.PreStart: break;
				default: message = string.Format("Job-{0} has {1}", JobNo, state.ToString().ToLower()); route.UpdateJobState(state); break;
                }

                Logger.Debug(TAG, message);
			}
		}

		private readonly IRouteTo routeMessage;
        private readonly RouteJob route;

		static int jobNumber = 1;
		internal readonly int JobNo;
        private readonly GpsPosition destination;
	
		public Job(RouteJob route, IRouteTo routeMessage)
		{
			this.route = route;
            destination = new GpsPosition();
			// Job numbers come from a static counter that starts at 1 and is shared by all jobs.
			JobNo = jobNumber++;
			this.routeMessage = routeMessage;
			Logger.Debug(TAG, LangCode.Format("RouteService::PrepareJobDispatch({0:F4},{1:F4})", routeMessage.Latitude, routeMessage.Longitude));
			State = JobState.Prepare;
		}

		public void Cancel()
		{
			State = JobState.Cancel;
		}

        private bool delivering;
        public bool Delivering
        {
            get { return delivering; }
        }

        public void OnBeginDriving()
        {
            delivering = true;
        }

        public void OnBeginParking()
        { }

        public void OnCompleted()
        {
            State = JobState.Completed;
        }
	}
}
