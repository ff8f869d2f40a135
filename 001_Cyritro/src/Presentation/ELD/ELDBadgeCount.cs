/*
 * Supplies the two badge counts for an ELD menu button. The left badge counts the driver's
 * suggested edits within a log date range; the constructor computes that range once through the
 * ELD service. The right badge shows the service's unauthorised-log count. Each property read
 * builds a new BadgeCount and queries the service again.
 */
using Cyritro.Service.ELD;
using System;
namespace Cyritro.Presentation.ELD
{
    class ELDBadgeCount : Cyritro.Views.IBadgesCount
    {
        private IELDService eldService;
        private DateTime fromDate;
        private DateTime toDate;
        private string driverId = string.Empty;
        public ELDBadgeCount(string driverId)
        {
            this.driverId = driverId;
            eldService = Evteza.ServiceContainer.GetService<IELDService>();
            // The date range is fixed here and not recomputed, so a long-lived instance keeps
            // counting within its original range.
            eldService.GetLogDatesFromLogLengthLocalUTC(out fromDate, out toDate, this.driverId);
        }

        /// <summary>
        /// Left badge count content.
        /// </summary>
        public Cyritro.Views.BadgeCount LeftBadgeCount
        {
            get
            {
                Cyritro.Views.BadgeCount badgeCount = new Cyritro.Views.BadgeCount();
                // Queried on every read over the stored driver and range.
                badgeCount.NewCount = eldService.GetSuggestedEditCount(driverId, fromDate, toDate);
                badgeCount.TextResId = Resource.String.Suggestededits;
                return badgeCount;
            }
        }

        /// <summary>
        /// Right badge count content. 
        /// </summary>
        public Cyritro.Views.BadgeCount RightBadgeCount
        {
            get
            {
                Cyritro.Views.BadgeCount badgeCount = new Cyritro.Views.BadgeCount();
                badgeCount.NewCount = eldService.UnauthorisedLogsCount;
                badgeCount.TextResId = Resource.String.Unauthorisedlogs;
                return badgeCount;
            }
        }
        /// <summary>
        /// Button key. 
        /// </summary>	
        public int ButtonKey
        {
            get
            {
                return 27;
            }
        }
    }
}
