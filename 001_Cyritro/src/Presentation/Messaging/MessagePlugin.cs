/*
 * Android side of the messaging plugin. It registers one factory for all messaging views with the
 * view manager, creates the form service and reacts to message events from the base plugin. On
 * mobile devices a new message becomes a system notification; otherwise it becomes an in-app
 * dialog with a ringtone. Deletions, sent messages and count changes are announced with a
 * data-changed broadcast. ShowMessage opens a selected item as a form or in the reading view.
 * Start must run before these handlers, because it sets the application and priority popup fields
 * they use.
 */
using Android.App;
using Cyritro.Service.Messaging;
using Evteza.RunTime;
using System.Collections.Generic;
using Evteza;
using Cyritro.Views;
using Android.OS;
using Android.Content;
using Cyritro.Theme;
using Cyritro.Presentation.Messaging.Form;
using System;
using Cyritro.Misc;
using Android.Graphics;
using Cyritro.UI.Extensions;
using Cyritro.Language;

namespace Cyritro.Presentation.Messaging
{
    public class MessagePlugin : MessageBasePlugin
    {
        public MessagePlugin()
        {
            // Sets the time-zone conversion delegate on TextMessage before any message is handled.
            TextMessage.RetrieveTimeZone = TimeExtension.ToTimeZone;

            viewManager = ServiceContainer.GetService<ViewManager>();
            // Every view id is bound to the same CreateView factory, which switches on the id.
            viewManager.Add(InboxView, CreateView);
            viewManager.Add(OutboxView, CreateView);
            viewManager.Add(MessageView, CreateView);
            viewManager.Add(CannedMessageView, CreateView);
            viewManager.Add(MessageEditorView, CreateView);
            viewManager.Add(FormView, CreateView);
			viewManager.Add(FormEditorView, CreateView);
			// The same instance is stored as FormService and registered in the service container,
			// so ShowMessage later gets this object back from the container.
			var formService = new CyritroFormService(this);
			var iformService = (FormService)formService;
			// The same CyritroFormService instance is both kept as FormService and registered in
			// the service container.
			FormService = (FormService)formService;

			ServiceContainer.AddService(iformService);
		}

        protected override void AfterDeleteMessageHandler(MessageDeletion deletion)
        {
            // The data-changed broadcast is sent before the base deletion handling runs.
            application.SendBroadcast("notify.adapter.data.changed");
            base.AfterDeleteMessageHandler(deletion);
        }

        protected override void AfterSentMessageHandler(MessageItem item)
        {
			application.SendBroadcast("notify.adapter.data.changed");
            Ringtone2.This.Play(0);
        }

        protected override void UpdateNewMessage(TextMessage newMessage)
        {
            if (ServiceContainer.GetService<DeviceInfo>().IsMobile)
            {

                // On mobile, a message whose reference number is -1 produces no notification, but
                // the data-changed broadcast below is still sent.
                if (-1 != newMessage.RefNumber)
                {
                    //create notification
                    var messageCount = ServiceContainer.GetService<IMessageService>().NewCount;
                    // With 1 new message the title uses the singular word, and with 4 it uses the
                    // plural word.
                    var title = string.Format("{0} - {1} {2}",
                        application.GetString(Cyritro.Resource.String.message_title),
                        messageCount, (1 == messageCount) ? application.GetString(Resource.String.msg) : application.GetString(Resource.String.messages));

					// With exactly one new message the notification targets the reading screen,
					// otherwise the inbox. SingleTop reuses a main activity already on top instead
					// of starting another.
					var intent = new Intent(Android.App.Application.Context, typeof(MainActivity))
						.PutExtra("com.cyritro.notify.ui.target", (messageCount == 1) ? "com.cyritro.notify.reading" : "com.cyritro.notify.inbox")
						.AddFlags(ActivityFlags.SingleTop);

                    // OneShot lets the pending intent fire once, and UpdateCurrent replaces the
                    // extras of an earlier pending intent with request code 0.
                    var pendingIntent = PendingIntent.GetActivity(Android.App.Application.Context, 0, intent, PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent);

                    var builder = new Notification.Builder(Android.App.Application.Context)
                          .SetContentIntent(pendingIntent)
                          .SetContentTitle(title)
                          .SetContentText(newMessage.Content)
                          .SetTicker(string.Format("{0}\r\n{1}", title, newMessage.Content))
                          .SetDefaults(NotificationDefaults.All)
                          .SetSmallIcon(Resource.Drawable.icon);

                    var notificationManager = Android.App.Application.Context.GetSystemService("notification") as NotificationManager;
                    // The fixed notification id 1 makes each new notification replace the previous
                    // one.
                    notificationManager.Notify(1, builder.Build());
                }
            }
            else
            {
                ShowNewMessage(newMessage);
                Ringtone2.This.Play(0);
            }

            application.SendBroadcast("notify.adapter.data.changed");
        }

        /// <summary>
        /// The open new-message dialog, or null; while it is set, further messages only replace its
        /// content.
        /// </summary>
        CommonDialog notifyWindow;

        void ShowNewMessage(TextMessage newMessage)
        {
            var context = Android.App.Application.Context;
            var rply = context.GetString(Resource.String.reply);
            var dismiss = context.GetString(Resource.String.dismiss);
            var buttons = new List<string> { dismiss, rply };
            var title = context.GetString(Resource.String.msg);
            var yellow = ThemeUtils.This.ColorTable.NegativeRed;
            var content = newMessage.Content;

            if(notifyWindow != null) notifyWindow.UpdateContent(content);
            else
            {
				// Before a new dialog opens, any priority popup is closed.
				prioMessageMonitor.ClosePriorityPopup();
				notifyWindow = new CommonDialog(title, buttons) { ShowCloseButton = false };
                notifyWindow.AutoHideSeconds = 30;
				notifyWindow.AddContent(content, .6f);

                notifyWindow.ShowDialog((r) =>
                {
					string s = r.ButtonResult;
                    // Index 1 is the reply button; it opens the first inbox item. Every result
                    // clears the field and the popup flag, so the next message opens a fresh
                    // dialog.
                    if (buttons.IndexOf(r.ButtonResult) == 1)
                    {
                        var item = MsgService.Inbox[0];
                        ShowMessage(item);
                    }
                    notifyWindow = null;
					prioMessageMonitor.HasNewMessagePopup = false;
				});
            }

			// Set after ShowDialog returns; the flag is true while a dialog is held in the field.
			prioMessageMonitor.HasNewMessagePopup = notifyWindow != null;
        }

        /// <summary>
        /// Marks the item as selected in the inbox, then opens it: forms through the form service,
        /// and other messages in the reading view with the container argument false, which selects
        /// the inbox.
        /// </summary>
        public void ShowMessage(MessageItem item)
        {
            MsgService.Inbox.SelectedItem = item;

            if (item.IsForm)
            {
				if (viewManager.ViewId != FormView)
				{
					var service = Evteza.ServiceContainer.GetService<FormService>();
					service.OpenForm(item);
                }
				else
				{
					// When the form view is already showing, the NewMsg broadcast is posted at 100
					// ms and the form open at 200 ms, so the broadcast goes out first.
					UIThreadRunnable.PostDelayed(() => application.SendBroadcast(MessagePopupEvents.NewMsg), 100);
					UIThreadRunnable.PostDelayed(() =>
					{
						var service = Evteza.ServiceContainer.GetService<FormService>();
						service.OpenForm(item);
					}, 200);
				}
			}
			else if (viewManager.ViewId != MessageView)
            {
                var bundle = new Bundle();
                bundle.PutBoolean("container", false);
                viewManager.ShowView(MessageView, bundle);
            }
			else
			{
				// An already open reading view is not shown again; the NewMsg broadcast makes it
				// load the newest inbox item.
				UIThreadRunnable.PostDelayed(() => application.SendBroadcast(MessagePopupEvents.NewMsg), 100);
			}
        }

        protected override void UpdateNewMessageCount(Inbox inbox)
        {
            application.SendBroadcast("notify.adapter.data.changed");
        }

		public override void Start()
		{
			// The handlers above use these two fields, so they rely on Start having run.
			application = ServiceContainer.GetService<Application>();
            prioMessageMonitor = new PriorityPopup(this);
        }

		protected Application application;
		readonly ViewManager viewManager;
		PriorityPopup prioMessageMonitor;

        /// <summary>
        /// Factory for the registered view ids; an unknown id yields null.
        /// </summary>
        private IBaseView CreateView(int viewId)
        {
            switch (viewId)
            {
				case InboxView:
                    return new MessageInboxView();
                case OutboxView:
                    return new MessageOutboxView();
                case MessageView:
                    return new MessageReadingView();
                case CannedMessageView:
                    return new CannedMessageView();
                case MessageEditorView:
                    return new MessageEditorView();
                case FormView:
                    return new FormView();
			case FormEditorView:
				return new FormEditorView();
			}
			return null;
        }

        /// <summary>
        /// Adds the message entry to the main menu with its string, icon and a MessageBadgeCount
        /// badge.
        /// </summary>
        protected override MenuItem CreateMessageButton()
        {
			return (mainMenu.AddItem(MenuConfig.Message, Resource.String.menubar_message,
				Resource.Drawable.menu_message, new MessageBadgeCount())
			);
		}
    }
}
