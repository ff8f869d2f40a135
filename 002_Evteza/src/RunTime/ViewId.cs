/*
 * Constant integer ids of views: general screens sit between 10 and 13, Rpm screens from 300 to
 * 318, and the workflow task at 342.
 */
namespace Evteza.RunTime
{
    public static class ViewId
    {
        public const int Login = 10;
        public const int WorkTime = 11;
        public const int Info = 13;
        public const int MessageStatus = 12;

        public const int RpmRouteRequest = 300;
        public const int RpmStop = 314;
        public const int RpmPayLoad = 315;
        public const int RpmMultiTask = 316;
        public const int RpmManageRoutes = 318;

        public const int WorkflowManualTask = 342;
    }
}
