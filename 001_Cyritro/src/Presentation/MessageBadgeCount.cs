/*
 * Supplies badge data for a tab button: no left badge, and a right badge showing the message
 * service's new-message count on the tab_message_count_indicator view.
 */
using Cyritro.Service.Messaging;
using Cyritro.Views;
using Evteza;

namespace Cyritro.Presentation
{
    public class MessageBadgeCount: IBadgesCount
    {
        private IMessageService msgService;

        public MessageBadgeCount()
        {
        }

        public Cyritro.Views.BadgeCount LeftBadgeCount
        {
            get
            {
                return null;
            }
        }

        public Cyritro.Views.BadgeCount RightBadgeCount
        {
            get
            {
                // The message service is looked up on first read and cached; each read builds a
                // fresh BadgeCount with the current count.
                if(msgService == null)
                    msgService = ServiceContainer.GetService<IMessageService>();

                var result = new Cyritro.Views.BadgeCount();
                result.NewCount = msgService.NewCount;
                result.TextResId = Resource.Id.tab_message_count_indicator;
                return result;
            }
        }
        public int ButtonKey
        {
            get
            {
                return 4;
            }
        }
    }
}
