/*
 * Describes a dialog through chained calls (caption, content text, editors, list, dropdown,
 * checkboxes, buttons, colours), then shows it through a shared activity. ShowDialog puts the
 * instance in the static Registry and starts CommonDialogActivity. When that activity resumes, it
 * asks ShowNextDialog to build a CommonDialogInternal for the registered dialog with the highest
 * ID. CloseDialog builds a DialogResult, calls the handler and then Dismiss. Dismiss removes the
 * dialog from the Registry and raises RealDialogDismissed, so the activity shows the next
 * registered dialog or finishes. An optional timer closes the dialog after AutoHideSeconds, or
 * shows a toast and restarts when closing is not allowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.Text;
using Evteza;
using Evteza.Diagnostics;
using Android.Text.Method;
using Android.Content;
using Cyritro.Theme;

namespace Cyritro.Views
{
    public class CommonDialog
    {
        /// <summary>
        /// Only DismissRealDialog takes this lock, so its owner check and the clearing of
        /// RealDialog happen as one step.
        /// </summary>
        readonly object realDialogLock = new object();

        /// <summary>
        /// Set by ShowDialog and called from CloseDialog. A handler whose delegate Target is null,
        /// such as a static method, is skipped there.
        /// </summary>
        internal Action<DialogResult> ResultHandler = null;
        bool allowCloseDialog = true;
        DialogToast allowCloseDialogReason = null;
        bool showCloseButton = true;

        public int ID { get; }

        static int instanceID = 0;
        /// <summary>
        /// Keyed by ID and holds every dialog passed to ShowDialog that has not been dismissed.
        /// GetHeadCommonDialog picks the highest ID from it, so the most recently created
        /// registered dialog is the one displayed.
        /// </summary>
        public static SafeDictionary<int, CommonDialog> Registry = new SafeDictionary<int, CommonDialog>();

        /// <summary>
        /// Non-null only while a CommonDialogInternal exists for this dialog. ShowRealDialog sets
        /// it and DismissRealDialog clears it.
        /// </summary>
        private CommonDialogInternal RealDialog { get; set; }

        public string Caption { get; set; }
        public List<EditorViewDescription> Editors = new List<EditorViewDescription>();
        public class EditorViewDescription
        {
            public string Label { get; set; }
            public string DefaultText { get; set; } = string.Empty;
            public string Hint { get; set; }
            public InputTypes InputTypes { get; set; }
            public IInputFilter[] InputFilters { get; set; }
            public ITransformationMethod TransformationMethod { get; set; }
            public bool IsPassword { get; set; }
            public int CharacterLimit { get; set; }
            public Color? TextColorOverride { get; set; }
            public bool IsLastEditor { get; set; }
        }


        public List<ContentDescription> ContentTextList = new List<ContentDescription>();
        /// <summary>
        /// -1 means no override. SetTextSize stores an sp value here.
        /// </summary>
        internal int TextSizeOverride = -1;
        public class ContentDescription
        {
            public string Content { get; set; }
            public bool IsHtml { get; set; }
            public bool IsCenter { get; set; } = true;
            public bool AllowClick { get; set; } = true;

            public ContentDescription(string content, bool isHtml = false)
            {
                Content = content;
                IsHtml = isHtml;
            }
        }

        public List<string> Buttons { get; set; }
        public List<string> ListViewItems = new List<string>();
        public List<string> DropDownItems = new List<string>();

        /// <summary>
        /// Zero or negative disables auto-close. StartAutoCloseTimer reads this only from
        /// ShowDialog, so set it before showing.
        /// </summary>
        public int AutoHideSeconds { get; set; }
        public int BlinkDelaySeconds { get; set; }

        ScheduleTask autoCloseTimer;

        /// <summary>
        /// Starts at -1. GetDefaultDialogResult clamps it to 0 when picking a dropdown item.
        /// </summary>
        private int selectedIndex = -1;
        /// <summary>
        /// This setter and the next two store the value and forward it to RealDialog when one
        /// exists, so a change takes effect on a dialog already on screen. The auto-close callback
        /// reads AllowCloseDialog each time it fires.
        /// </summary>
        public bool AllowCloseDialog
        {
            get => allowCloseDialog;
            set
            {
                allowCloseDialog = value;
                if (RealDialog != null)
                    RealDialog.AllowCloseDialog = value;
            }
        }

        public DialogToast AllowCloseDialogReason
        {
            get => allowCloseDialogReason;
            set
            {
                allowCloseDialogReason = value;
                if (RealDialog != null)
                    RealDialog.AllowCloseDialogReason = allowCloseDialogReason;
            }
        }

        public bool ShowCloseButton
        {
            get => showCloseButton;
            set
            {
                showCloseButton = value;
                if (RealDialog != null)
                    RealDialog.ShowCloseButton = value;
            }
        }

        public void ShowKeyboard()
        {
            RealDialog?.ShowKeyboard();
        }

        /// <summary>
        /// Forwards the text to the live dialog without the index, then updates the stored entry.
        /// An index outside ContentTextList throws after the live dialog has already changed, for
        /// example when AddContent ignored empty text.
        /// </summary>
        public void UpdateContent(string content, int index = 0)
        {
            RealDialog?.UpdateContent(content);
            ContentTextList[index].Content = content;
        }

        public class CheckboxDescriptor
        {
            public int Id { get; set; }
            public string Text { get; set; }
            public bool IsChecked { get; set; }

            public CheckboxDescriptor(int id, string text, bool isChecked)
            {
                Id = id;
                Text = text;
                IsChecked = isChecked;
            }
        }
        internal List<CheckboxDescriptor> checkboxes = new List<CheckboxDescriptor>();

        /// <summary>
        /// IDs come from a static counter that starts at 0 and increases by one per instance.
        /// Buttons may stay null. The other defaults are: no selected list item, no icon, 0.7 for
        /// the dialog percentage, and the theme text colour.
        /// </summary>
        public CommonDialog(string caption, List<string> buttons = null)
        {
            ID = instanceID++;
            Caption = caption;
            Buttons = buttons;
            SelectedItemIndex = -1;
            IconId = -1;
            DialogPercentage = 0.7f;
            ContentColor = ThemeUtils.This.ColorTable.TextColor;
            Logger.Debug(this, "new CommonDialog() - dID/Caption =", ID, caption);
        }

        /// <summary>
        /// Builds the editor's filters in this order: a length filter when characterLimit &gt; 0,
        /// all-caps for passwords, then the caller's filters. For example, characterLimit 6,
        /// isPassword true and no extra filters give [LengthFilter(6), AllCaps]. ClassText and
        /// NoSuggestions are always OR-ed into the input type. Passwords also get CapCharacters and
        /// the password variation.
        /// </summary>
        public CommonDialog AddEditorView(string defaultText = "", string hint = null, bool isPassword = false,
            int characterLimit = 0, string label = null, InputTypes inputTypes = InputTypes.Null,
            IInputFilter[] inputFilters = null, bool isLastEditor = false)
        {
            List<IInputFilter> filterList = new List<IInputFilter>();
            if (characterLimit > 0)
                filterList.Add(new InputFilterLengthFilter(characterLimit));

            if (isPassword)
                filterList.Add(new InputFilterAllCaps());

            if (inputFilters != null)
                filterList.AddRange(inputFilters);

            inputTypes |= InputTypes.ClassText | InputTypes.TextFlagNoSuggestions;
            if (isPassword)
                inputTypes |= InputTypes.TextFlagCapCharacters | InputTypes.TextVariationPassword;

            EditorViewDescription editor = new EditorViewDescription()
            {
                DefaultText = defaultText,
                Hint = hint,
                IsPassword = isPassword,
                CharacterLimit = characterLimit,
                Label = label,
                InputTypes = inputTypes,
                InputFilters = filterList.ToArray(),
                IsLastEditor = isLastEditor,
            };
            Editors.Add(editor);

            return this;
        }

        internal float DialogPercentage { get; set; }

        internal bool SetPercentage { get; set; }

        internal int IconId { get; set; }

        internal bool SetIcon { get; set; }

        /// <summary>
        /// Sets the percentage and its flag even when the content is empty and is therefore ignored
        /// by the other overload.
        /// </summary>
        public CommonDialog AddContent(string content, float percentage)
        {
            DialogPercentage = percentage;
            SetPercentage = true;
            AddContent(content);
            return this;
        }

        /// <summary>
        /// Applies the size to a live dialog and also stores it, so a dialog built later uses it
        /// too.
        /// </summary>
        public CommonDialog SetTextSize(int spSize)
        {
            RealDialog?.SetTextSize(spSize);

            TextSizeOverride = spSize;
            return this;
        }

        /// <summary>
        /// isCenter false sets the text top-left; allowClick false keeps a tap on the text from
        /// counting as user activity.
        /// </summary>
        public CommonDialog AddContent(string content, bool isHtml = false, int icon = -1, bool isCenter = true, bool allowClick = true)
        {
            // Null or empty content is dropped completely, including its icon. A later
            // non-negative icon replaces an earlier one.
            if (!string.IsNullOrEmpty(content))
            {
                ContentTextList.Add(new ContentDescription(content, isHtml) { IsCenter = isCenter, AllowClick = allowClick });
                if (icon > -1)
                {
                    IconId = icon;
                }
            }
            return this;
        }

        internal Color ContentColor { get; set; }

        public CommonDialog SetContentColor(Color color)
        {
            ContentColor = color;

            if (RealDialog != null)
                RealDialog.SetContentColor(color);

            return this;
        }

        public int SelectedItemIndex { get; set; }

        public CommonDialog AddListView(List<string> items)
        {
            // Replaces the list by reference rather than copying it.
            ListViewItems = items;
            return this;
        }
         
        /// <summary>
        /// Stores the position only when the list has items. It is not forwarded to a dialog
        /// already displayed.
        /// </summary>
        public void SetSelection(int position)
        {
            if (ListViewItems != null && ListViewItems.Any())
            {
                SelectedItemIndex = position;
            }
        }         

        public CommonDialog AddDropdownMenu(List<string> items)
        {
            DropDownItems = items;
            return this;
        }

        public int SelectedIndex
        {
            get => selectedIndex;
            set {
                selectedIndex = value;
            }
        }

        public CommonDialog AddCheckbox(int id, string text, bool isChecked)
        {
            checkboxes.Add(new CheckboxDescriptor(id, text, isChecked));
            return this;
        }

        public Android.Graphics.Color? TitleBackgroundColor { get; set; }
        public Android.Graphics.Color? TitleBarTextColor { get; set; }
        public Android.Graphics.Color? BottomBackgroundColor { get; set; }
        public Android.Graphics.Color? BackgroundColor { get; set; }

        public CommonDialog SetTitleBarBackground(Android.Graphics.Color color)
        {
            TitleBackgroundColor = color;
            return this;
        }

        /// <summary>
        /// Resolves a colour resource and rebuilds it from its red, green and blue parts only, so
        /// the stored colour is always fully opaque.
        /// </summary>
        public CommonDialog SetTitleBarBackground(int colorId) 
        {
            var color = Android.Support.V4.Content.ContextCompat.GetColor(Application.Context, colorId);
            TitleBackgroundColor = Color.Rgb(Color.GetRedComponent(color), Color.GetGreenComponent(color),
                Color.GetBlueComponent(color));
            return this;
        }

        public CommonDialog SetBottomBarBackground(Android.Graphics.Color color)
        {
            BottomBackgroundColor = color;
            return this;
        }

        public CommonDialog SetBackgroundColor(Android.Graphics.Color color)
        {
            BackgroundColor = color;
            return this;
        }

        public CommonDialog SetTitleBarTextColor(Android.Graphics.Color color) 
        {
            TitleBarTextColor = color;
            return this;
        }

        /// <summary>
        /// Registers the dialog before starting the activity, because the activity looks the dialog
        /// up in the Registry when it resumes. Starting an activity from the application context
        /// needs NewTask. Any exception is logged, and the dialog stays in the Registry.
        /// </summary>
        public void ShowDialog(Action<DialogResult> resultHander = null)
        {
            try
            {
                Registry[ID] = this;

                ResultHandler = resultHander;

                Intent dialogIntent = new Intent(Application.Context, typeof(CommonDialogActivity));
                dialogIntent.AddFlags(ActivityFlags.NewTask | ActivityFlags.BroughtToFront | ActivityFlags.ResetTaskIfNeeded);
                dialogIntent.AddFlags(ActivityFlags.ExcludeFromRecents);
                Application.Context.StartActivity(dialogIntent);

                StartAutoCloseTimer();

            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
            }
        }

        /// <summary>
        /// Returns the registered dialog with the highest ID. For example, IDs 3, 5 and 7 give 7.
        /// Returns null when the Registry is empty.
        /// </summary>
        private static CommonDialog GetHeadCommonDialog()
        {
            CommonDialog dialog = null;
            if (CommonDialog.Registry.Count > 0)
            {                
                dialog = CommonDialog.Registry.Values.OrderByDescending(d => d.ID).ToList()[0];
            }

            return dialog;
        }

        /// <summary>
        /// Returns the first registered dialog that currently has a live CommonDialogInternal, or
        /// null when none has one.
        /// </summary>
        private static CommonDialog GetDisplayedCommonDialog()
        {
            var displayed = CommonDialog.Registry.Values.Where<CommonDialog>(c => c.RealDialog != null).ToList();
            var count = displayed.Count;
            return count >= 1 ? displayed[0] : null;
        }

        /// <summary>
        /// Tears down whatever dialog is displayed on this activity, then builds the head dialog.
        /// The return value is whether any dialog is registered. ShowOrFinish finishes the activity
        /// when it is false.
        /// </summary>
        internal static bool ShowNextDialog(CommonDialogActivity activity)
        {
            GetDisplayedCommonDialog()?.DismissRealDialog(activity);
            var dialog = GetHeadCommonDialog();
            var result = (dialog != null);
            if (result)
            {
                Debug(nameof(CommonDialog), "ShowNextDialog() - Count/IsFinishing/aID =", Registry.Count, activity.IsFinishing, activity.ID);
            }

            dialog?.ShowRealDialog(activity);
            return result;
        }

        /// <summary>
        /// Does nothing beyond logging when the live dialog already exists. Otherwise the
        /// activity's handler is assigned with "=", replacing any earlier subscriber, so only the
        /// activity that builds the dialog hears its dismissal.
        /// </summary>
        private void ShowRealDialog(CommonDialogActivity activity)
        {
            if (RealDialog != null)
            {
                Debug(this, "ShowRealDialog() - Dialog already constructed, aID/dID/Showing/Caption=", activity.ID, ID,
                    RealDialog.IsShowing, Caption);
            }
            else
            {
                Logger.Debug(this, "ShowRealDialog() - Call Constructor etc - aID/dID/Caption=", activity.ID, ID, Caption);
                RealDialogDismissed = activity.OnRealDialogDismissed;
                RealDialog = new CommonDialogInternal(activity, this);
                RealDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Restarts the auto-close countdown from the touch, so an active user keeps the dialog
        /// open.
        /// </summary>
        internal void OnUserTouch(object sender, EventArgs e)
        {
            if (autoCloseTimer != null)
                autoCloseTimer.Reset();
        }

        internal event EventHandler RealDialogDismissed;

        /// <summary>
        /// Tears down the live dialog when the activity pauses. The dialog stays in the Registry,
        /// so the next resume rebuilds it.
        /// </summary>
        internal static void OnActivityPause(CommonDialogActivity activity)
        {
            Debug(nameof(CommonDialog), "OnActivityPause() - IsFinishing/Count/aID =", activity.IsFinishing, Registry.Count, activity.ID);

            GetDisplayedCommonDialog()?.DismissRealDialog(activity);
        }
  
        /// <summary>
        /// Removes the dialog from the Registry before raising the event, so the activity's
        /// ShowOrFinish does not pick this dialog again. The event fires only when a live dialog
        /// existed. A dialog that is registered but not displayed is just removed.
        /// </summary>
        public virtual void Dismiss()
        {
            Debug(this, "Dismiss() - dID/Caption =", ID, Caption);
            StopAutoCloseTimer();

            CommonDialog.Registry.Remove(ID);

            if (RealDialog != null)
            {
                DismissRealDialog(RealDialog.OwnerActivity);
                RealDialogDismissed?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Acts only when the given activity is the one that owns the live dialog. This keeps a
        /// pause or switch on one activity instance from tearing down a dialog owned by another.
        /// </summary>
        void DismissRealDialog(CommonDialogActivity activity)
        {
            lock (realDialogLock)
            {
                var haveAllActivity = (activity != null && RealDialog != null && RealDialog.OwnerActivity.ID == activity.ID);
                if (haveAllActivity)
                {
                    Debug(this, "DestroyDialog - aID/dID/Caption =", activity.ID, ID, Caption);
                    RealDialog.Dismiss();
                    RealDialog = null;
                }
            }
        }

        /// <summary>
        /// Builds the result from the live dialog when one exists, otherwise from the stored
        /// descriptions. Exceptions from building the result or from the handler are logged, and
        /// Dismiss still runs.
        /// </summary>
        public void CloseDialog(string buttonText = "")
        {
            try
            {
                if (ResultHandler != null && ResultHandler.Target != null)
                {
                    var result = RealDialog != null ? RealDialog.GetDialogResult(buttonText) : GetDefaultDialogResult(buttonText);
                    ResultHandler(result);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
            }
            Dismiss();
        }

        public static void Debug(object sender, params object[] args)
        {
            Logger.Log(sender, LogMask.Log02, args);
        }

        /// <summary>
        /// Returns without a timer when auto-close is disabled, a timer already exists, or no
        /// schedule service is registered. When the timer fires, it closes the dialog if closing is
        /// allowed. Otherwise it shows the dialog's toast and resets itself to count again.
        /// </summary>
        private void StartAutoCloseTimer()
        {
            if (AutoHideSeconds <= 0 || autoCloseTimer != null)
                return;

            var service = ServiceContainer.GetService<IScheduleTaskService>();
            if (service == null)
                return;

            autoCloseTimer = service.AddTask(AutoHideSeconds, (t) =>
            {
                if (AllowCloseDialog)
                {
                    CloseDialog();
                }
                else if (RealDialog != null)
                {
                    RealDialog.MakeToast();
                    t.Reset();
                }
            });
        }

        private void StopAutoCloseTimer()
        {
            if (autoCloseTimer != null)
            {
                autoCloseTimer.Stop();
                autoCloseTimer = null;
            }
        }

        /// <summary>
        /// Builds the result without a live dialog. Editor default texts are joined with "\r":
        /// defaults "a" and "b" give "a\rb". The dropdown index -1 is clamped to 0, giving the
        /// first item. The list result takes SelectedIndex as it stands. Checkbox states are keyed
        /// by Id, so a duplicate Id keeps the last state.
        /// </summary>
        internal DialogResult GetDefaultDialogResult(string buttonText = "")
        {
            DialogResult result = new DialogResult();
            result.ButtonResult = buttonText;
            if (Editors.Any())
                result.InputResult = string.Join("\r", Editors.Select(e => e.DefaultText));
            if (DropDownItems.Any())
                result.DropdownResult = DropDownItems[Math.Max(SelectedIndex, 0)];
            if (ListViewItems.Any())
                result.SelectedIndex = SelectedIndex;
            if (checkboxes.Any())
            {
                result.CheckboxResult = new Dictionary<int, bool>();
                foreach (var checkBox in checkboxes)
                {
                    result.CheckboxResult[checkBox.Id] = checkBox.IsChecked;
                }
            }
            return result;
        }




    }

    /// <summary>
    /// SingleTop, so a dialog shown while this activity is on top resumes the same instance instead
    /// of stacking another.
    /// </summary>
    [Activity(
            Label = "CommonDialogActivity",
            Theme = "@style/Theme.Dialog.NoTitleTransluscent",
            ResizeableActivity = true,
            LaunchMode = Android.Content.PM.LaunchMode.SingleTop,
            WindowSoftInputMode = Android.Views.SoftInput.AdjustNothing)]
    public class CommonDialogActivity : Activity
    {

        /// <summary>
        /// Gives each activity instance an ID, which DismissRealDialog compares to match dialogs
        /// with their owning activity.
        /// </summary>
        static int instanceId = 0;
        internal int ID { get; }
        public CommonDialogActivity()
        {
            ID = instanceId++;
        }

        /// <summary>
        /// Tears down the live dialog before the base pause runs.
        /// </summary>
        protected override void OnPause()
        {
            CommonDialog.OnActivityPause(this);

            base.OnPause();
        }

        /// <summary>
        /// Any exception while resuming or building the dialog is logged and ends the activity, so
        /// it never stays open with nothing shown.
        /// </summary>
        protected override void OnResume()
        {
            try
            {

                base.OnResume();
                Debug(this, "OnResume() - aID", ID);

                ShowOrFinish();
            }
            catch (Exception ex)
            {
                Logger.Error(this, "OnResume()", ex);

                Finish();
            }
        }

        /// <summary>
        /// Unsubscribes first, because ShowRealDialog subscribes again when it builds the next
        /// dialog. ShowOrFinish is posted with RunOnUiThread, so the next dialog is built on the UI
        /// thread whichever thread raised the event.
        /// </summary>
        public void OnRealDialogDismissed(object sender, EventArgs e)
        {
            var commonDialog = sender as CommonDialog;
            commonDialog.RealDialogDismissed -= OnRealDialogDismissed;
            Debug(this, "OnRealDialogDismissed() - Count/aID/dID/Caption", CommonDialog.Registry.Count, ID, commonDialog.ID, commonDialog.Caption);

            UIThreadRunnable.RunOnUiThread(()=> { ShowOrFinish(); });
        }

        /// <summary>
        /// Skips work while finishing. Otherwise it shows the head registered dialog, or finishes
        /// when the Registry is empty.
        /// </summary>
        private void ShowOrFinish()
        {
            if (IsFinishing)
                return;

            if (CommonDialog.ShowNextDialog(this))
                return;

            Debug(this, "ShowOrFinish() - Call Finish() - Count/aID =", CommonDialog.Registry.Count, ID);
            Finish();
        }

        /// <summary>
        /// Routes activity logging through the same log mask as CommonDialog.
        /// </summary>
        public static void Debug(object sender, params object[] args)
        {
            CommonDialog.Debug(sender, args);
        }

    }
}
