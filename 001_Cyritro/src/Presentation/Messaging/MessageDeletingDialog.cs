/*
 * Asks the user to confirm deleting one message or a list of messages. After the positive button
 * is pressed, it passes both the single item and the list to the messaging plugin's multi-delete
 * call. The click handler is attached to the positive button after Show, and the handler dismisses
 * the dialog itself.
 */
using Android.App;
using Android.Content;
using Cyritro.Presentation.Messaging;
using Cyritro.Service.Messaging;
using Cyritro.Views;
using Evteza.RunTime;
using System.Collections.Generic;
using System;

namespace Cyritro.Presentation.Messaging
{
    public class MessageDeletingDialog
    {
        private readonly BaseFragment fragment;
        private readonly MessageItem item;
        private readonly List<MessageItem> items;

        public MessageDeletingDialog(BaseFragment fragment, MessageItem item = null)
        {
            this.fragment = fragment;
            this.item = item;
        }

        /// <summary>
        /// Chains to the other constructor, so item stays null and only the list is passed on.
        /// </summary>
        public MessageDeletingDialog(BaseFragment fragment, List<MessageItem> items) : this(fragment)
        {
            this.items = items;
        }

        public void DeleteMessage(Action completion = null)
        {
            var dialogBuilder = new AlertDialog.Builder(fragment.Activity);
            string title = fragment.GetString(Resource.String.msg_confirm_delete_one_message);

            // The single-message text is kept unless the list holds more than one item; with three
            // items the format string receives 3.
            if (items != null && items.Count > 1)
                title = string.Format(fragment.GetString(Resource.String.msg_confirm_delete_format), items.Count);

            var dialog = dialogBuilder.SetMessage(title)
                .SetPositiveButton(Resource.String.yes, (EventHandler<DialogClickEventArgs>)null)
                .SetNegativeButton(Resource.String.no, (EventHandler<DialogClickEventArgs>)null).Create();
            dialog.Show();
            // GetButton returns the button only once the dialog has been created and shown, so
            // this line must follow Show.
            var okButton = dialog.GetButton((int)DialogButtonType.Positive);

            okButton.Click += (sender, args) =>
            {
                var messagePlugin = EngineContext.Engine.FindPlugin<MessagePlugin>("Messaging");
                messagePlugin.DeleteMultiMessages(
                    fragment.GetString(Resource.String.deleted),
                    item,
                    items);

                dialog.Dismiss();

                // For a single item the hosting fragment is closed; in list mode the optional
                // completion callback runs instead.
                if (item != null)
                    fragment.Finish();
                else if (completion != null)
                    completion();
            };
        }
    }
}
