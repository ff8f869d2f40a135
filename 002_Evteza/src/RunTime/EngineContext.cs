/*
 * Holds the current engine and lazily fetches the schedule-task service from ServiceContainer on
 * first read, caching it.
 */
namespace Evteza.RunTime
{
    public static class EngineContext
    {
        private static IScheduleTaskService scheduleTaskService;
        public static IEngine Engine { get; set; }
        public static IScheduleTaskService ScheduleTaskService 
        {
            get 
            {
                // A null result is not cached, so the container is queried again on each read
                // until it returns a service.
                if (scheduleTaskService == null)
                    scheduleTaskService = ServiceContainer.GetService<IScheduleTaskService>();
                return scheduleTaskService; 
            }
        }
    }

}
