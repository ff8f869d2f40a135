/*
 * Tells the user how many priority messages are still new, through one auto-hiding dialog that is
 * reused while open. Two triggers count those messages. Messages dispatched under the PM key show
 * the popup whenever the count is positive. A change in the environment message count shows it
 * only when the monitor interval has passed since the last attempt. ShowPopup gives way when
 * popups are blocked, the setting is zero, a new-message popup is flagged or the speed-over state
 * is set. Pressing the dialog's button opens the first matching message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Cyritro.Service.Messaging;
using Cyritro.Views;
using Evteza;
using Evteza.Text;

namespace Cyritro.Presentation.Messaging
{
    public class PriorityPopup
    {
        readonly MessagePlugin plugin;
        CommonDialog notifyWindow;
        public static int Minutes = 1; // 0 - off
        /// <summary>
        /// The value is measured in seconds: it is compared with TotalSeconds and equals Minutes
        /// times 30. So 1 gives 30 seconds, and a setting above 10 is first written back as 10,
        /// giving 300.
        /// </summary>
        double MonitorInterval
        {
            get
            {
                if (Minutes > 10) Minutes = 10;
                return Minutes * 30;
            }
        }

        int count;
        BoolState overSpeed;
        public bool InMotion => overSpeed.Value;
        /// <summary>
        /// Set at construction, so the first count-change popup waits a full interval.
        /// </summary>
        DateTime lastUtc = Clock.UtcNow;
        public PriorityPopup(MessagePlugin plugin)
        {
            this.plugin = plugin;
            overSpeed = StateService.This.Find<BoolState>("vim.speed.over");

            NmeaDispatcher.This.Add("PM", (string s, NmeaDataMessage n) =>
            {
                count = CountPriorityMessages;
                if (count > 0)
                    ShowPopup();
            });
            EnvMessage.This.EnvCount.StateChanged += (int n) =>
            {
                // Math.Abs makes a clock moved back by more than the interval count as elapsed
                // too.
                var span = new TimeSpan(Clock.UtcNow.Ticks - lastUtc.Ticks);
                var absSeconds = Math.Abs(span.TotalSeconds);
                if (absSeconds >= MonitorInterval)
                {
                    count = CountPriorityMessages;
                    if (count <= 0) return;
                    // Only this path reads or advances lastUtc. The PM path shows the popup on
                    // every positive count.
                    lastUtc = Clock.UtcNow;
                    ShowPopup();
                }
            };
        }



        public int CountPriorityMessages
        {
            get
            {
                var inbox = plugin.MsgService.Inbox;
                // Matches items flagged IsPriorityRead whose state is still New.
                // ReadPriorityMessage picks the first item by the same test.
                var list = inbox.Items.FindAll(m => m.IsPriorityRead && m.State == MessageItem.IconOption.New);
                return list.Count;
            }
        }

        public bool HasNewMessagePopup { get; internal set; }
        void ShowPopup()
        {
            if (!PopupManager.This.CanPopup || Minutes == 0 ||
                HasNewMessagePopup || InMotion) return;
            UIThreadRunnable.RunOnUiThread(PopupMessage);
        }

        void PopupMessage()
        {
            var context = global::Android.App.Application.Context;
            var option = context.GetString(Resource.String.dialog_close);
            var btnOptions = new List<string> { option };
            var title = context.GetString(Resource.String.msg_pri_title);
            // count is whatever the last trigger stored. A count of 3 picks the lower-case word
            // resource, and 1 picks the upper-case one.
            var message = string.Format(context.GetString(Resource.String.msg_pri_message),
                count, count > 1 ? context.GetString(Resource.String.msg_message_lower) : context.GetString(Resource.String.msg_message_upper));
            if (notifyWindow != null)
            {
                // An open dialog only gets new text, and its auto-hide and callback stay as first
                // set.
                notifyWindow.UpdateContent(message, 0);
            }
            else
            {
                notifyWindow = new CommonDialog(title, btnOptions)
                {
                    ShowCloseButton = false,
                    AutoHideSeconds = 10
                }.AddContent(message, 0.6f);
                notifyWindow.ShowDialog((DialogResult r) =>
                {
                    // Clearing the field on any close lets the next popup build a fresh dialog.
                    // Only a non-empty button result opens a message.
                    notifyWindow = null;
                    if (!string.IsNullOrEmpty(r.ButtonResult))
                    {
                        ReadPriorityMessage();
                    }
                });
            }
        }
        void ReadPriorityMessage()
        {
            var inbox = plugin.MsgService.Inbox;
            var firstItem = inbox.Items.Where(m => m.IsPriorityRead
                                                 && m.State == MessageItem.IconOption.New).FirstOrDefault();
            if (firstItem != null)
                plugin.ShowMessage(firstItem);
        }

        internal void ClosePriorityPopup()
        {
            if (notifyWindow != null)
                notifyWindow.CloseDialog("");
        }
    }
}
