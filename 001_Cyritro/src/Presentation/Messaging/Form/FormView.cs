/*
 * Builds a dynamic form screen as a fragment. When the activity is created, it reads a form option
 * and form key from its arguments, finds the selected message and the stored form holder, and
 * binds message attributes into the holder's fields. It then inflates one row per field into a
 * root layout. Each input view is tagged with a ViewHolder that points back to its field and is
 * kept in a list. Fresh uses that list to push field values into the views on resume, and
 * UpdateFields copies edits back on pause and before state is saved. The menu opens maps, deletes
 * the message, or opens reply forms whose item ids come from the holder's actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Cyritro.Service;
using Cyritro.Service.Messaging;
using Cyritro.Service.Messaging.Form;
using Cyritro.Theme;
using Cyritro.Views;
using Evteza;
using Cyritro.Misc;
using Evteza.Diagnostics;
using Android.Views.InputMethods;
using Object = Java.Lang.Object;
using Math = System.Math;

namespace Cyritro.Presentation.Messaging.Form
{
    /// <summary>
    /// Form state lives partly in the shared FormHolder and partly in the tracked views.
    /// OnActivityCreated must run InitView, BindData, BuildView and SetTitle in that order. Binding
    /// writes into fields that BuildView then reads to set each view's starting state, and InitView
    /// must clear and reset before either runs.
    /// </summary>
    public class FormView : MessageBaseView, IFormView
    {
        private const bool D = true;
        /// <summary>
        /// Argument key for the form option, passed as an int. The new modifier hides an inherited
        /// member of the same name.
        /// </summary>
        public new const string Entry = "entry";
        public const string FormKeyName = "FormKey";
        private View rootView;
        private LinearLayout rootLayout;
        private LayoutInflater inflater;
        protected FormHolder formHolder;
        /// <summary>
        /// Every input view created by the Add methods, in build order. Labels and layout
        /// containers are not included. Fresh and UpdateFields walk this list and find each view's
        /// field through its ViewHolder tag.
        /// </summary>
        private List<View> views = new List<View>();
        protected FormTextMessage formMessage = null;
        /// <summary>
        /// Label width in pixels for horizontal layouts. It is measured once, on the first
        /// SetMaxWidth call, and reused for every later label.
        /// </summary>
        private int maxWidth;
        private bool measured = false;
        /// <summary>
        /// Kind from the last ViewHolder that Resolve unwrapped. Fresh reads it right after
        /// resolving, to tell the time box of a date-time pair from the date box.
        /// </summary>
        private FieldKind currFieldKind = FieldKind.None;
        /// <summary>
        /// Restored from saved state when the fragment is recreated. When true, InitView skips the
        /// holder reset, so values saved before recreation survive.
        /// </summary>
        private bool isRotation = false;

        public MessageItem Item { get; set; }

        public IMessageService MsgService
        {
            get { return msgService; }
        }

        public FormHolder FormHolder
        {
            get { return formHolder; }
            set { formHolder = value; }
        }

        public FormTextMessage FormMessage
        {
            get { return formMessage; }
            set { formMessage = value; }
        }

        public FormOption FormOption { get; set; }

        public String FormKey { get; set; }

        /// <summary>
        /// Creates the receiver that RegisterFilter pairs with the new-message action. When the
        /// receiver fires, the form finishes.
        /// </summary>
        public FormView() : base(7, "Form")
        {
            this.IsTopLevel = false;
            intentReceiver = new UpdateReceiver(this);
        }

        /// <summary>
        /// A new filter is built on each read and holds only the new-message popup event, so an
        /// incoming message closes this form through UpdateReceiver.
        /// </summary>
        protected override IntentFilter RegisterFilter
        {
            get
            {
                var filter = new IntentFilter();
                filter.AddAction(MessagePopupEvents.NewMsg);
                return filter;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            this.inflater = inflater;
            // The layout is inflated without attaching it to the container. Field rows are added
            // to rootLayout later, by BuildView, once OnActivityCreated has processed the
            // arguments.
            rootView = inflater.Inflate(Resource.Layout.FormLayout, container, false);
            rootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.form_root_layout);
            return rootView;
        }

        /// <summary>
        /// Missing arguments finish the fragment and return false. A missing entry gives 0 from
        /// GetInt, which is cast to FormOption as it is. A missing key becomes an empty string,
        /// which InitArgs rejects.
        /// </summary>
        private bool ExtractArgs()
        {
            var args = Arguments;
            if (args == null)
            {
                Finish();
                return false;
            }

            var optionValue = args.GetInt(Entry);
            FormOption = (FormOption) optionValue;

            FormKey = args.GetString(FormKeyName, string.Empty);

            return true;
        }

        /// <summary>
        /// Editor and Reply take the inbox's selected item and Outbox takes the outbox's; any other
        /// option leaves Item null. Option None, an empty key or an unknown form each finish the
        /// fragment and return false, so OnActivityCreated builds nothing.
        /// </summary>
        private bool InitArgs()
        {
            if (FormOption == FormOption.None)
            {
                Finish();
                return false;
            }

            MessageContainer mc = null;
            switch (FormOption)
            {
                case FormOption.Editor:
                case FormOption.Reply:
                    mc = msgService.Inbox;
                    break;
                case FormOption.Outbox:
                    mc = msgService.Outbox;
                    break;
            }

            if (mc != null)
            {
                Item = mc.SelectedItem;
                if (Item != null)
                {
                    if (FormOption == FormOption.Reply)
                        Item.State = MessageItem.IconOption.Reply;
                    // This stays null when the item's text message is not a form message, and
                    // BindData then returns at once.
                    formMessage = Item.TextMessage as FormTextMessage;
                }
            }

            if (string.IsNullOrEmpty(FormKey))
            {
                Logger.Debug(this, "Can't find a form key");
                Finish();
                return false;
            }

            var isCannedForm = (FormOption == FormOption.Canned);

            // The second argument passed here is false. A null holder ends setup below.
            formHolder = FormStorage.This.GetFormHolder(FormKey, false);

            if (formHolder == null)
            {
                Logger.Debug(this, "Can't find a form: " + FormKey);
                Finish();
                return false;
            }
            // The option is stamped onto the holder because BindData, InitView, OnResume and the
            // menu code read it from there rather than from FormOption.
            formHolder.Option = FormOption;
            if (isCannedForm)
                EnableParamField(isCannedForm);

            return true;
        }

        /// <summary>
        /// Editor binds only the parameter field, at the index of the selected linked-form action.
        /// An index outside 0 to AttrCount-1 binds nothing: index 3 with AttrCount 3 is skipped.
        /// Reply and Outbox bind every attribute, and Canned binds nothing.
        /// </summary>
        private void BindData()
        {
            if (formMessage == null)
                return;

            switch (formHolder.Option)
            {
                case FormOption.Editor:
                    if (formHolder.ParamField == null)
                        return;
                    var index = formHolder.LinkedForm.SelectedLinkFormAction.ParamIndex;

                    if (index < 0 || index >= formMessage.AttrCount)
                        return;

                    // GetAttribute gets true as its second argument only when the target field is
                    // a signature field.
                    var doNotModify = formHolder.Fields[index].Kind == FieldKind.Signature;
                    var attribute = formMessage.GetAttribute(index, doNotModify);
                    formHolder.ParamField.Bind(attribute);
                    break;
                case FormOption.Reply:
                case FormOption.Outbox:
                    BindDataWithReadOnly();
                    break;
                case FormOption.Canned:
                    break;
            }
        }

        /// <summary>
        /// Hook for subclasses. InitArgs calls it only for canned forms, and here it does nothing.
        /// </summary>
        protected virtual void EnableParamField(bool isCannedForm)
        {
            
        }

        /// <summary>
        /// Binds attribute j to field j for each j below AttrCount, indexing both formHolder and
        /// Fields by j. The holder therefore needs at least as many fields as the message has
        /// attributes. For signature fields whose Tag already holds a SignatureView, the bound
        /// signature is also pushed into that view.
        /// </summary>
        private void BindDataWithReadOnly()
        {
            for (var j = 0; j < formMessage.AttrCount; j++)
            {
                var formField = formHolder[j];
                var attribute = formMessage.GetAttribute(j,
                    formHolder.Fields[j].Kind == FieldKind.Signature);

                Logger.Debug(this, "attribute[" + j + "]: " + attribute);
                formField.Bind(attribute);
                if (formField is SignatureField)
                {
                    var f = formField as SignatureField;
                    var view = f.Tag as SignatureView;
                    if (view != null)
                        view.Signature = f.Signature;
                }
            }
        }

        /// <summary>
        /// Installed as a checkbox field's OptionalAction. It sets the option's CheckBox, which
        /// AddCheckBox stored in option.Tag, to match IsSelected.
        /// </summary>
        private void SetCheckboxAction(OptionField option)
        {
            var cb = (CheckBox) option.Tag;
            cb.Checked = option.IsSelected;
        }

        /// <summary>
        /// For replies, the code checks by reference that the selected item is still in the inbox.
        /// If the holder is linked or the item is gone, the fragment finishes. Otherwise Fresh
        /// re-applies field values to the views.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            var exist = true;
            if (Item != null && formHolder.Option == FormOption.Reply)
            {
                exist = msgService.Inbox.Items.FirstOrDefault(m => m == Item) != null;
            }

            // Just in the case when the message is deleted by user
            if (formHolder.IsLinked | !exist)
            {
                Finish();
            }
            else
                Fresh();
        }

        /// <summary>
        /// Pushes field state into each tracked view, chosen by the view's type. A radio button is
        /// only ever checked here, never unchecked; checking one clears its siblings within the
        /// group. A spinner keeps its current position when no item is selected.
        /// </summary>
        private void Fresh()
        {
            foreach (var view in views)
            {
                if (view is EditText)
                {
                    var et = (EditText) view;
                    var field = Resolve<TextField>(et.Tag);
                    if (field == null)
                        continue;
                    // currFieldKind was set by the Resolve call just above. A DateTime field
                    // resolved through a Time-kind holder is the time box of a pair, so it shows
                    // TimeText instead of the date text.
                    if (field.Kind == FieldKind.DateTime && currFieldKind == FieldKind.Time)
                    {
                        et.Text = ((DateField) (object) field).TimeText;
                    }
                    else
                    {
                        et.Text = field.Text;
                    }
                }
                else if (view is RadioGroup)
                {
                    var g = (RadioGroup) view;
                    var field = Resolve<SelectionField>(g.Tag);
                    foreach (var o in field.Items)
                    {
                        var r = (RadioButton) o.Tag;
                        if (o.IsSelected)
                            r.Checked = true;
                    }
                }
                else if (view is CheckBox)
                {
                    var cb = (CheckBox) view;
                    var field = Resolve<OptionField>(cb.Tag);
                    cb.Checked = field.IsSelected;
                }
                else if (view is Spinner)
                {
                    var s = (Spinner) view;
                    var f = Resolve<SelectionField>(s.Tag);
                    var selectedItemIdx = f.Items.FindIndex(i => i.IsSelected);
                    if (selectedItemIdx >= 0)
                        s.SetSelection(selectedItemIdx);
                }
            }
        }

        /// <summary>
        /// Copies trimmed text back into text fields and drawn signatures into signature fields.
        /// Date-time fields are skipped because one field backs two boxes with different texts, and
        /// the pickers already write the field directly. Selection fields are not touched here,
        /// since their own listeners keep them current.
        /// </summary>
        public void UpdateFields()
        {
            foreach (var view in views)
            {
                if (view is EditText)
                {
                    var et = (EditText) view;
                    var field = Resolve<TextField>(et.Tag);
                    if (field is DateTimeField)
                        continue;

                    if (field.Kind == FieldKind.Address)
                        // for pretty JSON format, otherwise JSON wouldn't be well formatted
                        field.Text = et.Text.Trim();
                    else
                        field.Text = et.Text.Trim();
                }
                else if (view is SignatureView)
                {
                    var sv = view as SignatureView;
                    var field = Resolve<SignatureField>(sv.Tag);
                    field.Signature = sv.Signature;
                }
            }
        }

        /// <summary>
        /// Edits are written into the fields before the base pause runs.
        /// </summary>
        public override void OnPause()
        {
            UpdateFields();
            base.OnPause();
        }

        /// <summary>
        /// For replies, rebuilds the reply submenu. Id 0 is the default reply, and one item per
        /// holder action follows with ids from 1 upward. OnOptionsItemSelected passes these ids to
        /// the form service.
        /// </summary>
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.form_menu, menu);
            var menuItem = menu.FindItem(Resource.Id.menu_reply);
            var option = formHolder.Option;
            ISubMenu subm = null;
            if (menuItem != null)
                subm = menuItem.SubMenu;

            if (option == FormOption.Reply && subm != null)
            {
                subm.Clear();
                var spm = subm.Add(0, 0, 0, GetString(Resource.String.form_menu_default));
                spm.SetIcon(Resource.Drawable.clipboard_check);
                BuildFormActionMenu(subm);
            }
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            var option = formHolder.Option;
            // The go and map items appear only when the form has a route field. The reply menu
            // appears only for the Reply option.
            menu.FindItem(Resource.Id.menu_go).SetVisible(formHolder.HasRouteField);
            menu.FindItem(Resource.Id.menu_map).SetVisible(formHolder.HasRouteField);
            menu.FindItem(Resource.Id.menu_reply).SetVisible(option == FormOption.Reply);

            base.OnPrepareOptionsMenu(menu);
        }

        /// <summary>
        /// Home and the reply parent item do nothing, so only picks from the submenu open a reply
        /// view. Every branch still ends by calling the base handler.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem menuItem)
        {
            int itemId = menuItem.ItemId;

            switch (menuItem.ItemId)
            {
                case Resource.Id.menu_delete:
                    new MessageDeletingDialog(this, Item).DeleteMessage(null);
                    break;
                case Resource.Id.menu_go:
                    ShowMap(Item, false);
                    break;
                case Resource.Id.menu_map:
                    ShowMap(Item, true);
                    break;
                case global::Android.Resource.Id.Home:
                case Resource.Id.menu_reply:
                    break;
                default:
                    // Every id not handled above, that is the default reply (0) and the form
                    // actions (1..n), ends up here.
                    ServiceContainer.GetService<FormService>().OpenReplyView(formHolder, Item, itemId); //4448
                    break;
            }

            return base.OnOptionsItemSelected(menuItem);
        }

        /// <summary>
        /// When the form has a route field and a form message exists, the route address coordinates
        /// are copied onto the message first, so the message service maps the form's address.
        /// </summary>
        private void ShowMap(MessageItem item, bool go)
        {
            if (formHolder.HasRouteField && formMessage != null)
            {
                formMessage.Latitude = formHolder.RouteAddress.Latitude;
                formMessage.Longitude = formHolder.RouteAddress.Longitude;
            }

            msgService.ShowMap(item, go);
        }

        //Dynamic load reply menu
        private void BuildFormActionMenu(ISubMenu subm)
        {
            // With two actions A and B, the submenu gets ids 1 and 2 after the default item at 0,
            // and the action's text labels each item.
            var idx = 0;
            foreach (var action in formHolder.Actions)
            {
                var chld = subm.Add(0, 1 + idx++, 0, action.Text);
                chld.SetIcon(Resource.Drawable.clipboard_arrow_left);
            }
        }

        /// <summary>
        /// Logs each field's name and value. For date-time fields, the logged value is the date
        /// text and the time text joined by a dash.
        /// </summary>
        private void DumpField()
        {
            foreach (var attr in formHolder.Fields)
            {
                string value;
                if (attr is TextField)
                {
                    value = ((TextField) attr).Text;
                    if (attr is DateTimeField)
                        value = value + "-" + ((DateField) (DateTimeField) attr).TimeText;
                }
                else
                    value = attr.DisplayableText;
                Logger.Debug(this, attr.Name + " : " + value);
            }
        }

        //Redisplay need this becaone we are reuse form holder
        private void InitView()
        {
            // Views from any earlier build are removed first. The holder is reset only on a fresh
            // start. Reply and Outbox forms are made read-only before binding and building.
            rootLayout.RemoveAllViews();

            if (!isRotation)
                formHolder.Reset();

            var option = formHolder.Option;
            if (option == FormOption.Reply || option == FormOption.Outbox)
            {
                formHolder.IsReadonly = true;
            }
        }

        /// <summary>
        /// Adds rows in holder field order, chosen by field kind. A field whose kind has no case
        /// here gets no row. Each cast relies on the field's class matching its kind.
        /// </summary>
        public void BuildView()
        {
            foreach (BaseField attr in formHolder.Fields)
            {
                switch (attr.Kind)
                {
                    case FieldKind.Text:
                        AddTextView((TextField) attr);
                        break;
                    case FieldKind.Address:
                        AddAddressView((AddressField) attr);
                        break;
                    case FieldKind.Digital:
                        AddDigitalView((DigitalField) attr);
                        break;
                    case FieldKind.Time:
                        AddTimeView((TimeField) attr);
                        break;
                    case FieldKind.Date:
                        AddDateView((DateField) attr);
                        break;
                    case FieldKind.DateTime:
                        AddDateTimeView((DateTimeField) attr);
                        break;
                    case FieldKind.RadioBox:
                        AddRadioGroup((SelectionField) attr);
                        break;
                    case FieldKind.CheckBox:
                        AddCheckBox((CheckboxField) attr);
                        break;
                    case FieldKind.Signature:
                        AddSignatureView((SignatureField) attr);
                        break;
                }
            }
        }

        public void SetTitle()
        {
            SetTitle(formHolder.DisplayableText);
        }

        /// <summary>
        /// The preview is always disabled; editing happens in a SignatureDialog that opens on click
        /// when the field is enabled. On devices matched by the device check, the preview is half
        /// the field size and the dialog gets -1 for both sizes. Elsewhere the preview is full size
        /// and the dialog 1.5 times larger: a 200 by 100 field gives a 300 by 150 dialog.
        /// </summary>
        private void AddSignatureView(SignatureField f)
        {
            // Label text
            var root = (LinearLayout) inflater.Inflate(Resource.Layout.FormLayoutGroup, null);
            var tv = (TextView) inflater.Inflate(Resource.Layout.FormLabelText, null);
            tv.Text = f.Label;
            root.AddView(tv);

            rootLayout.AddView(root);

            var dev = DeviceInfoExtension.IsDorleren670(ServiceContainer.GetService<DeviceInfo>());
            var width = (float)f.Width;
            var height = (float)f.Height;
            if (dev)
            {
                width = width / 2;
                height = height / 2;
            }

            var sv = new SignatureView(Activity, (int) width, (int) height, true);
            sv.Signature = f.Signature;
            sv.Enabled = false;
            // The field's Tag holds the view, which lets BindDataWithReadOnly update the preview
            // after binding.
            f.Tag = sv;

            // The view's Tag wraps the field, which lets UpdateFields store the drawn signature
            // back into it.
            sv.Tag = new ViewHolder(f);
            root.AddView(sv);

            if (f.Enabled)
            {
                if (dev)
                {
                    sv.Click2 += (s, e) =>
                    {
                        // USE original width and height to scale up
                        dialog = new SignatureDialog(f, -1, -1);
                        dialog.Show(FragmentManager);
                    };
                }
                else
                {
                    width = (float)f.Width;
                    height = (float)f.Height;
                    width *= 1.5f;
                    height *= 1.5f;
                    sv.Click2 += (s, e) =>
                    {
                        dialog = new SignatureDialog(f, (int)width, (int)height);
                        dialog.Show(FragmentManager);
                    };
                }
            }

            views.Add(sv);
        }

        /// <summary>
        /// Each option gets its own CheckBox, which starts checked only when the field's
        /// IsSelectAll flag is set. option.Tag holds the CheckBox and the CheckBox's Tag wraps the
        /// option, so either side can reach the other.
        /// </summary>
        private void AddCheckBox(CheckboxField f)
        {
            // MOVE inside to avoid messing various tag
            f.OptionalAction = SetCheckboxAction;

            var root = (LinearLayout) inflater.Inflate(Resource.Layout.FormLayoutGroup, null);
            var tv = (TextView) inflater.Inflate(Resource.Layout.FormLabelText, null);
            tv.Text = f.Label;
            root.AddView(tv);

            f.Tag = root;

            rootLayout.AddView(root);

            // For reading style
            foreach (var option in f.Items)
            {
                var cb = (CheckBox) inflater.Inflate(Resource.Layout.FormCheckboxLayout, null);
                cb.Text = option.Label;
                cb.Checked = f.IsSelectAll;
                root.AddView(cb);
                views.Add(cb);

                cb.Tag = new ViewHolder(option);
                option.Tag = cb;
                cb.Click += (object sender, EventArgs e) =>
                {
                    OnCheckedChanged(sender as CheckBox);
                };
            }
        }

        /// <summary>
        /// When the owning field is disabled, the click is undone by restoring the option's state.
        /// Otherwise the option follows the box, and a select-all option sets every other option of
        /// the field to the same value.
        /// </summary>
        public void OnCheckedChanged(CheckBox cb)
        {
            var option = Resolve<OptionField>(cb.Tag);
            if (option.Owner.Enabled)
            {
                option.IsSelected = cb.Checked;
                if (option.IsSelectAll)
                {
                    UpdateAllCheckedButton((CheckboxField) option.Owner, cb.Checked);
                }
            }
            else
                cb.Checked = option.IsSelected;
        }

        /// <summary>
        /// Select-all options are skipped, so the box that started the change is not toggled again.
        /// The other options' model and CheckBox are both set.
        /// </summary>
        private void UpdateAllCheckedButton(CheckboxField checkboxField, bool isChecked)
        {
            foreach (var f in checkboxField.Items)
            {
                if (f.IsSelectAll)
                    continue;
                f.IsSelected = isChecked;
                var cb = (CheckBox) f.Tag;
                cb.Checked = isChecked;
            }
        }

        /// <summary>
        /// The initial selection is the first selected item, or item 0 when none is selected,
        /// because FindIndex returns -1 and Math.Max clamps it. Disabled fields set Clickable to
        /// false, and the listener reads that to revert any change. The drawables follow the
        /// night-mode theme.
        /// </summary>
        private void AddDropDownView(SelectionField f)
        {
            var root = (LinearLayout) inflater.Inflate(Resource.Layout.FormLayoutDropDown, null);
            root.Orientation = orientation;

            var spinner = root.FindViewById<Spinner>(Resource.Id.sp_label);

            var tv = root.FindViewById<TextView>(Resource.Id.tv_drop_down_label);
            SetMaxWidth(tv);
            tv.Text = f.Label;

            var raId = Resource.Drawable.red_doropdown_rounded_bg;
            var raPopupId = Resource.Drawable.popup_background;
            if (!ThemeUtils.This.IsNightMode)
            {
                raId = Resource.Drawable.cyan_doropdown_rounded_bg;
                raPopupId = Resource.Drawable.cyan_popup_background;
            }

            spinner.SetBackgroundResource(raId);
            spinner.SetPopupBackgroundResource(raPopupId);
            spinner.SetGravity(GravityFlags.Center);

            var vals = f.Items.Select(i => i.Label).ToList();

            var value = new ArrayAdapter<string>(Activity, Resource.Layout.form_drop_down_item, vals);
            spinner.Adapter = value;

            var selectedItemIdx = Math.Max(0, f.Items.FindIndex(m => m.IsSelected));
            spinner.SetSelection(selectedItemIdx);

            if (!f.Enabled)
            {
                spinner.Clickable = false;
            }
            spinner.OnItemSelectedListener = new ItemSelectedListener(this, spinner);

            spinner.Tag = new ViewHolder(f);
            views.Add(spinner);

            rootLayout.AddView(root);
        }

        /// <summary>
        /// Uses a spinner when the static DropDownEnabled flag is set. Otherwise it builds radio
        /// buttons whose ids are their indexes 0 to n-1, which OnRadioGroupClick compares with the
        /// checked id. A disabled field gets disabled buttons and no change handler.
        /// </summary>
        private void AddRadioGroup(SelectionField f)
        {
            if (SelectionField.DropDownEnabled)
                AddDropDownView(f);
            else
            {
                var root = (LinearLayout) inflater.Inflate(Resource.Layout.FormLayoutRadioGroup, null);
                var tv = (TextView) inflater.Inflate(Resource.Layout.FormLabelText, null);
                tv.Text = f.Label;
                root.AddView(tv, 0);

                var rg = root.FindViewById<RadioGroup>(Resource.Id.rg_label);
                rg.Orientation = orientation;
                f.Tag = rg;

                var idx = 0;
                foreach (var option in f.Items)
                {
                    var b = (RadioButton) inflater.Inflate(Resource.Layout.FormRadioButton, null);
                    b.Id = idx++;
                    b.Text = option.Label;
                    b.SetTextColor(ThemeUtils.This.ColorTable.ListTextColor);
                    rg.AddView(b);
                    option.Tag = b;
                    if (option.IsSelected)
                        b.Checked = true;

                    b.Enabled = f.Enabled;
                }

                rg.Tag = new ViewHolder(f);
                views.Add(rg);
                rootLayout.AddView(root);

                if (f.Enabled)
                    rg.CheckedChange += (sender, e) =>
                    {
                        OnRadioGroupClick(sender as RadioGroup, e);
                    };
            }
        }

        /// <summary>
        /// Only the option whose index equals the checked id is marked. Checking id 2 of three
        /// clears options 0 and 1 and selects 2, and a checked id of -1 clears them all.
        /// </summary>
        private void OnRadioGroupClick(RadioGroup group, RadioGroup.CheckedChangeEventArgs e)
        {
            var f = Resolve<SelectionField>(group.Tag);
            var idx = 0;
            foreach (var option in f.Items)
            {
                option.IsSelected = e.CheckedId == idx;
                idx++;
            }
        }

        /// <summary>
        /// Both boxes of a date-time pair resolve to the same DateField. The kind given to
        /// DateTimePicker decides which half the dialog edits.
        /// </summary>
        private void ClickDateField(EditText et)
        {
            var f = Resolve<DateField>(et.Tag);

            new DateTimePicker(Activity, et, f).OnClick();
        }

        private void ClickTimeField(EditText et)
        {
            var f = Resolve<DateField>(et.Tag);

            new DateTimePicker(Activity, et, f, FieldKind.Time).OnClick();
        }

        /// <summary>
        /// Two read-only boxes back one field. The date box has a plain ViewHolder, and the time
        /// box has a ViewHolder marked Time, so Fresh shows TimeText in it. Clicks open the pickers
        /// only when the field is enabled.
        /// </summary>
        private void AddDateTimeView(DateTimeField f)
        {
            var root = (LinearLayout) inflater.Inflate(Resource.Layout.FormLayoutDate, null);
            root.Orientation = orientation;

            var et = root.FindViewById<EditText>(Resource.Id.et_date);
            // Without a key listener or focus, the box reacts only to clicks, so the picker is the
            // only way to change its value.
            et.KeyListener = null;
            et.Focusable = false;
            if (f.Enabled)
            {
                et.Click += (object sender, EventArgs e) =>
                {
                    ClickDateField(sender as EditText);
                };
            }

            et.Tag = new ViewHolder(f);
            views.Add(et);

            var timeEt = root.FindViewById<EditText>(Resource.Id.et_time);
            timeEt.KeyListener = null;
            timeEt.Focusable = false;
            if (f.Enabled)
            {
                timeEt.Click += (object sender, EventArgs e) =>
                {
                    ClickTimeField(sender as EditText);
                };
            }

            timeEt.Tag = new ViewHolder(f, FieldKind.Time);
            views.Add(timeEt);

            var tv = root.FindViewById<TextView>(Resource.Id.tv_date_label);
            SetMaxWidth(tv);
            tv.Text = f.Label;
            rootLayout.AddView(root);
        }

        /// <summary>
        /// Only horizontal layouts give labels a fixed width. There every label gets the same width
        /// and the inputs line up; vertical layouts leave the width to the layout.
        /// </summary>
        private void SetMaxWidth(TextView tv)
        {
            if (orientation == Orientation.Horizontal)
            {
                if (!measured)
                {
                    measured = true;
                    measureMaxWidth(tv);
                }

                tv.SetWidth(maxWidth);
            }
        }

        /// <summary>
        /// Date and time fields become read-only text rows. A click opens the matching picker when
        /// the field is enabled.
        /// </summary>
        private void AddDateView(DateField f)
        {
            var et = AddTextView(false, f);
            if (f.Enabled)
                et.Click += (sender, e) =>
                {
                    ClickDateField(sender as EditText);
                };
        }

        private void AddTimeView(TimeField f)
        {
            var et = AddTextView(false, f);
            if (f.Enabled)
                et.Click += (sender, e) =>
                {
                    ClickTimeField(sender as EditText);
                };
        }

        private void AddDigitalView(DigitalField f)
        {
            var et = AddTextView(f);
        }

        /// <summary>
        /// Non-mobile devices and disabled fields get a plain text row. Otherwise the row has a
        /// current-location button whose Tag points to the EditText. A click shows a searching
        /// message, awaits an address lookup, and writes the result into the field and then into
        /// the box.
        /// </summary>
        private void AddAddressView(AddressField f)
        {
            if (!ServiceContainer.GetService<DeviceInfo>().IsMobile || !f.Enabled)
            {
                AddTextView(f.Enabled, f);
            }
            else
            {
                var root = (LinearLayout) inflater.Inflate(Resource.Layout.FormLayoutAddress, null);
                var et = root.FindViewById<EditText>(Resource.Id.et_label);
                var tv = root.FindViewById<TextView>(Resource.Id.tv_label);
                var ib = root.FindViewById<ImageButton>(Resource.Id.ib_current_loc);

                tv.Text = f.Label;

                et.Tag = new ViewHolder(f);
                views.Add(et);

                ib.Tag = new ViewHolder(et);
                ib.Click += async (sender, e) =>
                {
                    var editText = Resolve<EditText>(((sender as ImageButton).Tag));
                    var af = Resolve<AddressField>(editText.Tag);

                    editText.Text = GetString(Resource.String.form_searching_address);
                    var addr = await new AddressLookup().GetAddress();
                    af.Text = addr;
                    // The box text is taken back from the field after assignment, so it shows the
                    // value as the field stores it.
                    et.Text = af.Text;
                };

                rootLayout.AddView(root);
            }
        }

        /// <summary>
        /// The chosen label is measured with the TextView's own paint, rounded after adding 0.5,
        /// and increased by 60. A text measuring 120.3 gives Round(120.8) = 121, plus 60, for a
        /// width of 181.
        /// </summary>
        private void measureMaxWidth(TextView tv)
        {
            var name = "";
            foreach (var f in formHolder.Fields)
            {
                if (f.Name.Length > name.Length)
                    name = f.Label;
            }
            Paint paint = tv.Paint;
            maxWidth = (int) Math.Round((paint.MeasureText(name) + 0.5f)) + 60;
        }

        private EditText AddTextView(TextField f)
        {
            return AddTextView(f.Enabled, f);
        }

        /// <summary>
        /// Non-editable rows lose key input and focus. Editable rows take capitalized multi-line
        /// text limited to the field's Size. Digital fields switch to the phone keypad, and their
        /// DigitalKeyInputFilter runs after the length filter.
        /// </summary>
        private EditText AddTextView(bool editable, TextField f)
        {
            var root = (LinearLayout) inflater.Inflate(Resource.Layout.FormLayoutText, null);
            root.Orientation = orientation;

            var et = root.FindViewById<EditText>(Resource.Id.et_label);

            IInputFilter filter = null;
            if (!editable)
            {
                et.KeyListener = null;
                et.Focusable = false;
            }
            else
            {
                et.InputType = InputTypes.ClassText | InputTypes.TextFlagCapSentences | InputTypes.TextFlagMultiLine;
                if (f.Kind == FieldKind.Digital)
                {
                    var df = f as DigitalField;
                    et.InputType = InputTypes.ClassPhone;
                    filter = new DigitalKeyInputFilter(df);
                }
                if (filter == null)
                    et.SetFilters(new IInputFilter[] {new InputFilterLengthFilter(f.Size)});
                else
                    et.SetFilters(new IInputFilter[] {new InputFilterLengthFilter(f.Size), filter});
            }
            var tv = root.FindViewById<TextView>(Resource.Id.tv_label);
            SetMaxWidth(tv);
            tv.Text = f.Label;

            // The ViewHolder wraps the field, so Fresh and UpdateFields can reach it from the box.
            // The box is also tracked in the views list.
            et.Tag = new ViewHolder(f);
            views.Add(et);

            rootLayout.AddView(root);

            return et;
        }

        /// <summary>
        /// Returns null when the tag is not a ViewHolder, holds nothing, or holds another type.
        /// When the holder's Tag is not null, it also records the holder's Kind in currFieldKind,
        /// which Fresh reads straight after.
        /// </summary>
        internal T Resolve<T>(object tag) where T : class
        {
            var vh = tag as ViewHolder;
            if (vh == null || vh.Tag == null)
                return null;

            currFieldKind = vh.Kind;
            return vh.Tag as T;
        }

        /// <summary>
        /// Edits are written back to the fields, and the bundle is flagged so that the recreated
        /// fragment skips the holder reset in InitView.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
            UpdateFields();
            outState.PutBoolean("isRotation", true);
            base.OnSaveInstanceState(outState);
        }

        /// <summary>
        /// The rotation flag must be read before InitView runs. When ExtractArgs or InitArgs fails,
        /// Finish has already been called, no views are built, and the options menu is still
        /// enabled.
        /// </summary>
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            if (savedInstanceState != null)
                isRotation = savedInstanceState.GetBoolean("isRotation", false);

            if (!ExtractArgs())
            {
            }
            else if (InitArgs())
            {
                InitView();
                BindData();
                BuildView();
                SetTitle();
            }
            HasOptionsMenu = true;

            base.OnActivityCreated(savedInstanceState);
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
        }

        /// <summary>
        /// Keeps a selection field in step with its spinner. The position at creation is
        /// remembered. A non-clickable spinner, used for disabled fields, is reset to that position
        /// on every selection.
        /// </summary>
        private class ItemSelectedListener : Object, AdapterView.IOnItemSelectedListener
        {
            private Spinner spinner;
            private FormView formView;
            private int selectedItemPosition;

            public ItemSelectedListener(FormView formView, Spinner spinner)
            {
                this.spinner = spinner;
                this.formView = formView;
                // SelectedItemPosition can be -1 when nothing is selected, so it is clamped to 0.
                selectedItemPosition = Math.Max(0, this.spinner.SelectedItemPosition);
            }

            public void OnItemSelected(AdapterView parent, View view, int position, long id)
            {
                var f = formView.Resolve<SelectionField>(spinner.Tag);
                if (!spinner.Clickable)
                    spinner.SetSelection(selectedItemPosition);
                else
                {
                    var idx = f.Items.FindIndex(m => m.IsSelected);
                    // The update is skipped when the pick already matches the first selected item.
                    // Otherwise that first selected item is cleared and the picked one is marked.
                    if (idx != position)
                    {
                        if (idx != -1)
                            f.Items[idx].IsSelected = false;
                        f.Items[position].IsSelected = true;
                    }
                }
            }

            public void OnNothingSelected(AdapterView parent)
            {
            }

            protected override void Dispose(bool disposing)
            {
                base.Dispose(disposing);
                spinner = null;
            }
        }

        /// <summary>
        /// Finishes the form on every broadcast it receives. Registration with RegisterFilter
        /// limits this to new-message events.
        /// </summary>
        public class UpdateReceiver : BroadcastReceiver
        {
            private FormView view;

            public UpdateReceiver(FormView view)
            {
                this.view = view;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                view.Finish();
            }
        }

        /// <summary>
        /// Holds the signature dialog most recently opened by a click on a signature preview.
        /// CloseSignatureDialog sets it back to null.
        /// </summary>
        private SignatureDialog dialog = null;

        internal void CloseSignatureDialog()
        {
            dialog = null;
        }

        /// <summary>
        /// A Java object, so it can be stored as an Android view Tag while holding a managed field
        /// or view. Kind stays None except on the time box of a date-time pair.
        /// </summary>
        private class ViewHolder : Java.Lang.Object
        {
            public object Tag;
            public FieldKind Kind = FieldKind.None;

            public ViewHolder(object tag, FieldKind kind = FieldKind.None)
            {
                Tag = tag;
                Kind = kind;
            }
        }

        /// <summary>
        /// Opens a date or time dialog seeded from the field's DateTime and writes the pick back
        /// into the field and the box. doUpdate is set after Show and cleared by the first handled
        /// callback, so only one pick per OnClick is written.
        /// </summary>
        private class DateTimePicker
        {
            private readonly Context context;
            private readonly DateField dateField;
            private readonly EditText et;
            private readonly FieldKind kind;
            private bool doUpdate = false;

            internal DateTimePicker(Context context, EditText et, DateField dateField, FieldKind kind = FieldKind.Date)
            {
                this.kind = kind;
                this.context = context;
                this.et = et;
                this.dateField = dateField;
            }

            private void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
            {
                if (doUpdate)
                {
                    // The stored hour and minute are kept and seconds are zeroed. Picking a new
                    // day on a field holding 14:30 gives that day at 14:30:00.
                    dateField.DateTime = new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, dateField.DateTime.Hour, dateField.DateTime.Minute, 0);
                    et.Text = dateField.Text;
                    doUpdate = false;
                }
            }

            private void HandleTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
            {
                if (doUpdate)
                {
                    // The stored day is kept, and the picked hour and minute are set with zero
                    // seconds.
                    dateField.DateTime = new DateTime(dateField.DateTime.Year, dateField.DateTime.Month, dateField.DateTime.Day, e.HourOfDay, e.Minute, 0);
                    et.Text = dateField.TimeText;
                    doUpdate = false;
                }
            }

            public void OnClick()
            {
                // The date dialog gets Month - 1 because the Android date picker uses months
                // numbered from 0, while DateTime uses months numbered from 1. The final false
                // asks the time dialog for a 12-hour view.
                var value = dateField.DateTime;

                AlertDialog dialog;
                if (kind == FieldKind.Date)
                    dialog = new DatePickerDialog(context, HandleDateSet, value.Year, value.Month - 1, value.Day);
                else
                    dialog = new TimePickerDialog(context, HandleTimeSet, value.Hour, value.Minute, false);

                dialog.SetIcon(Resource.Drawable.near_me);
                dialog.Show();

                doUpdate = true;
            }
        }
    }
}
