/*
 * Base for services that run OnPeriodicAction through the scheduler service. Start registers a
 * task under the service name with the current period, and Stop halts it and removes it by that
 * name. Changing the period while a task exists stops it and starts a new one.
 */
namespace Cyritro
{
    using Evteza;
    
	public abstract class PeriodicService:IService
	{
        private ScheduleTask timerTask;
        private int monitorPeriod;
        
		public string Name { get; protected set; }
        public int Order { get; protected set; }

		public int MonitorPeriod
		{
			get { return monitorPeriod; }
			protected set{
				if(monitorPeriod==value)
					return;
				monitorPeriod=value;
				// Restarting is skipped before the first Start, so a period set early is simply
				// used when Start runs.
				if(timerTask!=null)
				{
					timerTask.Stop();
					Start();
				}
			}
		}

		protected abstract void OnPeriodicAction(ScheduleTask st);
		
		public PeriodicService(string name, int monitorPeriod=0, int order = 0)
		{
			this.Name=name;
            this.Order = order;
			this.monitorPeriod=monitorPeriod;
		}
		
		public void Start()
		{
		    IScheduleTaskService schedulerService = ServiceContainer.GetService<IScheduleTaskService>();
            // The task is keyed by Name, which Stop also uses to remove it, so Name should stay
            // fixed while the service runs.
            timerTask = schedulerService.AddTask(Name, monitorPeriod, OnPeriodicAction, true);
		    timerTask.ScheduleOption = ScheduleTaskOption.Cancel;
		}

		public void Stop()
		{
			if(timerTask!=null)
			{
				timerTask.Stop();
                ServiceContainer.GetService<IScheduleTaskService>().RemoveTask(Name);
			}
		}
		
	}
}
