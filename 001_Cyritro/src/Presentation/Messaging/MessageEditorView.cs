/*
 * Lets the user compose a text message, either free-form or starting from the canned item selected
 * in the inbox. A canned item supplies the starting text plus a start offset and a length that
 * mark the editable span. A length of zero disables the box, and a positive length attaches a
 * RangeTextWatcher over that span; otherwise the text is capped by a length filter. OnCreateView
 * sets the text and range, OnActivityCreated places the cursor and adds the watcher or filter, and
 * the send action trims the text and hands it to the message service.
 */
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views.InputMethods;
using Android.Views;
using Android.Widget;
using Cyritro.Service.Messaging;
using Cyritro.Theme;
using Cyritro.Views;
using Evteza;
using Range = Cyritro.Views.Range;

namespace Cyritro.Presentation.Messaging
{
    public class MessageEditorView : MessageBaseView
    {
        EditText messageBox;
        CannedMenuItem menuItem;
        Range editRange;
        /// <summary>
        /// Used only by the length filter, which applies whenever the editable length is not
        /// positive, including the free-form case.
        /// </summary>
        int maxChars = 400;
        /// <summary>
        /// Both stay -1 when no canned item is selected. That skips cursor placement and the
        /// watcher in OnActivityCreated and leads to the length filter.
        /// </summary>
        int startEditChars = -1;
        int numEditChars = -1;

        public MessageEditorView() :
                        base(5, "Compose")
        {
            IsTopLevel = false; //* this allow BaseActivity to switch back to CannedMenuView when hit Back button. 
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetTitle(GetString(Resource.String.sl_editor));
            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var frame = inflater.Inflate(Resource.Layout.Messaging_Composer, container, false);
            messageBox = frame.FindViewById<EditText>(Resource.Id.etComposer);
            menuItem = msgService.Inbox.SelectedCannedItem;
            var content = "";
            if (menuItem != null)
            {
                content = menuItem.LongText;
                // The start is clamped to the text length, so a start of 50 on 30 characters
                // becomes 30. The end is start plus the item's length without clamping, so a
                // length of 10 then gives a range of 30 to 40.
                startEditChars = menuItem.StartEditChars > content.Length ? content.Length : menuItem.StartEditChars;
                numEditChars = menuItem.NumberOfChars;
                editRange = new Range
                {
                    Start = startEditChars,
                    End = startEditChars + numEditChars
                };
            }
            // Append on the freshly inflated box leaves its text equal to content, which is empty
            // when there is no canned item.
            messageBox.Append(content);

            //* Point #1:
            //* For some reason, the EditText is not getting focus by default and that also
            //* cause the RangeTextWatcher don't work by default if it needed to get focus 
            //* when user click around if it already lost.  Most of the case, 
            //* the backspace is not working because of this.
            messageBox.Focusable = true;
            messageBox.SetBackgroundColor(ThemeUtils.This.ColorTable.PageBackground);
            if (menuItem != null)
            {
                if (numEditChars == 0)//* this mean nothing can be edit
                {
                    messageBox.Enabled = false;
                    messageBox.SetTextColor(ThemeUtils.This.ColorTable.TextColor);
                }
                else
                {
                    // A positive editable length makes the box single-line, with sentence capitals
                    // and a Done action.
                    messageBox.SetRawInputType(Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextFlagCapSentences);
                    messageBox.SetSingleLine(true);
                    messageBox.SetLines(1);
                    messageBox.SetHorizontallyScrolling(false);
                    messageBox.ImeOptions = ImeAction.Done;
                }
            }
            return frame;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            // The cursor is placed here, after the text was appended during view creation.
            if(startEditChars >= 0)
                messageBox.SetSelection(startEditChars);
            if (numEditChars > 0)
            {
                // The watcher receives the same Range object built in OnCreateView, so the span it
                // watches starts at the clamped start.
                messageBox.AddTextChangedListener(new RangeTextWatcher(messageBox, editRange));
                messageBox.SetTextIsSelectable(false);
            }
            else
                messageBox.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(maxChars) });
        }

        public override void OnResume()
        {
            base.OnResume();
            KeypadHelper.ShowSoftKeyboard(Activity, true);
        }

        public override void OnPause()
        {
            messageBox.OnEditorAction(ImeAction.Done);
            KeypadHelper.ShowSoftKeyboard(Activity, false);
            base.OnPause();
        }

        public override void OnDetach()
        {
            messageBox.OnEditorAction(ImeAction.Done);
            base.OnDetach();
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.msg_editor_menu, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            // Hides the message type group that the inflated editor menu contains.
            menu.SetGroupVisible(Resource.Id.messaging_select_type, false);
            base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menu_send:
                    SendMessage();
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }
        void SendMessage()
        {
            // Text made only of whitespace trims to empty and sends nothing. Otherwise the trimmed
            // text is sent and the view is left through a back press.
            var content = messageBox.Text.Trim();
            if (string.IsNullOrEmpty(content)) return;
            Evteza.Diagnostics.Logger.Debug(this, content);
            msgService.SendMessage(content, true);
            Activity.OnBackPressed();
        }
    }
}
