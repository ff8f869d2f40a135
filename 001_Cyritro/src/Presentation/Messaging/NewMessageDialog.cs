/*
 * Shows one alert announcing a new message and, when the user confirms, opens the first inbox item
 * in a suitable view. A call made while the alert is open only replaces its text, so one alert
 * exists at a time. The dismiss handler clears the field and sets Completed, and the popup
 * manager's state event dismisses the alert when popups turn off. On confirmation the item opens
 * either as a form or in the detail view. If that view is already in front, a NewMsg broadcast is
 * sent instead, and for forms the form is then opened from a scheduled task.
 */
using System;
using Android.OS;
using Android.App;
using Android.Content;
using Cyritro.Service.Messaging;
using Cyritro.UI.Extensions;
using Cyritro.Presentation.Messaging.Form;
using Evteza;

namespace Cyritro.Presentation.Messaging
{
    public class NewMessageDialog
    {
        readonly Android.App.Activity activity;
        TextMessage newMessage;
        public bool Completed { get; set; }
        public NewMessageDialog(Android.App.Activity activity)
        {
            this.activity = activity;
            Cyritro.Views.PopupManager.This.StateChanged += This_StateChanged;
        }

        void This_StateChanged(bool state)
        {
            // Only a false state acts. Dismissing fires the dismiss handler, which drops the
            // reference.
            if (!state)
            {
                if (dialog != null)
                    dialog.Dismiss();
            }
        }
        AlertDialog dialog;
        ScheduleTask delayOpen;
        public void ShowMessage(TextMessage newMessage)
        {
            // When popups are not allowed, the message is dropped without being stored.
            if (!Cyritro.Views.PopupManager.This.CanPopup)
                return;
            this.newMessage = newMessage;
            var body = this.newMessage.Content;
            // The open alert is reused: only its message text changes, and the positive handler
            // wired at creation stays.
            if (dialog != null)
            {
                var textView = dialog.FindViewById<Android.Widget.TextView>(Android.Resource.Id.Message);
                textView.Text = this.newMessage.Content;
            }
            else
            {
                Completed = false;
                var builder = new AlertDialog.Builder(activity);
                dialog = builder.SetMessage(body)
                                  .SetTitle(activity.GetString(Cyritro.Resource.String.sl_switch_new_msg))
                                  .SetPositiveButton(Resource.String.dialog_ok, (EventHandler<DialogClickEventArgs>)null)
                                  .SetNegativeButton(Resource.String.dialog_cancel, (EventHandler<DialogClickEventArgs>)null)
                                  .Create();
                dialog.Show();
                dialog.DismissEvent += dialog_DismissEvent;
                // GetButton is called after Show because an alert's buttons exist only once it has
                // been shown.
                var positiveButton = dialog.GetButton((int)DialogButtonType.Positive);
                positiveButton.Click += (sender, args) =>
                        {
                            dialog.Dismiss();
                            var vService = Evteza.ServiceContainer.GetService<Cyritro.Views.ViewManager>();
                            var msgService = Evteza.ServiceContainer.GetService<IMessageService>();
                            // The click acts on Inbox[0] at click time, not on the message passed
                            // to ShowMessage, and marks it selected before any view opens.
                            var item = msgService.Inbox[0];
                            msgService.Inbox.SelectedItem = item;
                            if (item.IsForm)
                            {
                                if (vService.ViewId != Cyritro.Views.ViewManager.FORM_VIEW)
                                {
                                    ServiceContainer.GetService<FormService>().OpenForm(item);
                                }
                                else
                                {
                                    var app = ServiceContainer.GetService<Android.App.Application>();
                                    app.SendBroadcast(MessagePopupEvents.NewMsg);
                                    // The callback stops its own task and clears the field before
                                    // opening, so the form is opened once from it.
                                    delayOpen = ServiceContainer.GetService<IScheduleTaskService>().AddTask("delay.open.new.form.msg", 1, (ScheduleTask t) =>
                                    {
                                        delayOpen.Stop();
                                        delayOpen = null;
                                        ServiceContainer.GetService<FormService>().OpenForm(item);
                                    });
                                }
                            }
                            else
                            {
                                if (vService.ViewId != Cyritro.Views.ViewManager.MESSAGE_DETAIL_VIEW)
                                {
                                    var xb = new Bundle();
                                    xb.PutBoolean("container", false);
                                    vService.ShowView(Cyritro.Views.ViewManager.MESSAGE_DETAIL_VIEW, xb);
                                }
                                else
                                {
                                    var app = ServiceContainer.GetService<Android.App.Application>();
                                    app.SendBroadcast(MessagePopupEvents.NewMsg);
                                }
                            }
                        };
            }
        }

        void dialog_DismissEvent(object sender, EventArgs e)
        {
            Completed = true;
            dialog = null;
        }
    }
}
