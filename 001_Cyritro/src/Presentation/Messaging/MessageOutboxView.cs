/*
 * Sent-messages screen: a message list over the service's outbox. Its menu hides the filter group,
 * its inbox action shows the home view, and it passes every other choice to the base list view.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Cyritro.Service.Messaging;
using Evteza;

namespace Cyritro.Presentation.Messaging
{
	public class MessageOutboxView : MessageListView
	{
		public MessageOutboxView() : base(MessageBasePlugin.OutboxView, "Sent")
		{
            // The inbox action is the only standard item and also the reserved one.
            standardMenuIds = new[] { Resource.Id.action_inbox };
            reservedMenuItemId = Resource.Id.action_inbox;
		}

		protected override MessageContainer InitializeContainer()
		{
			// Here shall initialize the data list
            return msgService.Outbox;
		}

        public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// The title comes from a string resource, while the inbox view reads its title from
			// the language storage.
			Name = GetString(Resource.String.sent_title);
			SetTitle(Name);
		}

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			inflater.Inflate(Resource.Menu.msg_outbox_menu, menu);
            base.OnCreateOptionsMenu(menu, inflater);
		}

		public override void OnPrepareOptionsMenu(IMenu menu)
		{
            menu.SetGroupVisible(Resource.Id.groupFilter, false);
			base.OnPrepareOptionsMenu(menu);
		}

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_inbox:
					// Goes back through the home view instead of showing the inbox view by id.
					jd.ShowHome();
                    return true;
            }
			return base.OnOptionsItemSelected(item);
		}

	}
}
