/*
 * Builds and runs the Android dialog window described by a CommonDialog. The constructor inflates
 * a fixed layout, wires the title, the close button and the bottom buttons, and then calls
 * SetupFromDialogDescription. That method appends texts, editors, a list, a drop-down and
 * checkboxes to the content area in that order, then applies the close rules and the colours. Each
 * user interaction raises UserTouch, which is routed to the CommonDialog's OnUserTouch until
 * Dismiss. GetDialogResult reads the live widgets back into a DialogResult. ShowDialog may also
 * start a one-shot timer that blinks the content and plays a sound; OnStop stops that timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Graphics;
using System.Timers;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;

using AndroidBitmap = Android.Graphics.Bitmap;
using AView = Android.Views.View;

using Evteza;
using Evteza.Diagnostics;
using Cyritro.Theme;
using Cyritro.Misc;

namespace Cyritro.Views
{
    using Log = Android.Util.Log;
    using Bitmap = Android.Graphics.Bitmap;

    /// <summary>
    /// Dialog window for one CommonDialog. Its owner must be a CommonDialogActivity, and the
    /// described content is built once, in the constructor.
    /// </summary>
    internal class CommonDialogInternal : Android.App.Dialog
    {
		#region Variables
		#region Properties
		/// <summary>
		/// Copied from commonDialog.ID in SetupFromDialogDescription and written to the debug log
		/// in OnStop.
		/// </summary>
		internal int ID { get; set; }
        /// <summary>
        /// Hides the base property with a typed view. The getter uses an `as` cast, so it returns
        /// null if the owner is any other activity type.
        /// </summary>
        internal new CommonDialogActivity OwnerActivity
        {
            get => base.OwnerActivity as CommonDialogActivity;
            private set => base.OwnerActivity = value;
        } 
        /// <summary>
        /// Read by ShowDialog. A value of zero or less starts no blink timer.
        /// </summary>
        public int BlinkDelaySeconds { get; set; } = 0;

        /// <summary>
        /// Raised through OnUserTouch. The constructor subscribes commonDialog.OnUserTouch to it
        /// and Dismiss removes that subscription.
        /// </summary>
        internal event EventHandler UserTouch;
        /// <summary>
        /// When false, the bottom buttons show MakeToast instead of closing. The close button is
        /// visible only while both this flag and ShowCloseButton are true, and the setter posts
        /// that visibility change to the UI thread.
        /// </summary>
        public bool AllowCloseDialog
        {
            get => allowCloseDialog; 
            set
            {
                allowCloseDialog = value; 
                UIThreadRunnable.RunOnUiThread(() =>
                    closeButton.Visibility = value && showCloseButton ? ViewStates.Visible : ViewStates.Gone);
            }
        }
        /// <summary>
        /// Applies the same two-flag visibility rule as AllowCloseDialog, but sets the visibility
        /// directly on the calling thread.
        /// </summary>
        public bool ShowCloseButton {
            get => showCloseButton; 
            set
            {
                showCloseButton = value;
                closeButton.Visibility = value && allowCloseDialog ? ViewStates.Visible : ViewStates.Gone;
            }
        }
        /// <summary>
        /// Title and text of the toast that MakeToast shows when a close is refused. When it is
        /// null, no toast appears.
        /// </summary>
        public DialogToast AllowCloseDialogReason { get; set; } 


		#endregion
		/// <summary>
		/// Points to the most recently added text view. Each non-empty AddContent call replaces it,
		/// so SetTextSize, SetContentColor, SetSecondaryContentColor and UpdateContent affect only
		/// the last text.
		/// </summary>
		TextView notifyTextView = null;
        ImageView dialogIcon = null;
        View dialogView = null;
        bool allowCloseDialog = true;
        bool showCloseButton = true;
        /// <summary>
        /// Created by StartBlinkTimer and stopped and cleared in OnStop.
        /// </summary>
        Timer BlinkDelayTimer = null;
        Button closeButton = null;
        TextView titleView = null;
        LayoutInflater inflater = null;
        CommonDialog commonDialog = null;
        /// <summary>
        /// Current list selection. StringAdapter compares each row position with it to decide which
        /// row to highlight.
        /// </summary>
        int selectedIndex = 0;
        LinearLayout contentView = null;
        LinearLayout titleBar = null;
        ListView listView = null;
        /// <summary>
        /// Stays null when the description has no editors. Otherwise it keeps the order of
        /// commonDialog.Editors, which fixes the order of the joined InputResult.
        /// </summary>
        List<EditText> editors = null;
        Spinner spinner = null;
        /// <summary>
        /// Reset to false by AddDropdownMenu and set to true by the first ItemSelected.
        /// GetDialogResult reports a DropdownResult only when it is true.
        /// </summary>
        bool spinnerSelected = false;
		#endregion

		#region Constructors
		public CommonDialogInternal(CommonDialogActivity activity, CommonDialog commonDialog) : base(activity)
        {
            this.OwnerActivity = activity;
            this.commonDialog = commonDialog;

            // The window feature must be requested before AddContentView, because Android rejects
            // feature requests once content has been added.
            RequestWindowFeature(WindowFeatures.NoTitle);
            // A transparent window background leaves only the inflated layout's own backgrounds
            // visible.
            Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

            LinearLayout.LayoutParams frameLayou = new
                LinearLayout.LayoutParams(
                    ViewGroup.LayoutParams.WrapContent,
                    ViewGroup.LayoutParams.WrapContent);

            inflater = Android.App.Application.Context.GetSystemService(Android.App.Application.LayoutInflaterService) as LayoutInflater;
            // The layout is inflated with no root, so the wrap-content parameters passed to
            // AddContentView become its layout parameters. AddContent(string, float) later edits
            // their width.
            dialogView = inflater.Inflate(Resource.Layout.common_dialogview_layout, null);
            AddContentView(dialogView, frameLayou);

            // The FindViewById lookups below only work after AddContentView has attached the
            // layout.
            titleBar = FindViewById<LinearLayout>(Resource.Id.title_bar);
            contentView = FindViewById<LinearLayout>(Resource.Id.content_view);
            contentView.SetBackgroundColor(Cyritro.Theme.ThemeUtils.This.ColorTable.DialogBackground);
            titleView = FindViewById<TextView>(Resource.Id.title);
            closeButton = FindViewById<Button>(Resource.Id.close_button);
            // Closes through commonDialog.CloseDialog() with no button text, unlike the bottom
            // buttons, which pass their own text.
            closeButton.Click += (s, e) => this.commonDialog.CloseDialog();
            if (!String.IsNullOrEmpty(commonDialog.Caption)) titleView.SetText(commonDialog.Caption, TextView.BufferType.Normal);
            // Bottom buttons go into their own panel, so adding them before the content views does
            // not affect content order.
            if (commonDialog.Buttons != null && commonDialog.Buttons.Any())
                AddButtons(commonDialog.Buttons);

            // Theme default for the bottom bar. SetupFromDialogDescription may replace it with
            // BottomBackgroundColor.
            SetBottomBarBackground(ThemeUtils.This.ColorTable.DialogBackground);
            // The dialog can't be cancelled with the back key or an outside touch, so it closes
            // only through the close button or the bottom buttons.
            SetCancelable(false);
            SetCanceledOnTouchOutside(false);
            SetupFromDialogDescription();

            UserTouch += this.commonDialog.OnUserTouch;
        }

        /// <summary>
        /// Removes the handler added in the constructor, so the CommonDialog stops receiving
        /// UserTouch from this window once it is dismissed.
        /// </summary>
        public override void Dismiss()
        {
            UserTouch -= commonDialog.OnUserTouch;
            base.Dismiss();
        }

		#endregion

		/// <summary>
		/// Constructor used by the Android runtime to wrap an existing Java instance. It builds no
		/// views and leaves every field at its default.
		/// </summary>
		public CommonDialogInternal(IntPtr javaRegerence, Android.Runtime.JniHandleOwnership transfer) : base(javaRegerence, transfer)
        {}

        /// <summary>
        /// Turns the CommonDialog description into views. The order of the blocks below is the
        /// top-to-bottom order in contentView: texts, editors, list, drop-down, then checkboxes.
        /// </summary>
        void SetupFromDialogDescription()
        {
            ID = commonDialog.ID;
            if (commonDialog.ContentTextList != null && commonDialog.ContentTextList.Any())
            {
                foreach (var content in commonDialog.ContentTextList)
                {
                    // Skipped entries add no view and leave notifyTextView pointing at the
                    // previous text, so the gravity and click changes below must not run for them.
                    if (String.IsNullOrEmpty(content.Content))
                        continue;
                    // HTML entries may show the dialog icon. Plain entries also set the dialog
                    // width: for example, a DialogPercentage of 0.8 on a 1080-pixel-wide screen
                    // gives 864 pixels.
                    if (content.IsHtml)
                        AddContent(content.Content, content.IsHtml, commonDialog.IconId);
                    else
                        AddContent(content.Content, commonDialog.DialogPercentage);
                    // Plain entries already receive Top|Left gravity inside AddContent(string,
                    // float), so IsCenter only keeps HTML entries centred.
                    if (!content.IsCenter)
                        notifyTextView.Gravity = GravityFlags.Top | GravityFlags.Left;
                    if (content.AllowClick)
                        notifyTextView.Click += (s, e) => OnUserTouch();
                }
            }
            if (commonDialog.Editors != null && commonDialog.Editors.Any())
            {
                editors = new List<EditText>();
                foreach (var editor in commonDialog.Editors)
                {
                    editors.Add(CreateEditorView(editor));
                }
            }
            if (commonDialog.ListViewItems != null && commonDialog.ListViewItems.Any())
            {
                AddListView(commonDialog.ListViewItems);
                // Set after the list exists. The adapter reads this value when rows are drawn, so
                // the first draw already highlights the chosen row.
                SelectedIndex = commonDialog.SelectedIndex;
            }
            if (commonDialog.DropDownItems != null && commonDialog.DropDownItems.Any())
            {
                AddDropdownMenu(commonDialog.DropDownItems);
            }
            
            // One set of layout parameters, centred horizontally, is shared by all the checkboxes.
            LinearLayout.LayoutParams layout = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            layout.Gravity = GravityFlags.CenterHorizontal;
            if (commonDialog.checkboxes != null && commonDialog.checkboxes.Any())
            {
                foreach (var checkbox in commonDialog.checkboxes)
                {
                    // The checkbox Id comes from the description, and GetDialogResult finds each
                    // box again by that Id. With duplicate Ids, FindViewById returns only the
                    // first matching box.
                    CheckBox cb = new CheckBox(Context) {
                        Id = checkbox.Id,
                        Checked = checkbox.IsChecked,
                        Text = checkbox.Text,
                        Visibility = ViewStates.Visible,
                        Enabled = true
                    };

                    cb.CheckedChange += (s,e) => OnUserTouch();
                    AddContent(cb, layout);
                }
            }

            // Both close-related setters recompute the close button's visibility from both flags,
            // so after these three assignments the button reflects the combined values.
            AllowCloseDialog = commonDialog.AllowCloseDialog;
            AllowCloseDialogReason = commonDialog.AllowCloseDialogReason;
            ShowCloseButton = commonDialog.ShowCloseButton;
            BlinkDelaySeconds = commonDialog.BlinkDelaySeconds;
            if (commonDialog.BackgroundColor.HasValue)
                SetBackgroundColor(commonDialog.BackgroundColor.Value);
            if (commonDialog.BottomBackgroundColor.HasValue)
                SetBottomBarBackground(commonDialog.BottomBackgroundColor.Value);
            if (commonDialog.TitleBackgroundColor.HasValue)
                SetTitleBarBackground(commonDialog.TitleBackgroundColor.Value);
            if (commonDialog.TitleBarTextColor.HasValue)
                SetTitleBarTextColor(commonDialog.TitleBarTextColor.Value);
            // A size of zero means no override. Any other size applies only to the last text view.
            if (commonDialog.TextSizeOverride != 0)
                SetTextSize(commonDialog.TextSizeOverride);
        }

        /// <summary>
        /// Builds one editor in one of two shapes. Without a label, it returns a bare EditText
        /// styled here (18sp, centred, minimum width 270, single line) and sets wrapper to null.
        /// With a label, it inflates the labelled layout unattached, fills in the label, returns
        /// the inner EditText and sets wrapper to the RelativeLayout.
        /// </summary>
        private EditText GetEditText(CommonDialog.EditorViewDescription evd, LinearLayout.LayoutParams layoutParams, out RelativeLayout wrapper)
        {
            EditText editText = null;

            if (string.IsNullOrWhiteSpace(evd.Label))
            {
                editText = new EditText(Context);
                // Every unlabelled editor receives this same Id.
                editText.Id = Resource.Id.Textbox;
                editText.SetTag(Resource.Id.Textbox, "Textbox");
                wrapper = null;

                editText.SetTextSize(ComplexUnitType.Sp, 18);
                editText.Gravity = GravityFlags.Center;
                editText.SetMinWidth(270);
                editText.SetBackgroundResource(Resource.Drawable.text_input_bg);
                editText.SetMaxLines(1);
                editText.SetSingleLine();
                editText.LayoutParameters = layoutParams;
            }
            else
            {
                var layout = (RelativeLayout)inflater.Inflate(Resource.Layout.common_dialogviewlabeledtextbox_layout, contentView, false);
                TextView label = layout.FindViewById<TextView>(Resource.Id.label);
                label?.SetText(evd.Label, TextView.BufferType.Normal);
                editText = layout.FindViewById<EditText>(Resource.Id.Input);

                wrapper = layout;
            }

            // Only the last editor gets the Done action. The others keep their existing IME
            // options.
            editText.ImeOptions = evd.IsLastEditor ? ImeAction.Done : editText.ImeOptions;
            // The flags are ORed in so the action chosen above is kept. They stop the keyboard
            // from opening a full-screen extracted editor, for example in landscape.
            editText.ImeOptions |= (ImeAction)(ImeFlags.NoExtractUi | ImeFlags.NoFullscreen);

            if (!String.IsNullOrEmpty(evd.Hint))
                editText.Hint = evd.Hint;
            editText.SetTextColor(evd.TextColorOverride.HasValue ? evd.TextColorOverride.Value : Cyritro.Theme.ThemeUtils.This.ColorTable.TextColor);
            editText.SetText(evd.DefaultText, TextView.BufferType.Normal);
            // The description's InputType replaces the editor's input type. For password fields,
            // the transformation method then masks the characters on screen.
            editText.InputType = evd.InputTypes;
            if (evd.IsPassword)
            {
                editText.TransformationMethod = Android.Text.Method.PasswordTransformationMethod.Instance;
            }
            if (evd.InputFilters != null && evd.InputFilters.Any())
            {
                editText.SetFilters(evd.InputFilters);
            }

            return editText;
        }

        /// <summary>
        /// Adds one editor at full width to contentView. Password fields on BYOD devices get a
        /// 30-pixel bottom margin.
        /// </summary>
        private EditText CreateEditorView(CommonDialog.EditorViewDescription evd)
        {
            LinearLayout.LayoutParams layout = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            layout.Gravity = GravityFlags.Top | GravityFlags.CenterHorizontal;
            var deviceInfo = ServiceContainer.GetService<DeviceInfo>();
            if (deviceInfo.IsByod && evd.IsPassword)
                layout.BottomMargin = 30;

            RelativeLayout wrapper = null;
            EditText editText = GetEditText(evd, layout, out wrapper);

            // Runs once per editor with the same values. AdjustPan pans the window instead of
            // resizing it, and StateHidden keeps the keyboard closed until the user taps a field.
            Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateHidden);
            // Hides the hint while there is text by moving it into Tag, and restores it when the
            // field is empty. Example: with hint "Name", typing "A" sets Tag to "Name" and clears
            // the hint; deleting the "A" sets the hint back to "Name". The handler is attached
            // after GetEditText has set the default text, so that text does not trigger it.
            editText.TextChanged += (s,e) =>
            {
                var et = s as EditText;
                var hasText = !string.IsNullOrEmpty(et.Text);
                var hasOldText = et.Tag != null && !et.Tag.Equals(string.Empty);
                var hasHint = !string.IsNullOrEmpty(et.Hint);
                if (hasText && hasHint)
                {
                    et.Tag = et.Hint;
                    et.Hint = null;
                }
                else if (!hasText && !hasHint && hasOldText)
                {
                    et.Hint = et.Tag.ToString();
                }
                OnUserTouch();
            };
            // A labelled editor is added through its wrapper. A bare editor is added directly,
            // with the same layout parameters GetEditText gave it.
            View frame = wrapper as View ?? editText;
            contentView.AddView(frame, layout);

            return editText;
        }

        /// <summary>
        /// Sets the dialog width as a fraction of the screen width, adds a plain text, and restyles
        /// it to Top|Left at 20sp.
        /// </summary>
        public CommonDialogInternal AddContent(string content, float percentage)
        {
            int btnLayoutHeight = titleBar.LayoutParameters.Height;

            // Clamps the fraction to the range 0.5 to 1. For example, 0.3 becomes 0.5, which is
            // 540 pixels on a 1080-pixel screen, and 1.4 becomes 1.
            percentage = Math.Max(0.5f, Math.Min(1f, percentage));
            ViewGroup.LayoutParams llp = dialogView.LayoutParameters;
            llp.Width = (int)(percentage * Resources.System.DisplayMetrics.WidthPixels);
            dialogView.LayoutParameters = llp;

            AddContent(content, false, -1);
            // An empty string added no view, so returning here avoids restyling an earlier text.
            if (String.IsNullOrEmpty(content))
                return this;
            notifyTextView.Gravity = GravityFlags.Top | GravityFlags.Left;
            notifyTextView.SetTextSize(ComplexUnitType.Sp, 20);
            return this;
        }

        /// <summary>
        /// Has no effect until a text has been added.
        /// </summary>
        public CommonDialogInternal SetTextSize(int spSize)
        {
            if (notifyTextView != null)
                notifyTextView.SetTextSize(ComplexUnitType.Sp, spSize);
            return this;
        }

        /// <summary>
        /// Adds one text view, centred at 18sp, in the header text colour. Empty content adds
        /// nothing. Any icon index above -1 is shown in the layout's single image view, so the last
        /// icon given wins.
        /// </summary>
        public CommonDialogInternal AddContent(string content, bool isHtml = false, int icon = -1)
        {
            if (!String.IsNullOrEmpty(content))
            {
                LinearLayout.LayoutParams layout = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                layout.Gravity = GravityFlags.CenterHorizontal;
                if (icon > -1)
                {
                    dialogIcon = FindViewById<ImageView>(Resource.Id.imgView);
                    dialogIcon.SetImageResource(icon);
                    dialogIcon.Visibility = ViewStates.Visible;

                    // ImageResizer returns the view that is stored back into the field.
                    dialogIcon = ImageResizer.ResizeImage(dialogIcon);
                }

                notifyTextView = new TextView(Context);
                // Adds 5dp of extra line spacing, converted to pixels for the current display,
                // with a multiplier of 1.
                notifyTextView.SetLineSpacing(TypedValue.ApplyDimension(ComplexUnitType.Dip, 5, Android.App.Application.Context.Resources.DisplayMetrics), 1);
                notifyTextView.Gravity = GravityFlags.Center;
                notifyTextView.LayoutParameters = layout;
                notifyTextView.SetTextSize(ComplexUnitType.Sp, 18);
                notifyTextView.SetTypeface(null, TypefaceStyle.Normal);
                // Every text view gets the same Id, so a FindViewById for Message returns only the
                // first one.
                notifyTextView.Id = Resource.Id.Message;
                notifyTextView.SetTag(Resource.Id.Message, "DialogText");
                if (isHtml)
                {
                    // HTML parsing ignores raw newlines, so they become <br /> tags to keep the
                    // line breaks.
                    content = content.Replace("\n", "<br />");
                    notifyTextView.SetText(Html.FromHtml(content), TextView.BufferType.Normal);
                }
                else
                {
                    notifyTextView.SetText(content, TextView.BufferType.Normal);
                }
                notifyTextView.SetPadding(0, 0, 0, 10);
                notifyTextView.SetTextColor(Cyritro.Theme.ThemeUtils.This.ColorTable.HeaderTextColor);
                contentView.AddView(notifyTextView, notifyTextView.LayoutParameters);
            }

            return this;
        }

        /// <summary>
        /// Needs at least one text added first, because it colours notifyTextView.
        /// </summary>
        public CommonDialogInternal SetContentColor(Color color)
        {
            notifyTextView.SetTextColor(color);

            return this;
        }

        /// <summary>
        /// Colours the characters from start up to, but not including, end in the last text; for
        /// example, "Total: 42" with start 7 and end 9 colours "42". Both positions must lie within
        /// the text. ExclusiveExclusive keeps text inserted at either boundary uncoloured.
        /// </summary>
        public CommonDialogInternal SetSecondaryContentColor(Color color, int start, int end)
        {
            SpannableString ss = new SpannableString(notifyTextView.Text);
            ss.SetSpan(new Android.Text.Style.ForegroundColorSpan(color), start, end, SpanTypes.ExclusiveExclusive);
            notifyTextView.SetText(ss, TextView.BufferType.Spannable);

            return this;
        }


        /// <summary>
        /// A null view is ignored.
        /// </summary>
        public CommonDialogInternal AddContent(AView content, ViewGroup.LayoutParams layoutParams)
        {
            if (content != null)
            {
                contentView.AddView(content, layoutParams);
            }

            return this;
        }

        /// <summary>
        /// Inflates the list layout into the content area and attaches a StringAdapter. The lookup
        /// returns the first view with the list Id in contentView, and listView holds only that one
        /// list.
        /// </summary>
        public CommonDialogInternal AddListView(List<string> items)
        {
            View v = inflater.Inflate(Resource.Layout.common_dialogselectelistview_layout, contentView, false);
            contentView.AddView(v);

            listView = contentView.FindViewById<ListView>(Resource.Id.list);
            var adapter = new StringAdapter(this, Resource.Layout.common_droiddialog_selectionlist_item, items);

            // A click stores the position, redraws the rows so the highlight moves, and raises
            // UserTouch.
            listView.ItemClick += (sender, e) => {
                SelectedIndex = e.Position;
                adapter.NotifyDataSetChanged();
                OnUserTouch();
            };
            listView.Adapter = adapter;
            listView.Divider = null;

            return this;
        }

        /// <summary>
        /// Selects a row by simulating a click, so it runs the same steps as a user click,
        /// including UserTouch. It does nothing when there is no list.
        /// </summary>
        public void SetSelection(int position)
        {
            if (listView != null)
            {
                listView.PerformItemClick(null, position, listView.GetItemIdAtPosition(position));
            }
        }

        /// <summary>
        /// Adds a centred drop-down whose style and backgrounds follow the night-mode setting. The
        /// four-argument Spinner constructor that takes a style resource exists only from API level
        /// 21, so older levels get a plain Spinner.
        /// </summary>
        public CommonDialogInternal AddDropdownMenu(List<string> items)
        {
            LinearLayout.LayoutParams layout = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            layout.Gravity = GravityFlags.Center;
            layout.SetMargins(6, 10, 6, 10);
            var spinnerStyle = ThemeUtils.This.IsNightMode ? Resource.Style.SpinnerDarkTheme : Resource.Style.SpinnerLightTheme;
            int apiLevel = (int)Build.VERSION.SdkInt;
            if (apiLevel > 20)
                spinner = new Spinner(Context, null, spinnerStyle, SpinnerMode.Dropdown);
            else
                spinner = new Spinner(Context);

            contentView.AddView(spinner, layout);

            var bkgResourceId = Resource.Drawable.style_spinner_dark;
            var bkgPopupResourceId = Resource.Drawable.style_spinner_popup_dark;
            if (!ThemeUtils.This.IsNightMode)
            {
                bkgResourceId = Resource.Drawable.style_spinner;
                bkgPopupResourceId = Resource.Drawable.style_spinner_popup;
            }
            spinner.SetBackgroundResource(bkgResourceId);
            spinner.SetPopupBackgroundResource(bkgPopupResourceId);
            spinner.Id = Resource.Id.dropdown;
            spinner.SetTag(Resource.Id.dropdown, "DialogDropDown");
            spinner.SetGravity(GravityFlags.Center);
            var adapter = new ArrayAdapter<string>(Context, Resource.Layout.common_droiddialog_spinner_item, items);
            spinner.Adapter = adapter;
            // Cleared so that only a real ItemSelected event makes GetDialogResult report a
            // choice.
            spinnerSelected = false;
            spinner.ItemSelected += (s, e) => {
                spinnerSelected = true;
                OnUserTouch();
            };
            return this;
        }

        public CommonDialogInternal AddIcon(int icon)
        {
            return this;
        }

        /// <summary>
        /// Adds one upper-cased, equally weighted button per entry. With several buttons, the first
        /// is left-aligned with left padding, middle ones are centred with padding on both sides,
        /// and the last is right-aligned with right padding. A single button fails the first two
        /// tests and is placed on the right. All the buttons share one Id.
        /// </summary>
        public CommonDialogInternal AddButtons(List<string> buttons)
        {
            LinearLayout buttonPanel = FindViewById<LinearLayout>(Resource.Id.button_layout);

            int index = 0;
            foreach (var button in buttons)
            {
                LinearLayout.LayoutParams buttonLayout = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, 1.0f);
                Button buttonControl = new Button(
                    new Android.Views.ContextThemeWrapper(Context, Resource.Style.TextButtonStyle),
                    null,
                    Resource.Style.TextButtonStyle);
                buttonControl.Id = Resource.Id.buttonControl;
                buttonControl.Text = button.ToUpper();
                buttonControl.SetTextColor(ThemeUtils.This.ColorTable.TitleSubMenuTextColor);
                buttonControl.SetBackgroundResource(Resource.Drawable.bottom_bar_button);
                float buttonPadding = Context.Resources.GetDimension(Resource.Dimension.Padding_In_Between_Buttons);
                if (index == 0 && buttons.Count > 1)
                {
                    buttonControl.SetPadding((int)buttonPadding, 0, 0, 0);
                    buttonLayout.Gravity = buttonControl.Gravity = GravityFlags.Left | GravityFlags.CenterVertical;
                }
                else if (index > 0 && index < buttons.Count - 1)
                {
                    buttonControl.SetPadding((int)buttonPadding, 0, (int)buttonPadding, 0);
                    buttonLayout.Gravity = buttonControl.Gravity = GravityFlags.Center;
                }
                else if (index == (buttons.Count - 1) || buttons.Count == 1)
                {
                    buttonControl.SetPadding(0, 0, (int)buttonPadding, 0);
                    buttonLayout.Gravity = buttonControl.Gravity = GravityFlags.Right | GravityFlags.CenterVertical;
                }
                buttonControl.LayoutParameters = buttonLayout;
                // The click handler captures the original, non-upper-cased text and passes it to
                // CloseDialog, which ends up as the ButtonResult.
                buttonControl.Click += (object sender, EventArgs e) => {
                    if (AllowCloseDialog)
                        commonDialog.CloseDialog(button);
                    else
                        MakeToast();
                };

                buttonPanel.AddView(buttonControl, buttonControl.LayoutParameters);
                index++;
            }
            return this;
        }

        public CommonDialogInternal SetTitleBarBackground(Color color)
        {
            titleBar.SetBackgroundColor(color);
            return this;
        }

        public CommonDialogInternal SetTitleBarBackground(int colorId)
        {
            titleBar.SetBackgroundResource(colorId);
            return this;
        }

        public CommonDialogInternal SetBottomBarBackground(Color color)
        {
            // Looks the button panel up again on each call instead of keeping a field for it.
            LinearLayout bottomButtonLayout = FindViewById<LinearLayout>(Resource.Id.button_layout);
            bottomButtonLayout.SetBackgroundColor(color);
            return this;
        }

        public CommonDialogInternal SetBackgroundColor(Color color)
        {
            contentView.SetBackgroundColor(color);
            return this;
        }

        public CommonDialogInternal SetTitleBarTextColor(Color color)
        {
            titleView.SetTextColor(color);
            return this;
        }

        /// <summary>
        /// Recolours only Button children of the panel and skips any other views.
        /// </summary>
        public CommonDialogInternal SetButtonTextColor(Color color)
        {
            LinearLayout bottomButtonLayout = FindViewById<LinearLayout>(Resource.Id.button_layout);
            int childrenCount = bottomButtonLayout.ChildCount;

            for (int index = 0; index < childrenCount; index++)
            {
                if (bottomButtonLayout.GetChildAt(index) is Button)
                {
                    Button buttonControl = (Button)bottomButtonLayout.GetChildAt(index);
                    buttonControl.SetTextColor(color);
                }
            }
            return this;
        }

        public CommonDialogInternal SetDividerColor(Color color)
        {
            View divider = FindViewById(Resource.Id.divider);
            divider.SetBackgroundColor(color);
            return this;
        }

        /// <summary>
        /// Gives the button border view the dark bottom-line drawable.
        /// </summary>
        public CommonDialogInternal SetBorder()
        {
            View messageView = FindViewById(Resource.Id.dialogButtonBorder);
            messageView.SetBackgroundResource(Resource.Drawable.bottom_line_dark);
            return this;
        }

        #region Helpers

        /// <summary>
        /// Replaces the entire soft-input mode, so the AdjustPan and StateHidden values set in
        /// CreateEditorView no longer apply.
        /// </summary>
        public void ShowKeyboard()
        {
            Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
        }

        /// <summary>
        /// Empty captions are ignored, so the title keeps its current text.
        /// </summary>
        protected void UpdateCaption(string caption)
        {
            if (string.IsNullOrEmpty(caption))
                return;

            titleView.SetText(caption, TextView.BufferType.Normal);
            dialogView.Invalidate();
        }
        /// <summary>
        /// Replaces only the last text, always as plain text, so HTML markup is not parsed. Nothing
        /// happens when the string is empty or no text exists yet.
        /// </summary>
        public void UpdateContent(string content)
        {
            if (string.IsNullOrEmpty(content) || notifyTextView == null)
                return;

            notifyTextView.SetText(content, TextView.BufferType.Normal);
            dialogView.Invalidate();
        }

        /// <summary>
        /// The interval is in milliseconds; for example, 3 seconds becomes 3000.
        /// System.Timers.Timer raises Elapsed on a pool thread.
        /// </summary>
        private void StartBlinkTimer(int seconds)
        {
            BlinkDelayTimer = new Timer(seconds * 1000);
            BlinkDelayTimer.Elapsed += BlinkDelayTimer_Elapsed;
            BlinkDelayTimer.Enabled = true;
        }

        /// <summary>
        /// Runs off the UI thread, so the blink animation and the sound are posted to the UI
        /// thread. Any exception is swallowed. Disabling the timer afterwards turns the repeating
        /// timer into a one-shot.
        /// </summary>
        private void BlinkDelayTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (BlinkDelayTimer.Enabled)
                    UIThreadRunnable.RunOnUiThread(
                        () => {
                            var anim = Android.Views.Animations.AnimationUtils.LoadAnimation(Context, Resource.Animation.blink);
                            contentView.StartAnimation(anim);
                            Ringtone2.This.Play();
                            
                        }
                    );
            }
            catch { }
            BlinkDelayTimer.Enabled = false;
        }


        /// <summary>
        /// Collects the widget values. Editor texts are joined with "\r" in order, so "alice" and
        /// "secret" become "alice\rsecret". The drop-down value is included only after a selection,
        /// SelectedIndex only when a list exists, and checkbox states as an Id-to-Checked map that
        /// skips boxes not found.
        /// </summary>
        internal DialogResult GetDialogResult(string buttonText = "")
        {
            DialogResult result = new DialogResult();
            result.ButtonResult = buttonText;

            if (editors != null && editors.Any())
                result.InputResult = string.Join("\r", editors.Select(e => e.Text).ToArray());
            if (spinner != null && spinnerSelected)
                result.DropdownResult = spinner.SelectedItem.ToString();
            if (listView != null)
                result.SelectedIndex = SelectedIndex;
            if (commonDialog.checkboxes != null && commonDialog.checkboxes.Any())
            {
                result.CheckboxResult = new Dictionary<int, bool>();
                foreach (var checkbox in commonDialog.checkboxes)
                {
                    var cb = contentView.FindViewById<CheckBox>(checkbox.Id);
                    if (cb != null)
                    {
                        result.CheckboxResult[cb.Id] = cb.Checked;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Shows nothing when no reason is set.
        /// </summary>
        internal void MakeToast()
        {
            if (AllowCloseDialogReason != null)
            {
                Toast toast = PopupToast.MakeText(Context, AllowCloseDialogReason.Title, AllowCloseDialogReason.Text, ToastLength.Long);
                toast.Show();
            }
        }

        #endregion

        /// <summary>
        /// Exceptions are logged, not rethrown. If Show throws, no blink timer is started.
        /// </summary>
        public void ShowDialog()
        {
            try
            {
                Show();
                if (BlinkDelaySeconds > 0) StartBlinkTimer(BlinkDelaySeconds);
            }
            catch (Exception e)
            {
                Logger.Error(this, e);
            }
        }

        /// <summary>
        /// Stops and drops any blink timer once the dialog is no longer visible.
        /// </summary>
        protected override void OnStop()
        {
            Debug(this, "OnStop() - dID =", ID);
            base.OnStop();
            if (BlinkDelayTimer != null)
            {
                BlinkDelayTimer.Stop();
              BlinkDelayTimer = null;
            }
        }

        public int SelectedIndex { 
            get => selectedIndex;
            set {
                selectedIndex = value;
            }
        }

        /// <summary>
        /// Forwards to CommonDialog.Debug with the same sender and arguments.
        /// </summary>
        public static void Debug(object sender, params object[] args)
        {
            CommonDialog.Debug(sender, args);
        }

        /// <summary>
        /// The null-conditional call does nothing when there are no subscribers, for example after
        /// Dismiss.
        /// </summary>
        void OnUserTouch()
        {
            UserTouch?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Draws the string rows. For the selection-list layout, the row at dialog.SelectedIndex is
        /// black on light gray and every other row uses theme colours; any other layout only gets
        /// the list background.
        /// </summary>
        class StringAdapter : ArrayAdapter<string>
        {
            private LayoutInflater inflater;
            private int itemViewResourceId;
            private readonly CommonDialogInternal dialog;
            bool isListAdapter = false;

            public StringAdapter(CommonDialogInternal dialog, int itemViewResourceId, List<string> list)
                : base(Android.App.Application.Context, itemViewResourceId, list)
            {
                this.dialog = dialog;

                this.itemViewResourceId = itemViewResourceId;
                inflater = Android.App.Application.Context.GetSystemService(Android.App.Application.LayoutInflaterService) as LayoutInflater;
                // Which label Id and which colouring GetView uses depends only on whether the item
                // layout is the selection-list layout.
                isListAdapter = Resource.Layout.common_droiddialog_selectionlist_item == itemViewResourceId;
            }

            public StringAdapter(Context context, int itemViewResourceId, List<string> list)
                : base(context, itemViewResourceId, list)
            {
                this.itemViewResourceId = itemViewResourceId;
                inflater = Android.App.Application.Context.GetSystemService(Android.App.Application.LayoutInflaterService) as LayoutInflater;
                isListAdapter = Resource.Layout.common_droiddialog_selectionlist_item == itemViewResourceId;
            }

            /// <summary>
            /// Reuses convertView through the ViewHolder kept in its Tag. Both colours are set on
            /// every bind, because a recycled row may have been the highlighted one.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                ViewHolder vh;
                View view = convertView;
                var item = GetItem(position);
                int count = Count;
                if (view == null)
                {
                    view = inflater.Inflate(itemViewResourceId, parent, false);
                    vh = new ViewHolder();
                    if (isListAdapter)
                        vh.label = view.FindViewById<TextView>(Resource.Id.text);
                    else
                        vh.label = view.FindViewById<TextView>(Resource.Id.spinner_text);

                    view.Tag = vh;
                }
                else
                {
                    vh = view.Tag as ViewHolder;
                }
                vh.label.Text = item;

                if (isListAdapter)
                {
                    if (position == dialog.SelectedIndex)
                    {
                        vh.label.SetTextColor(Color.Black);
                        vh.label.SetBackgroundColor(Color.LightGray);
                    }
                    else
                    {
                        vh.label.SetTextColor(ThemeUtils.This.ColorTable.TextColor);
                        vh.label.SetBackgroundColor(ThemeUtils.This.ColorTable.ListBackground);
                    }
                }
                else
                {
                    vh.label.SetBackgroundColor(ThemeUtils.This.ColorTable.ListBackground);
                }

                return view;
            }

            /// <summary>
            /// Derives from Java.Lang.Object because View.Tag stores a Java object.
            /// </summary>
            private class ViewHolder : Java.Lang.Object
            {
                public TextView label;

            }
        }
    }
}
