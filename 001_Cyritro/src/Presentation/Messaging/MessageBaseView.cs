/*
 * Base fragment for the messaging screens: the constructor fetches the message service, caches its
 * inbox and finds the plugin registered as "Messaging", so every subclass shares these references,
 * and menu preparation hides the filter group.
 */
using Cyritro.Views;
using Cyritro.Service;
using Cyritro.Service.Messaging;
using Evteza.RunTime;
using Android.Widget;
using Android.OS;
using Cyritro.Theme;
using Evteza;
using Android.Views;
using Android.Content;

namespace Cyritro.Presentation.Messaging
{
    public class MessageBaseView : BaseFragment
    {
		protected readonly IMessageService msgService;
        protected readonly Inbox inbox;
        protected readonly MessageBasePlugin msgPlugin;

        public MessageBaseView(int viewId, string viewName) : base(viewId, viewName)
        {
            // These lookups run in the constructor, so the service and the plugin must already be
            // registered when any messaging view is created.
            msgService = ServiceContainer.GetService<IMessageService>();
            inbox = msgService.Inbox;
            msgPlugin = EngineContext.Engine.FindPlugin<MessageBasePlugin>("Messaging");
        }

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}
        
        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            menu.SetGroupVisible(Cyritro.Resource.Id.groupFilter, false);
			base.OnPrepareOptionsMenu(menu);
        }
    }
}
