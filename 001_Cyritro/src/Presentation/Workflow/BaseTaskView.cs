using Android.App;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Cyritro.Service;
using Cyritro.Service.JDS;
using Cyritro.Service.NavAPI;
using Cyritro.Service.Workflow.Data;
using Evteza.Misc;
using System;
using System.Collections.Generic;
using System.Linq;

using Cyritro.Theme;
using Cyritro.Workflow;
using AndroidSpinner = Android.Widget.Spinner;

namespace Cyritro.Presentation.Workflow
{
  /// <summary>
  /// Base Task view is the base class for ManualTask and Workflow(Stop Task) viewmodel/Android View classes
  /// (which have no logic) , as well a base class for their respective Views.
  /// </summary>
  internal class BaseTaskView : WorkflowBaseView
  {
    #region protected variables

    protected View rootView;
    /// <summary> the topmost layout </summary>
    protected LinearLayout rootLayout;

    protected ScrollView scrollView;

    /// <summary> Contains the task header ui elements </summary>
    protected LinearLayout headerLayout;

    protected LinearLayout topHeader;

    protected LinearLayout mainFooterLayout;

    /// <summary> Contains the task body ui elements </summary>
    protected LinearLayout bodyLayout;

    /// <summary> Contains the task footer ui elements </summary>
    protected LinearLayout footerLayout;

    /// <summary> Contains information about the overall display information about a task </summary>
    protected BaseTask baseTask;
    #endregion

    #region private variables

    LayoutInflater inflater;
    private INavigation navigation; // Keep a reference back to top-level navigation engine
    const string Asterix = "*";

    readonly int rootViewID = 0;

    /// <summary> List of ActionFields bound to controls are tracked here </summary>
    readonly List<View> views = new List<View>();
    private int headerItemCount = 0;
    View borderError;
    string statusLabel;
    /// <summary> The signature view whose dialog this view last opened </summary>
    WorkflowSignatureView activeSignatureView;

    #endregion

    public BaseTaskView(int viewId, string viewName, int rootViewID) : base(viewId, viewName)
    {
      this.rootViewID = rootViewID;
    }

    /// <summary>
    /// Load the view and bind UI elements.
    /// </summary>
    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
      // keep for use in add action field methodss
      this.inflater = inflater;

      base.OnCreateView(inflater, container, savedInstanceState);
      rootView = inflater.Inflate(rootViewID, container, false);

      scrollView = rootView.FindViewById<ScrollView>(Resource.Id.scrollView);
      topHeader = rootView.FindViewById<LinearLayout>(Resource.Id.topHeaderLayout);
      mainFooterLayout = rootView.FindViewById<LinearLayout>(Resource.Id.mainFooterLayout);

      WorkflowSignatureDialog.AcceptButtonPressed -= OnSignatureAccepted;
      WorkflowSignatureDialog.AcceptButtonPressed += OnSignatureAccepted;

      return rootView;
    }

    public override void OnDestroyView()
    {
      WorkflowSignatureDialog.AcceptButtonPressed -= OnSignatureAccepted;
      activeSignatureView = null;
      base.OnDestroyView();
    }

    private void OnSignatureAccepted(object s, EventArgs e)
    {
      if (null == activeSignatureView) return;
      UpdateUiEditbox(true, activeSignatureView);
      activeSignatureView = null;
    }

    protected void BuildActionFields()
    {
      // The header count is reset so the first header item goes back into the label cell when
      // fields are rebuilt.
      headerItemCount = 0;
      // No action fields means nothing is built.
      if (null == baseTask || null == baseTask.WorkflowAction || null == baseTask.WorkflowAction.ActionFields) return;

      // build task field display controls such as textboxes, buttons and drop downs.
      foreach (ActionField currentWorkflowActionField in baseTask.WorkflowAction.ActionFields.OrderBy(x => x.Sequence))
      {
        switch (currentWorkflowActionField.ActionFieldType)
        {
          case ActionFieldType.Textbox:
            AddTextboxView(currentWorkflowActionField);
            break;
          case ActionFieldType.Button:
            AddButtonView(currentWorkflowActionField);
            break;
          case ActionFieldType.Dropdown:
            AddDropDownView(currentWorkflowActionField);
            break;
          case ActionFieldType.Label:
            AddLabelView(currentWorkflowActionField);
            break;
          case ActionFieldType.Signature:
            AddSignatureView(currentWorkflowActionField);
            break;
          case ActionFieldType.Checkbox:
            AddCheckboxView(currentWorkflowActionField);
            break;
        }
      }
    }

    /// <summary>
    /// Add the signature view and associated text widgets.
    /// </summary>
    private void AddSignatureView(ActionField f)
    {
      var label = new TextView(Activity);

      var layout = (LinearLayout)inflater.Inflate(Resource.Layout.workflow_view_signature_control, null);
      var btnClear = layout.FindViewById<ImageButton>(Resource.Id.buttonUpdate);

      var tvLabel = layout.FindViewById<TextView>(Resource.Id.tvLabel);
      var tvDateLabel = layout.FindViewById<TextView>(Resource.Id.tvSignedLabel);
      var signatureView = layout.FindViewById<WorkflowSignatureView>(Resource.Id.swSignature);
      var etDate = layout.FindViewById<EditText>(Resource.Id.etSignatureDate);
      var etTime = layout.FindViewById<EditText>(Resource.Id.etSignatureTime);

      if (SetLabel(f, tvLabel))
      {
        label.SetText(f.Label, TextView.BufferType.Normal);
      }
      else
      {
        label.Visibility = ViewStates.Gone;
        tvLabel.Visibility = ViewStates.Gone;
      }

      // Props are read only
      signatureView.Enabled = false; 
      SetPersistedSignatureView(etDate, etTime, f, signatureView);

      // Apply signature time settings
      var sep = f.ExtendedProperties as SignatureExtendedProperties;
      var timePr = sep?.SignatureTime;

      bool timeVisible = timePr?.IsVisible ?? false;
      string timeFormat = timePr?.Format ?? string.Empty;
      // The field's format is replaced with the signature time format, which the time picker uses
      // to choose a 24-hour layout.
      f.Format = timeFormat;

      if (IsReadOnly(f))
      {
        signatureView.Clickable = false;
        btnClear.Clickable = false;
      }
      else
      {
        // Signing is allowed only after the stop has been visited.
        signatureView.Click2 += (sender, e) =>
        {
          if (IsStopVisited())
          {
            var sv = sender as WorkflowSignatureView;
            var sigDialog = new WorkflowSignatureDialog(sv.SignatureField, f.Label, etDate, etTime, timeFormat);
            activeSignatureView = signatureView;
            sigDialog.Show(FragmentManager);
          }
          else
          {
            Toast.MakeText(Application.Context, Android.App.Application.Context.GetString(Resource.String.WfSignatureNotAllowedUntilParentStopIsVisited), ToastLength.Short).Show();
          }
        };

        // Click the signature view parent to launch signature dialog
        btnClear.Click += delegate (object s, EventArgs e) { signatureView.CallOnClick(); };

        // Acceptance is handled once per view by OnSignatureAccepted, for the signature view whose
        // dialog was opened.
      }

      tvDateLabel.Visibility = timeVisible ? ViewStates.Visible : ViewStates.Gone;
      etDate.Visibility = timeVisible ? ViewStates.Visible : ViewStates.Gone;
      etTime.Visibility = timeVisible ? ViewStates.Visible : ViewStates.Gone;

      // If the signature time is visible, label it and make it editable unless read only.
      if (timeVisible)
      {
        tvDateLabel.SetText(sep.SignatureTime.Label, TextView.BufferType.Normal);

        // The signature time stays locked until the stop has been visited.
        if (IsReadOnly(f, sep.SignatureTime) || !IsStopVisited())
        {
          etDate.KeyListener = null;
          etTime.KeyListener = null;
          etDate.Focusable = false;
          etTime.Focusable = false;
        }
        else
        {
          TagView(etDate, f);
          TagView(etTime, f);

          AddDateTimeEditTextClickHandler(etTime, f, true, signatureView, etDate);
          AddDateTimeEditTextClickHandler(etDate, f, false, signatureView, etTime);
        }
      }
      // The signature view itself is tracked and tagged, so validation reads SigProps from it.
      FinishAddView(signatureView, layout, f);
    }

    /// <summary>
    /// Set a label
    /// </summary>
    protected bool SetLabel(ActionField f, TextView label)
    {
      if (string.IsNullOrEmpty(f.Label)) return false;

      var ss = PrefixLabel(f);
      label.SetText(ss, TextView.BufferType.Normal);
      return true;
    }

    /// <summary>
    /// If a value attribute is required to compleete a task add the red asterisk to indicate this ('*')
    /// </summary>
    protected SpannableString PrefixLabel(ActionField f)
    {
      var r = f.IsRequired;
      // Required labels get an asterisk prefix, for example "* Name".
      var s = r ? $"{Asterix} {f.Label}" : f.Label;
      return HighlightString(r, s);
    }

    protected SpannableString HighlightString(bool required, string s)
    {
      Color color = Resources.GetColor(Resource.Color.primary);
  
      // Only the first character, the asterisk, is coloured.
      return required ? HighlightString(s, color, 0, 1) : new SpannableString(s);
    }

    protected SpannableString HighlightString(string s, Color color, int start = 0, int end = 1)
    {
      var spannableString = new SpannableString(s);
      spannableString.SetSpan(new ForegroundColorSpan(color), start, end,
        SpanTypes.ExclusiveExclusive);
      return spannableString;
    }

    /// <summary>
    /// Add a textbox view.
    /// </summary>
    private void AddTextboxView(ActionField f)
    {
      var dataType = f.ActionFieldDataType;
      if (AttributeDataType.Date == dataType || AttributeDataType.Time == dataType || AttributeDataType.DateTime == dataType)
      {
        AddTextboxViewDateTime(f);
        return;
      }

      var layout = (LinearLayout)inflater.Inflate(Resource.Layout.workflow_view_textbox_control, null);
      layout.Orientation = orientation;

      var editText = layout.FindViewById<EditText>(Resource.Id.etiText);
      var textView = layout.FindViewById<TextView>(Resource.Id.tvLabel);

      editText.SetImeActionLabel(Application.Context.Resources.GetString(Resource.String.ok), ImeAction.Done);

      if (!SetLabel(f, textView))
      {
        textView.Visibility = ViewStates.Gone;
      }

      // Priorities are 
      // 1. Persisted Data
      // 2. Planned data
      if (!SetPersistedTextBoxView(f, editText))
      {
        SetPlannedDataText(f, editText);
      }

      if (IsReadOnly(f))
      {
        editText.KeyListener = null;
        editText.Focusable = false;
      }
      else
      {
        switch (f.ActionFieldDataType)
        {
          case AttributeDataType.Numeric:
            editText.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;
            editText.ImeOptions = ImeAction.Done | (ImeAction)ImeFlags.NoExtractUi;
            break;

          case AttributeDataType.LimitedText:
            editText.InputType = InputTypes.ClassText | InputTypes.TextVariationEmailAddress;
            break;
        }

        switch (f.ActionFieldDataType)
        {
          case AttributeDataType.Alphanumeric:
          case AttributeDataType.Currency:
          case AttributeDataType.Numeric:
          case AttributeDataType.Address:
          case AttributeDataType.Geolocation:
          case AttributeDataType.AttributeMeasurement:
          case AttributeDataType.LimitedText:

            // Text is applied and validated only when the keyboard's Done action is pressed.
            editText.EditorAction += (sender, e) =>
            {
              e.Handled = false;
              if (e.ActionId == ImeAction.Done)
              {
                ApplyFieldValue(sender as EditText);
              }
            };
            break;
        }

      }

      FinishAddView(editText, layout, f);
    }

    /// <summary>
    /// Add a textbox view, specialised for date pickers and time pickers.
    /// </summary>
    private void AddTextboxViewDateTime(ActionField f)
    {
      DateTimeView dtView;
      var dataType = f.ActionFieldDataType;

      if (AttributeDataType.Date == dataType || AttributeDataType.Time == dataType)
      {
        dtView = new DateOrTimeView(Activity, inflater, f.Format);
      }
      else if (AttributeDataType.DateTime == dataType)
      {
        dtView = new DateAndTimeView(Activity, inflater, f.Format);
      }
      else
      {
        return;
      }

      if (!SetLabel(f, dtView.Label))
      {
        dtView.Label.Visibility = ViewStates.Gone;
      }

      SetPersistedTextBoxView(f, dtView);

      if (IsReadOnly(f))
      {
        dtView.SetReadOnly();
      }
      else
      {
        // Dispatch to time or date view or both (DateAndTime view)           
        if (AttributeDataType.DateTime == f.ActionFieldDataType)
        {
          var dnt = dtView as DateAndTimeView;
          TagView(dnt.EtDate, f);
          TagView(dnt.EtTime, f);
          AddDateTimeEditTextClickHandler(dnt.EtTime, f, true, dnt, dnt.EtDate);
          AddDateTimeEditTextClickHandler(dnt.EtDate, f, false, dnt, dnt.EtTime);
        }
        else if (AttributeDataType.Date == f.ActionFieldDataType || AttributeDataType.Time == f.ActionFieldDataType)
        {
          var isTime = AttributeDataType.Time == f.ActionFieldDataType;
          var dot = dtView as DateOrTimeView;
          TagView(dot.EditText, f);
          AddDateTimeEditTextClickHandler(dot.EditText, f, isTime, dot, null);
        }
      }
      FinishAddView(dtView, f);
    }

    private void DoSafetyCheck()
    {
      // Views that are not EditText come through as null and are skipped.
      views.ForEach(v => ApplyFieldValue(v as EditText));
    }

    private void ApplyFieldValue(EditText editText)
    {
      if (null == editText) return;

      if (string.IsNullOrEmpty(editText.Text))
      {
        // An empty box is shown as valid here; required fields are checked when a completion
        // button is pressed.
        UpdateUiEditbox(true, editText);
        return;
      }

      var ea = editText.Tag as ViewHolder;
      // Assumes every EditText passed in carries a ViewHolder tag from FinishAddView.
      var f = ea.ActionField;
      var t = f.ActionFieldDataType;
      if (AttributeDataType.Numeric == t)
      {
        // Numeric text is normalised through a double, for example "1.50" becomes "1.5", before
        // validation; text that is no number stays, so validation refuses it.
        var number = NumericHelper.ToDouble(editText.Text, double.NaN);
        if (!double.IsNaN(number))
          editText.Text = number.ToString();
      }

      f.SetActionFieldValue(editText.Text);
      var isValid = f.IsValid;

      UpdateUiEditbox(isValid, editText);
    }

    private void UpdateUiEditbox(bool isValid, View view)
    {
      SetBorderBackground(isValid, view);
      ShowHideTvHighlightError(isValid, view);
    }

    /// <summary>
    /// Check box view
    /// </summary>
    private void AddCheckboxView(ActionField f)
    {
      var layout = (LinearLayout)inflater.Inflate(Resource.Layout.workflow_view_checkbox_control, null);
      layout.Orientation = orientation;

      var cb = layout.FindViewById<CheckBox>(Resource.Id.cbCheckbox);
      if (f.IsRequired)
      {
        cb.CheckedChange += (s, e) =>
        {
          // if user ticked this, then clear the error if already shown
          if (cb.Checked)
          {
            UpdateUiEditbox(true, cb);
          }
        };
      }

      SetLabel(f, cb);

      if (!SetPersistedCheckBoxView(f, cb))
      {
        SetPlannedDataText(f, cb);
      }
      if (IsReadOnly(f))
      {
        cb.Clickable = false;
      }

      FinishAddView(cb, layout, f);
    }

    private void FinishAddView(View view, ActionField f, ViewGroup.LayoutParams layoutparams = null)
    {
      FinishAddView(view, view, f, layoutparams);
    }

    /// <summary>
    /// A widget has been added, finish creating and adding it.
    /// </summary>
    private void FinishAddView(View view, View layout, ActionField f, ViewGroup.LayoutParams layoutparams = null)
    {
      // Every tracked view gets a tag before being added to the list; later lookups cast the tag
      // without a check.
      TagView(view, f);
      views.Add(view);
      AddControl(layout, f.ActionFieldDisplayPosition, layoutparams);
    }

    private void TagView(View view, ActionField f)
    {
      view.Tag = new ViewHolder(f, baseTask);
    }

    /// <summary>
    /// Create date time widget.
    /// </summary>
    /// <param name="uiController">Eg: DateOrTimeView, DateAndTimeView, WorkflowSignatureView</param>
    private void AddDateTimeEditTextClickHandler(EditText et, ActionField f, bool timeEdit, View uiController, EditText et2 = null)
    {
      // Not focusable, so a tap opens the picker instead of the keyboard.
      et.Focusable = false;
      bool multi = false;
      AttributeDataType multiType = AttributeDataType.Alphanumeric; // This value is irrelevant for single field mode

      var dataType = f.ActionFieldDataType;
      // Signature and DateTime fields edit a date box and a time box together; the picker is told
      // which part it is editing.
      bool isMulti = AttributeDataType.Signature == dataType || AttributeDataType.DateTime == dataType;
      if (isMulti)
      {
        multi = true;
        multiType = timeEdit ? AttributeDataType.Time : AttributeDataType.Date;
      }

      if (timeEdit)
      {
        et.Click += (sender, e) =>
        {
          // To allow developer testing of signature, user the local system clock date if it is the minimum value.
          var tpf = Cyritro.Misc.TimePickerFragment.NewInstance(
            dateTime => { HandleDateTimeSet(et, dateTime, et2, multiType, uiController); },
            ObtainDateTime(f, uiController), f.Format.Contains("HH"), 2/*touch margin*/, multi);
          tpf.Show(FragmentManager);
        };
      }
      else
      {
        et.Click += (sender, e) =>
        {
          var dpf = Cyritro.Misc.DatePickerFragment.NewInstance(dateTime => { HandleDateTimeSet(et, dateTime, et2, multiType, uiController); }, ObtainDateTime(f, uiController), 2, multi);
          dpf.Show(FragmentManager);
        };
      }
    }

    /// <param name="uiController">DateTimeView or WorkflowSignatureView</param>
    private DateTime? ObtainDateTime(ActionField f, View uiController = null)
    {
      DateTime? r = null;

      var dt = f.ActionFieldDataType;
      if (AttributeDataType.Signature != dt)
      {
        if (uiController is DateTimeView dtv)
        {
          r = dtv.DateTime;
        }
      }
      else
      {
        if (uiController is WorkflowSignatureView wsv && null != wsv.SigProps)
        {
          // An unset signature time (DateTime.MinValue) would open the picker at year 1, so the
          // current clock time is offered instead.
          if (wsv.SigProps.SignatureDateTime == DateTime.MinValue)
          {
            // Developer option (Signature Time). If signature time is undefined, use the system clock.
                        r = Clock.Now; // Grab current DateTime
          }
          else
          {
            r = wsv.SigProps.SignatureDateTime;
          }
        }
      }

      return r;
    }

    private void HandleDateTimeSet(EditText editText, DateTime date, EditText editText2, AttributeDataType multiType, View uiController)
    {
      var vh = editText.Tag as ViewHolder;

      //  multiType = time or date type (if multiple field vis)
      //    uiController = dt or wsv
      BaseActionField f = vh.ActionField;
      string format = f.Format;

      if (f.ActionFieldDataType == AttributeDataType.Date || f.ActionFieldDataType == AttributeDataType.Time ||
        f.ActionFieldDataType == AttributeDataType.DateTime)
      {
        var dtView = uiController as DateTimeView;
        // The user picked a value, so it no longer counts as an automatic default and is shown in
        // the standard colour.
        dtView.IsAutomaticDefault = false;
        dtView.DateTime = date;
        f.ActionFieldValues = new List<ActionFieldValue>() { new ActionFieldValue() { DateTimeValue = date } };
      }
      else if (f.ActionFieldDataType == AttributeDataType.Signature)
      {
        if (null != uiController)
        {
                    (uiController as WorkflowSignatureView).SigProps.SnapEditedTime(date);
        }
        // From here f is the signature's time sub-field, so the format and the IsValid check below
        // refer to the signature time, not the signature itself.
        f = ((f as ActionField).ExtendedProperties as SignatureExtendedProperties).SignatureTime;
        format = f.Format;

        if (multiType == AttributeDataType.Date || multiType == AttributeDataType.Time)
        {
          // The format is split on its single space into date and time parts; for example
          // "dd/MM/yyyy HH:mm" gives "dd/MM/yyyy" and "HH:mm".
          var ff = SplitDateTimeFormat(format);

          // Index i picks the part for the widget that was edited and j the part for its
          // companion, so both boxes are rewritten from the one picked value.
          int i = multiType == AttributeDataType.Date ? 0 : 1;
          int j = multiType == AttributeDataType.Time ? 0 : 1;
          format = ff[i];

          // Update the time widget value
          editText2.Text = date.ToString(ff[j]);
        }

        editText.Text = date.ToString(format);
        SetTextColor(editText);
        SetTextColor(editText2);
      }
      else
      {
        return;
      }

      bool isValid = f.IsValid;

      View v = editText;
      // For multi-field controls the border belongs to the surrounding control, not to the single
      // edit box.
      if (multiType == AttributeDataType.Date || multiType == AttributeDataType.Time)
        v = uiController; // border attached to surrounding layout in this case

      UpdateUiEditbox(isValid, v);
    }

    private void AddControl(View view, ActionFieldDisplayPosition position, ViewGroup.LayoutParams layoutparams = null)
    {
      switch (position)
      {
        case ActionFieldDisplayPosition.Header:
          // The first header item of a manual or waypoint task goes into the label cell; every
          // later item goes into the details cell.
          int id = (headerItemCount == 0 && (baseTask.Type == WfTaskType.Manual || baseTask.Type == WfTaskType.Stop)) ? Resource.Id.wfTaskHeaderLabelLayout : Resource.Id.wfTaskHeaderDetailsLayout;

          var headerLayoutCell = headerLayout.FindViewById<LinearLayout>(id);

          AddToLayout(headerLayoutCell, view, layoutparams);

          headerItemCount++;
          break;

        case ActionFieldDisplayPosition.Body:
          AddToLayout(bodyLayout, view, layoutparams);
          break;

        case ActionFieldDisplayPosition.Footer:
          AddToLayout(footerLayout, view, layoutparams);
          break;
      }
    }

    private void AddToLayout(LinearLayout layout, View view, ViewGroup.LayoutParams layoutparams = null)
    {
      if (null == layoutparams)
        layout.AddView(view);
      else
        layout.AddView(view, layoutparams);
    }

    private void AddLabelView(ActionField f)
    {
      LinearLayout.LayoutParams layoutParamsFor500wWidthScreens = null;

      var layout = (LinearLayout)inflater.Inflate(Resource.Layout.workflow_view_label_control, null);
      layout.Orientation = orientation;

      var tv = layout.FindViewById<TextView>(Resource.Id.tvTextView);
      var tv1 = layout.FindViewById<TextView>(Resource.Id.tvValue);

      tv.Text = $"{f.Label} ";

      if (f.ActionFieldDisplayPosition == ActionFieldDisplayPosition.Header)
      {
        layoutParamsFor500wWidthScreens = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent, 1f);
        layoutParamsFor500wWidthScreens.SetMargins(0, 0, 0, 0);

        var layoutParams = (LinearLayout.LayoutParams)tv.LayoutParameters;
        layoutParams.Gravity = GravityFlags.Center;
        tv.LayoutParameters = layoutParams;
        tv1.LayoutParameters = layoutParams;

        tv.SetPadding(20, 0, 20, 0);
        tv1.SetPadding(20, 0, 20, 0);

        tv.TextSize = tv1.TextSize = 18;

        // Header label uses the theme colour
        tv.SetTextColor(ThemeUtils.This.ColorTable.WorkflowTaskHeaderLabel);
        tv.Text = f.Label;
      }
      else
      {
        if (baseTask.Type == WfTaskType.SignatureTask)
        {
          tv.TextSize = tv1.TextSize = 18;
        }
      }

      SetPlannedDataText(f, tv1);

      if (f.ActionFieldDataType == AttributeDataType.Geolocation || f.ActionFieldDataType == AttributeDataType.Address)
      {
        var stopInstanceAttribute = ActiveRoute.GetDisplayedStop().GetStopInstanceAttributeObjectByIdAndType(f);
        // Needs a stop attribute holding both latitude and longitude; null values throw.
        SetLabelValueAsAddress(tv1, (double)stopInstanceAttribute.LatValue.Value, (double)stopInstanceAttribute.LongValue.Value);
      }

      if (f.ActionFieldDisplayPosition == ActionFieldDisplayPosition.Header && IsStatusLabel(f.Label))
      {
        SetLabelValueAsStatusSelectButton(tv1);
      }

      FinishAddView(layout, f, layoutParamsFor500wWidthScreens);
    }

    /// <summary>
    /// Returns the status label from GUI Designer if set, otherwise returns the default label from resources.
    /// </summary>
    private string StatusLabel
    {
      get
      {
        if (null == statusLabel) statusLabel = GetString(Resource.String.lbl_wfStatus);
        return statusLabel;
      }
    }

    /// <summary>
    /// Checks if string is value of StatusLabel (without the unnecessary whitespace & colon on the string)
    /// </summary>
    private bool IsStatusLabel(string label) 
    {
      // The label matches even with surrounding spaces or a colon, for example "Status: " matches
      // "Status".
      return (StatusLabel == label.Trim().Replace(":", ""));
    }

    /// <summary>
    /// Sets the text to look like a user clickable link
    /// URI example: Label status, name, type
    /// </summary>
    /// <param name="tvValue"></param>
    /// <param name="latValue"></param>
    /// <param name="longValue"></param>
    private void SetLabelValueAsAddress(TextView tvValue, double latValue, double longValue)
    {
      tvValue.PaintFlags |= PaintFlags.UnderlineText;

      tvValue.Click += delegate (object sender, EventArgs EventArgs)
      {
        TvValue_OpenMap(sender, EventArgs, latValue, longValue);
      };
    }

    /// <summary>
    /// Sets the text to look like a user clickable link
    /// URI example: Label status select button text
    /// </summary>
    /// <param name="tvValue"></param>
    private void SetLabelValueAsStatusSelectButton(TextView tvValue)
    {
      tvValue.SetTextColor(Color.ParseColor("#9B9B9B")); // Grey

      tvValue.Click += delegate (object sender, EventArgs EventArgs)
      {
        TvValue_ScrollToActionButton(sender, EventArgs);
      };

      if (!SetPersistedStatusSelectButton(tvValue))
      {
        tvValue.Text = GetString(Resource.String.wf_select);
      }
    }

    /// <summary>
    /// Open the map to the coordinates of the WorkflowStop
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <param name="latValue"></param>
    /// <param name="longValue"></param>
    private void TvValue_OpenMap(object sender, EventArgs e, double latValue, double longValue)
    {
      // The navigation service is looked up lazily; without it the click does nothing.
      if (null == navigation) navigation = Evteza.ServiceContainer.GetService<INavigation>();
      if (null == navigation) return;

      var route = new RPM.RouteTo { Latitude = latValue, Longitude = longValue };
      navigation.ShowMap(route, false);
    }

    /// <summary>
    /// Handle scrollview animation when user clicks task status 'Done' link label
    /// </summary>
    private void TvValue_ScrollToActionButton(object sender, EventArgs e)
    {
      try
      {
        var tvLink = sender as TextView;
        if (null != tvLink)
        {
          // Relies on a fixed nesting depth between the status value and the task layout; a layout
          // change breaks this walk, and the catch below then only logs.
          var headerLayout = tvLink.Parent.Parent.Parent.Parent as LinearLayout;
          var actionButtonLT = tvLink.Parent.Parent.Parent as LinearLayout;

          var actionButtonLayout = headerLayout.FindViewById<LinearLayout>(Resource.Id.llExecutionButtonLayout);
          var taskFormLayout = actionButtonLayout.FindViewById<LinearLayout>(Resource.Id.taskFormLayout);
          if (taskFormLayout.Visibility == ViewStates.Gone)
          {
            taskFormLayout.Visibility = ViewStates.Visible;

            // Hide the header and footer of the stop
            SetStopHeaderFooterVisibility(false);

            headerLayout.Invalidate();
            headerLayout.ComputeScroll();
          }

          if (null != headerLayout)
          {
            // Get the task footer
            var footerView = headerLayout.FindViewById<LinearLayout>(Resource.Id.wfBodyFooterLayout);
            if (null != footerView)
            {
              // Posted so the footer's position is read after the form has been made visible and
              // laid out.
              scrollView.Post(new Java.Lang.Runnable(() =>
              {
                var animator = ObjectAnimator.OfInt(scrollView, "ScrollY", 0, (scrollView.ScrollY + footerView.Top)).SetDuration(800);
                              animator.Start();
              }));
            }
          }
        }
      }
      catch (Exception) 
      {
        Evteza.Diagnostics.Logger.Error(this, "Error scrolling to expanded task footer ");
      }
    }

    /// <summary>
    /// Sets the sites header and footer visibility
    /// </summary>
    /// <param name="show"></param>
    protected void SetStopHeaderFooterVisibility(bool show)
    {
      try
      {
        topHeader.Visibility = (show) ? ViewStates.Visible : ViewStates.Gone;
        mainFooterLayout.Visibility = (show) ? ViewStates.Visible : ViewStates.Gone;
      }
      catch (Exception) 
      {
        Evteza.Diagnostics.Logger.Error(this, "Error ShowStopsHeaderFooter ");
      }
    }

    /// <returns>True if planned data had a value</returns>
    private bool SetPlannedDataText(ActionField f, View view)
    {
      // Fields without an attribute ID have no planned data.
      if (null == f.AttributeID) return false;

      string s = string.Empty;
      switch (f.AttributeObjectType)
      {
        case WorkflowObjectType.Route:
          s = GetRouteAttributeValue(f);
          break;

        case WorkflowObjectType.Stop:
          s = GetStopAttributeValue(f);
          break;

        case WorkflowObjectType.Task:
          // Task attributes are only available for TaskTask, which carries the task instance ID.
          if (baseTask is TaskTask) s = GetTaskAttributeValue(f, (baseTask as TaskTask).TaskInstanceID);
          break;
      }

      if (string.IsNullOrEmpty(s)) return false;

      // Exact type checks are used because EditText and Button derive from TextView; an "is" test
      // would send them into the TextView branch.
      var t = view.GetType();
      if (t == typeof(Android.Widget.TextView))
      {
        (view as Android.Widget.TextView).Text = GetPlannedValueConverted(s, GetPlannedUnitLabel(f));
      }
      else if (t == typeof(Android.Widget.EditText))
      {
        (view as Android.Widget.EditText).SetText(s, TextView.BufferType.Normal);
      }
      else if (t == typeof(Android.Widget.Button))
      {
        (view as Android.Widget.Button).Text = s;
      }

      return true;
    }

    /// <summary>
    /// Daisy-chain into the instanced task time signature information.
    /// </summary>
    /// <param name="editTextDate">Set the text in this date widget to the prescribed format</param>
    /// <param name="editTextTime">Set the text in this time widget to the prescribed format</param>
    /// <param name="f">Get the signature actionfield</param>
    /// <param name="view">Set the object</param>
    private bool SetPersistedSignatureView(EditText editTextDate, EditText editTextTime, ActionField f, View view)
    {
      var activityDetail = GetPersistedTaskTaskDetail(f);
      if (null == activityDetail) return false;

      var spv = activityDetail.ExtendedPropertyValue as SignatureExtendedPropertyValue;
      var sep = f.ExtendedProperties as SignatureExtendedProperties;
      // Stops early when there is no stored signature data, which leaves the view without
      // SigProps.
      if (null == sep || null == spv || string.IsNullOrEmpty(spv.SignatureDataBytes))
        return false;

      var wsv = view as WorkflowSignatureView;
      wsv.SigProps = spv;

      var ff = SplitDateTimeFormat(sep.SignatureTime.Format);

      DateTime dt = spv.SignatureDateTime;

      editTextDate.Text = dt.ToString(ff[0]);
      editTextTime.Text = dt.ToString(ff[1]);

      // If only system defaults, style text as a reminder to sign the task.
      bool isDefaults = dt.Equals(spv.ActualSignatureDateTime);

      SetTextColor(editTextDate, isDefaults);
      SetTextColor(editTextTime, isDefaults);

      return true;
    }

    /// <param name="dateTimeFormat">eg dd/MM/yyyy,dd/MM/yyyy hh:mm tt</param>
    public static string[] SplitDateTimeFormat(string dateTimeFormat)
    {
      if (!string.IsNullOrEmpty(dateTimeFormat))
      {
        var sep = dateTimeFormat.Split(' ');
        if (null != sep && 2 == sep.Length) return sep;
      }

      // Any format without exactly one space falls back to the standard short date "d" and short
      // time "t" patterns; for example "dd/MM/yyyy" alone gives {"d","t"}.
      return new String[] { "d", "t" };
    }

    private bool CheckFieldForDefault(WorkflowInstanceActivityDetail activityDetail, ActionField f)
    {
      // THERE ARE 2 conditions for a match
      //   1. field is defined as a task fieldwithdefault type: in which case it's optional
      //   2. field is not defined as a task field with default type, but is a route field with defualt, in which case - it's optional.

      if (null == activityDetail)
      {
        // No persisted detail means the default lookup should run.
        return true;
      }

      switch (f.ActionFieldDataType)
      {
        case AttributeDataType.Alphanumeric:
        case AttributeDataType.LimitedText:
          return (null == activityDetail.StringValue);

        case AttributeDataType.Date:
        case AttributeDataType.DateTime:
        case AttributeDataType.Time:
          return !activityDetail.DateTimeValue.HasValue;
        case AttributeDataType.Numeric:
          return !activityDetail.NumericValue.HasValue;
      }

      // Data types not listed here always fall through to the route default lookup.
      return true;
    }

    /// <summary>
    /// Set textbox value and date time. A textbox can be a text field or a datepicker
    /// </summary>
    private bool SetPersistedTextBoxView(ActionField f, View view)
    {
      bool isDefault = false;

      var activityDetail = GetPersistedTaskTaskDetail(f);
      // With no task-level value for this field, a route-level default is looked up; a value found
      // there is marked as a default.
      if (CheckFieldForDefault(activityDetail, f))
      {
        activityDetail = FindRouteBasedDefault(f);
        isDefault = (null != activityDetail);
      }

      if (null == activityDetail) return false;

      string s = string.Empty;

      switch (f.ActionFieldDataType)
      {
        case AttributeDataType.Alphanumeric:
        case AttributeDataType.LimitedText:
          if (null != activityDetail.StringValue)
          {
            s = activityDetail.StringValue;
            f.ActionFieldValues = new List<ActionFieldValue>() { new ActionFieldValue() { StringValue = activityDetail.StringValue } };
          }
          break;

        case AttributeDataType.Date:
        case AttributeDataType.DateTime:
        case AttributeDataType.Time:
          var dtv = view as DateTimeView;
          // Route or task defaults are not shown as errors.
          dtv.IsAutomaticDefault = isDefault; // Don't colour red if a route/task default e.g. "1-Jan-0001 12.00am"
          if (activityDetail.DateTimeValue.HasValue)
          {
            dtv.DateTime = activityDetail.DateTimeValue.Value;
            f.ActionFieldValues = new List<ActionFieldValue>() { new ActionFieldValue() { DateTimeValue = dtv.DateTime } };
          }          
          // For dates the return value says whether a date was found; the shared text assignment
          // below is skipped because the view is not a TextView.
          return activityDetail.DateTimeValue.HasValue;

        case AttributeDataType.Numeric:
          if (activityDetail.NumericValue.HasValue)
          {
            // Numbers are shown using the field's own format string.
            s = activityDetail.NumericValue.Value.ToString(f.Format);
            f.ActionFieldValues = new List<ActionFieldValue>() { new ActionFieldValue() { NumericValue = activityDetail.NumericValue.Value } };
          }
          break;
      }

      (view as TextView).Text = s;

      SetTextColor(view, isDefault);

      // Returns true even when the stored value was null and the box was cleared, so planned data
      // is not used as a fallback.
      return true;
    }

    private static Color AutomaticColor { get { return ThemeUtils.This.ColorTable.WorkflowSignatureTimeColor; } }
    private static Color StandardColor { get { return ThemeUtils.This.ColorTable.TextColor; } }

    /// <summary>
    /// Set the color of default values in the time slot
    /// </summary>
    /// <param name="view">TextView</param>
    public static void SetTextColor(View view, bool isAutomaticDefault = false)
    {
      if (null == view) return;      
      (view as TextView).SetTextColor(isAutomaticDefault ? AutomaticColor : StandardColor);
    }

    /// <summary>
    /// Obtains the details for this action field.
    /// </summary>
    /// <param name="f"></param>
    private WorkflowInstanceActivityDetail GetPersistedTaskTaskDetail(ActionField f)
    {
      var tt = baseTask as TaskTask;
      if (null == tt || null == tt.PersistedDetails) return null;

      return tt.PersistedDetails.WorkflowInstanceActivityDetails.Find(x => x.ActionFieldID == f.ActionFieldID);
    }

    private WorkflowInstanceActivityDetail FindRouteBasedDefault(ActionField f)
    {
      WorkflowInstanceActivityDetail activityDetail = null;

      if (!(baseTask is TaskTask)) return activityDetail;

      WorkflowInstanceActivity wfa = ActiveRoute.TaskPersistEx.GetTaskDetail(f);
      if(null != wfa)
        activityDetail = wfa.WorkflowInstanceActivityDetails.Find(x => x.ActionFieldID == f.ActionFieldID);

      return activityDetail;
    }

    /// <summary>
    /// Set the dropdown control based on logged data
    /// </summary>
    /// <returns>True if a persisted data found and used to set the control</returns>
    private bool SetPersistedDropdownView(ActionField f, View view)
    {
      var activityDetail = GetPersistedTaskTaskDetail(f);
      // Only spinners can be restored; other views report no persisted value.
      if (null == activityDetail || null == (view as AndroidSpinner)) return false;

      var id = activityDetail.ActionFieldValueID;
      for (int i = 0; i < f.ActionFieldValues.Count; i++)
      {
        // Positions map to the Sequence order used by the adapter.
        if (f.ActionFieldValues.OrderBy(x => x.Sequence).ToList()[i].ActionFieldValueID == id)
        {
          (view as AndroidSpinner).SetSelection(i);
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Set the value for checkbox
    /// </summary>
    /// <returns>True, if persisted data used to set value</returns>
    private bool SetPersistedCheckBoxView(ActionField f, View view)
    {
      var activityDetail = GetPersistedTaskTaskDetail(f);
      if (null == activityDetail) return false;

      bool b = false;
      if (f.ActionFieldDataType == AttributeDataType.Boolean)
      {
        // A null stored boolean, or a field that is not Boolean, leaves the box unchecked while
        // still counting as persisted.
        b = activityDetail.BooleanValue.HasValue ? activityDetail.BooleanValue.Value : false;
      }

      (view as CheckBox).Checked = b;
      Evteza.Diagnostics.Logger.Debug(this, "value = " + b.ToString());
      return true;
    }

    /// <summary>
    /// Set the label value of status label if there is a persisted data.
    /// </summary>
    /// <returns>True if persisted data used to set value</returns>
    private bool SetPersistedStatusSelectButton(View view)
    {
      var tt = baseTask as TaskTask;
      if (null == tt || null == tt.PersistedDetails) return false;

      var eventStatus = tt.PersistedDetails.EventStatus;
      // The status label takes the label of the button whose EventStatus matches the persisted
      // event status.
      var af = tt.WorkflowAction.ActionFields.Find(x => x.ActionFieldType == ActionFieldType.Button && x.EventStatus == eventStatus);

      if (null == af) return false;

      var label = af.Label;
      (view as TextView).Text = label;

      return true;
    }

    public AttributeUnit GetPlannedUnitLabel(ActionField f)
    {
      AttributeUnit result = AttributeUnit.None;
      switch (f.AttributeObjectType)
      {
        case WorkflowObjectType.Stop:
        case WorkflowObjectType.Task:
          // Only stop and task attributes carry units; route attributes log an error and give NA.
          result = ActiveRoute.GetDisplayedStop().GetAttibuteByAttributeId(f);
          break;

        default:
          Evteza.Diagnostics.Logger.Error(this, string.Format("WorkflowObjectType.{0} not implemented", f.AttributeObjectType));
          break;
      }

      return result;
    }

    /// <summary>
    /// Converts planned value to readable
    /// </summary>
    /// <param name="text"></param>
    /// <param name="attributeUnit"></param>
    /// <returns>converted string</returns>
    public string GetPlannedValueConverted(string text, AttributeUnit attributeUnit)
    {
      switch (attributeUnit)
      {
        case AttributeUnit.Kilometer:
          // Distances are converted from meters and rounded to whole units; for example "2500"
          // with Kilometers gives "2 km" after rounding 2.5.
          text = Math.Round(Maths.MetersToKM(Convert.ToDouble(text))) + " " + Application.Context.GetString(Resource.String.km);
          break;
        case AttributeUnit.Mile:
          text = Math.Round(Maths.MetersToMiles(Convert.ToDouble(text))) + " " + Application.Context.GetString(Resource.String.mi);
          break;
        case AttributeUnit.Yard:
          text = Math.Round(Maths.MetersToYards(Convert.ToDouble(text))) + " " + Application.Context.GetString(Resource.String.yd);
          break;
        case AttributeUnit.Foot:
          text = Math.Round(Maths.MetersToFeet(Convert.ToDouble(text))) + " " + Application.Context.GetString(Resource.String.ft);
          break;
        case AttributeUnit.Meter:
          text = text + " " + Application.Context.GetString(Resource.String.m);
          break;
        case AttributeUnit.Pound:
          text = Math.Round(Maths.KGToPound(Convert.ToDouble(text))) + " " + Application.Context.GetString(Resource.String.lb);
          break;
        case AttributeUnit.Gram:
          // Weights are converted from kilograms; times from seconds, as the Meters, Kilograms and
          // Seconds cases append a unit only.
          text = Math.Round(Maths.KGToGram(Convert.ToDouble(text))) + " " + Application.Context.GetString(Resource.String.g);
          break;
        case AttributeUnit.Kilogram:
          text = text + " " + Application.Context.GetString(Resource.String.kg);
          break;
        case AttributeUnit.Day:
          text = Math.Round(Maths.SecToDay(Convert.ToDouble(text))) + " " + Application.Context.GetString(Resource.String.day);
          break;
        case AttributeUnit.Hour:
          text = Math.Round(Maths.SecToHour(Convert.ToDouble(text))) + " " + Application.Context.GetString(Resource.String.hour);
          break;
        case AttributeUnit.Minute:
          text = Math.Round(Maths.SecToMinute(Convert.ToDouble(text))) + " " + Application.Context.GetString(Resource.String.minute);
          break;
        case AttributeUnit.Second:
          text = text + " " + Application.Context.GetString(Resource.String.second);
          break;
      }

      return text;
    }
    private string GetRouteAttributeValue(ActionField f)
    {
      return ActiveRoute.GetRouteInstanceAttributeByIdAndType(f);
    }

    private string GetStopAttributeValue(ActionField f)
    {
      return ActiveRoute.GetDisplayedStop().GetStopInstanceAttributeByIdAndType(f);
    }

    private string GetTaskAttributeValue(ActionField f, Guid taskInstanceId)
    {
      return ActiveRoute.GetDisplayedStop().GetTaskInstanceAttributeByIdAndType(f, taskInstanceId);
    }

    private void AddButtonView(ActionField f)
    {
      // Stop tasks show no buttons in the header or the footer; only body buttons are built.
      if (baseTask is StopTask &&      // Don't show stop task buttons...
          (f.ActionFieldDisplayPosition == ActionFieldDisplayPosition.Footer ||
          f.ActionFieldDisplayPosition == ActionFieldDisplayPosition.Header)) // ...in footer..
      {
        return;
      }

      LinearLayout.LayoutParams layoutParamsFor500wWidthScreens = null;
      var btn = new Button(Application.Context);

      btn.Id = Resource.Id.wf_task_action;

      if (!SetPlannedDataText(f, btn)) btn.Text = f.Label;

      switch (f.EventStatus)
      {
        case EventStatus.TaskCompleteAuto:
        case EventStatus.TaskCompleteManual:
          btn.SetBackgroundResource(Resource.Drawable.button_task_complete);
          break;

        case EventStatus.TaskIncompleteManual:
        case EventStatus.TaskIncompleteAuto:
          btn.SetBackgroundResource(Resource.Drawable.button_pink);
          break;

        default:
          // Header buttons without a completion status keep the default background.
          if (!(f.ActionFieldDisplayPosition == ActionFieldDisplayPosition.Header))
            btn.SetBackgroundResource(Resource.Drawable.button_lime);
          break;
      }

      if (f.ActionFieldDisplayPosition == ActionFieldDisplayPosition.Header)
      {
        layoutParamsFor500wWidthScreens = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, 1f);
        layoutParamsFor500wWidthScreens.SetMargins(5, 5, 20, 0);
      }
      else
      {
        // Body buttons share the row width equally through weight 1 and width 0, with a fixed
        // height of 55.
        layoutParamsFor500wWidthScreens = new LinearLayout.LayoutParams(0, 55, 1f);
        layoutParamsFor500wWidthScreens.SetMargins(10, 10, 10, 10);

        btn.SetHeight(55);
      }


      btn.LayoutParameters = layoutParamsFor500wWidthScreens;

      if (IsReadOnly(f))
      {
        // Read-only buttons are still tagged and tracked so overrides and lookups can find them.
        btn.Visibility = ViewStates.Gone; // Hide read only buttons.
      }
      else
      {
        // The button itself is passed as the sender so ActionButton can read its ViewHolder tag.
        btn.Click += new EventHandler((object sender, EventArgs e) => OnButtonClick(btn, e));
      }
      FinishAddView(btn, f, layoutParamsFor500wWidthScreens);
    }

    /// <summary>
    /// Handle complete clicks
    /// </summary>
    private void OnButtonClick(object sender, object e)
    {
      var actionButton = new ActionButton(sender as Button);
      // Only the four completion statuses continue; any other button status is ignored.
      switch (actionButton.TaskCompletionStatus)
      {
        case EventStatus.TaskCompleteAuto:
        case EventStatus.TaskIncompleteManual:
        case EventStatus.TaskCompleteManual:
        case EventStatus.TaskIncompleteAuto:
          break;

        default:
          return;
      }

      // The signature time must be set as the arrived-time field's MaxValue before the safety
      // check and completion validate that field.
      EnforceArrivedTimeValidationMaximum();
      // Pushes any typed text that was never confirmed with Done into the fields before they are
      // collected.
      DoSafetyCheck(); // Apply any pending edit text values before completing.
      DoTaskCompleteAction(actionButton);
    }

    /// <summary>
    /// If is is a workflow then handle overriding any associated worflow stop save as complete buttons
    /// with their stop task save as draft counterparts.
    /// </summary>
    protected ActionButton OverrideCompleteButton(ActionButton ab)
    {

      // A button that is already NotCompleted needs no override and is returned unchanged.
      if (EventStatus.TaskIncompleteManual == ab.TaskCompletionStatus) return ab;

      // Looks for a sibling "save as draft" button (NotCompleted status) bound to the same action
      // and task instance; every tracked view must carry a ViewHolder tag or this lambda throws.
      var match = views.Find(v => { return ((v.Tag as ViewHolder).ActionID == ab.ActionId && (v.Tag as ViewHolder).TaskInstanceId == ab.TaskInstanceId && (v.Tag as ViewHolder).ActionField.ActionFieldType == ActionFieldType.Button && (v.Tag as ViewHolder).ActionField.EventStatus == EventStatus.TaskIncompleteManual);});

      // When no matching draft button exists, a clone of the pressed button is returned instead,
      // flagged as a clone, not lockable and with status Status5.
      var r = (match is Button) ? new ActionButton(match as Button) : ab.CloneATaskSaveDraftButton();

      return r;
    }

    /// <summary>
    /// Override this to achieve different functionalities - e.g. to find out if the task is completable. By default, actions are in response to the
    /// OK button, but we may want to suppress the UI's action semantics.
    /// 
    /// A button is passed in for the button that was pressed, some verificaton's will need to use the button's tag value and other's may need to
    /// use just this button's properties eg table in db.
    /// </summary>
    protected virtual bool DoTaskCompleteAction(ActionButton btn, bool verifyOnly = false)
    {
      var route = ActiveRoute;
      var aLstWIAD = GetListOfActivityDetails(btn, verifyOnly);
      // The required-field dialog is shown only when the detail list is null; a missing route
      // alone fails silently.
      if (null == route || null == aLstWIAD)
      {
        if (aLstWIAD == null)
        {
          ShowActionFieldRequiredDialog(btn);
        }

        return false;
      }

      if (verifyOnly) return true;

      // Cloned draft buttons skip the header status update because their Btn belongs to the
      // original button.
      if (baseTask is TaskTask && !btn.isClone) SetTaskTaskStatus(btn.Btn);

      // Manual tasks send no stop instance; every other task reports the stop that is currently
      // displayed.
      var instanceid = (this is ManualTaskView) ? (Guid?)null : (Guid?)route.GetDisplayedStop().StopInstanceId;
      WorkflowService.SendTaskCompleteMessage(baseTask.Id, aLstWIAD, instanceid, btn.TaskInstanceId, btn.TaskCompletionStatus);

      if (baseTask is ManualTask) ReturnToManualTasksMenu();

      return true;
    }

    /// <summary>
    /// Lets set the task complete text control against the persisted data.
    /// </summary>
    /// <param name="btn">Eg PRE TRIP::CLEAN::OK</param>
    private void SetTaskTaskStatus(Button btn)
    {
      var vh = btn.Tag as ViewHolder;

      try
      {
        // Like the status link, this relies on a fixed view nesting depth above the button.
        var actionButtonLayout = btn.Parent.Parent.Parent.Parent as LinearLayout;
        var headerLayout = actionButtonLayout.FindViewById<LinearLayout>(Resource.Id.wfTaskHeaderDetailsLayout);
        var actionButtonLT = btn.Parent.Parent as LinearLayout;

        var statusHeaderLayout = headerLayout.FindViewById<LinearLayout>(Resource.Id.layoutWorkflowHeader);
        if (null != statusHeaderLayout)
        {
          var tv0 = statusHeaderLayout.FindViewById<TextView>(Resource.Id.tvTextView);
          if (IsStatusLabel(tv0.Text))
          {
            var tv1 = statusHeaderLayout.FindViewById<TextView>(Resource.Id.tvValue);
            tv1.Text = vh.ActionField.Label;
          }

          // Reveal stop footer 
          actionButtonLT.Visibility = ViewStates.Gone;
          SetStopHeaderFooterVisibility(true);
        }
      }
      catch (Exception) 
      {
        Evteza.Diagnostics.Logger.Error(this, "Error setting task status to: " + vh.ActionField.Label);
      }
    }

    #region Need to inform calls that this activity assumes back to mainactivity is back to manueltask menu 
    protected void ReturnToManualTasksMenu()
    {
      jd.ShowView(Desktop.MENU_OTHER_INPUTS, null);
    }
    #endregion

    /// <summary>
    /// Create a list of Activity Details given the activity controls on the form.
    /// </summary>
    private List<WorkflowInstanceActivityDetail> GetListOfActivityDetails(ActionButton btn, bool verifyOnly = false)
    {
      var r = new List<WorkflowInstanceActivityDetail>();

      // Stage pass
      bool hasIncorrect = false;

      foreach (var view in views)
      {
        var vh = view.Tag as ViewHolder;
        // Only fields belonging to the pressed button's action and task instance count, so several
        // tasks on one screen do not validate each other.
        if (vh.ActionID != btn.ActionId || vh.TaskInstanceId != btn.TaskInstanceId || null == vh.ActionField || !vh.ActionField.IsDriverInput)
        {
          continue;
        }

        var actionField = vh.ActionField;

        var t = actionField.ActionFieldType;

        // If button pressed on Driver Task Window
        if (t != ActionFieldType.Dropdown && t != ActionFieldType.Textbox && t != ActionFieldType.Signature && t != ActionFieldType.Checkbox) continue;

        var activityDetail = new WorkflowInstanceActivityDetail
        {
          ActionID = btn.ActionId,
          ActionFieldID = actionField.ActionFieldID,
          InstanceAttributeObjectType = baseTask.GetWorkflowTaskObjectType()
        };

        var rawValue = string.Empty;
        switch (actionField.ActionFieldType)
        {
          case ActionFieldType.Textbox:
            var v = actionField.ActionFieldDataType;
            if (AttributeDataType.Date == v || AttributeDataType.Time == v || AttributeDataType.DateTime == v)
            {
              var dtv = view as DateTimeView;
              // Date and time fields take their value from the DateTimeView; a missing date gives
              // an empty string and so counts as not entered.
              rawValue = dtv?.DateTime?.ToString() ?? string.Empty;
            }
            else
            {
              rawValue = (view as EditText).Text.Trim();
            }
            break;

          case ActionFieldType.Dropdown:
            var spinner = view as AndroidSpinner;
            if (null == spinner.SelectedItem)
            {
              rawValue = string.Empty;
            }
            else
            {
              var selectedItemPosition = spinner.SelectedItemPosition;
              // Guards against a selection position outside the value list; in that case rawValue
              // stays empty and no value ID is set.
              if (selectedItemPosition >= 0 && selectedItemPosition < actionField.ActionFieldValues.Count)
              {
                // Ordered by sequence so that two of the same string values can be in the same dropdown.
                var selectedItem =
                  actionField.ActionFieldValues.OrderBy(x => x.Sequence).ToList()[selectedItemPosition];
                rawValue = selectedItem.StringValue;
                activityDetail.ActionFieldValueID = selectedItem.ActionFieldValueID;
              }
            }
            break;

          case ActionFieldType.Signature:

            var sigView = view as WorkflowSignatureView;
            // An absent or invalid signature is treated as empty, so a required signature reads as
            // missing.
            rawValue = ((null == sigView) || (null == sigView.SigProps) || (!sigView.SigProps.IsValid)) ? string.Empty : sigView.SigProps.SignatureDataBytes;
            
            if (!string.IsNullOrEmpty(rawValue))
            {
              UpdateUiEditbox(true, view);
            }

            break;

          case ActionFieldType.Checkbox:
            var checkBox = view as CheckBox;
            // A checked box gives "true"; an unchecked one gives an empty string so a required
            // checkbox reads as missing. A view that is not a CheckBox gets a non-empty
            // placeholder so it passes the required check.
            rawValue = (null != checkBox) ? (checkBox.Checked ? "true" : string.Empty) : "Let it pass";
            break;
        }

        // The field's earlier test result is reset before IsValid is read, so a previous failure
        // does not carry over into this pass.
        actionField.ResetTest();
        // An empty value is never counted as invalid here; emptiness is judged separately below,
        // and only for Incomplete or Complete buttons.
        bool isIncorrect = !(string.IsNullOrEmpty(rawValue) || actionField.IsValid);
        if (isIncorrect)
        {
          // Records the failure on the field itself so ShowActionFieldRequiredDialog can later
          // find it through IsIncorrect; the loop carries on so every field gets checked.
          actionField.IsInvalid = hasIncorrect = isIncorrect;
          continue;
        }

        switch (btn.TaskCompletionStatus)
        {
          case EventStatus.TaskCompleteAuto:
          case EventStatus.TaskCompleteManual:

            bool isMissing = actionField.IsRequired && string.IsNullOrEmpty(rawValue);
            if (isMissing)
            {
              actionField.IsMissing = hasIncorrect = isMissing;
              UpdateUiEditbox(false, view);
              continue;
            }
            break;
        }

        // After the first failure, values are still validated but no longer stored, because the
        // whole list is thrown away and null is returned.
        if (hasIncorrect || verifyOnly)
        {
          continue;
        }

        // Store the value according to its data type
        switch (actionField.ActionFieldDataType)
        {
          case AttributeDataType.Alphanumeric:
          case AttributeDataType.LimitedText:
          default:
            // Stop-task dropdowns store only ActionFieldValueID; the display string is left out.
            if (!((ActionFieldType.Dropdown == actionField.ActionFieldType) && (this is StopViewWorkflow)))
              activityDetail.StringValue = rawValue;
            break;

          case AttributeDataType.Signature:

            var signatureView = (view as WorkflowSignatureView);
            activityDetail.ExtendedPropertyValue = signatureView.SigProps;
            break;

          case AttributeDataType.Numeric:
            double d;
            // An unparsable numeric string leaves NumericValue unset instead of failing.
            if (double.TryParse(rawValue, out d)) activityDetail.NumericValue = d;
            break;

          case AttributeDataType.Date:
          case AttributeDataType.Time:
          case AttributeDataType.DateTime:

            var dtv = view as DateTimeView;
            activityDetail.DateTimeValue = dtv.DateTime;
            // The device's current UTC offset is stored with the value, not the offset in force
            // when the date was picked.
            activityDetail.DateTimeOffsetValue = DateTimeOffset.Now.Offset;
            break;

          case AttributeDataType.Boolean:
            var cb = view as CheckBox;
            activityDetail.BooleanValue = cb?.Checked ?? false;
            break;
        }

        r.Add(activityDetail);
      }

      // Null tells DoTaskCompleteAction to show the required-field dialog; an empty list is a
      // valid result when no driver-input fields match the button.
      return hasIncorrect ? null : r;
    }

    private void ShowHideTvHighlightError(bool isValid, View view = null)
    {
      if (null == view) return;
      
      View errorText = GetErrorTextView(view);
      if (null == errorText) return;

      errorText.Visibility = isValid ? ViewStates.Gone : ViewStates.Visible;
      if (isValid) return;

      if (view is DateAndTimeView)
        view = (view as DateAndTimeView).EtDate;

      // A custom error message replaces the layout's default text only when the field supplies
      // one.
      bool b = (view.Tag is ViewHolder && null != (view.Tag as ViewHolder).ActionField.ErrorMsg);
      if (b)
      {
        string errorMessage = (view.Tag as ViewHolder).ActionField.ErrorMsg;
        (errorText as TextView).Text = errorMessage;
      }
    }

    private void SetBorderBackground(bool isValid, View view = null)
    {
      // Checkboxes have no border; their state is shown by the error text alone.
      if (null == view || view is CheckBox) return;

      bool isSignature = view is WorkflowSignatureView;

      int imageId = isValid ?
        (isSignature ? Resource.Drawable.boarder_white : Resource.Drawable.boarder_white_singleline) :
        (isSignature ? Resource.Drawable.boarder_red : Resource.Drawable.boarder_red_singleline);

      if (view is DateAndTimeView)
        view = (view as DateAndTimeView).DateAndTimeBorder;

      view.SetBackgroundResource(imageId);
    }

    private View GetErrorTextView(View view)
    {
      // The signature view sits one layout deeper than the other controls, so its error text is
      // found on the grandparent.
      LinearLayout parentLayout = (LinearLayout)(view is WorkflowSignatureView ? view.Parent.Parent : view.Parent);

      return parentLayout.FindViewById<TextView>(Resource.Id.tvInvalidField);
    }

    private void ShowActionFieldRequiredDialog(ActionButton btn)
    {
      foreach (var view in views)
      {
        var vh = view.Tag as ViewHolder;
        if (vh.ActionID != btn.ActionId || vh.TaskInstanceId != btn.TaskInstanceId || null == vh.ActionField || !vh.ActionField.IsDriverInput)
        {
          continue;
        }

        var f = vh.ActionField;
        if (f.IsIncorrect)
        {
          int l = f.IsMissing ? Resource.String.dialog_wf_missing_field : Resource.String.dialog_wf_invalid_field;
          ShowActionFieldRequiredDialog(f, view, l);
          // Only the first incorrect field in view order gets the dialog and the scroll.
          break; // Only one dialog can be shown
        }
      }
    }

    private void ShowActionFieldRequiredDialog(ActionField actionField, View view, int resId)
    {
      // Held in a field so the dialog callback scrolls to this view.
      borderError = view;
      UpdateUiEditbox(false, borderError);

      var neutral = Resources.GetString(Resource.String.OK);
      var message = Application.Context.Resources.GetString(resId);
      var agreementMessage = Application.Context.GetString(Resource.String.lbl_wfMissingField);

      var content = string.Format(agreementMessage);
      var buttons = new List<string>() { neutral };

      new Cyritro.Views.CommonDialog(message, buttons)
         .AddContent(content, false, -1)
         .SetContentColor(Color.Black)
         .SetTitleBarBackground(Resources.GetColor(Resource.Color.primary))
         .SetBackgroundColor(ThemeUtils.This.ColorTable.WorkflowDialogBackground)
         .SetBottomBarBackground(ThemeUtils.This.ColorTable.WorkflowDialogBackground)
         .ShowDialog(r =>
         {
           if (r.ButtonResult.Equals(neutral))
           {
             borderError.RequestFocus();

             // Posted so the scroll runs after the focus change has been laid out.
             scrollView.Post(new Java.Lang.Runnable(() =>
             {
               int[] viewLocation = new int[2];
               borderError.GetLocationOnScreen(viewLocation);
               int[] scrollViewLocation = new int[2];
               scrollView.GetLocationInWindow(scrollViewLocation);
               // Scrolls so the view ends up 30 pixels below the top of the scroll view.
               var animator = ObjectAnimator.OfInt(scrollView, "ScrollY", 0, (scrollView.ScrollY + viewLocation[1] - scrollViewLocation[1] - 30)).SetDuration(800); // bring down dy pixels for half action bar size
                                animator.Start();
             }));
           }
         });
    }

    protected virtual void ClearControls()
    {
      // clear list
      views.Clear();
    }

    /// <summary>
    /// Add a dropdown a drop down list of unique mapped values.
    /// </summary>
    private void AddDropDownView(ActionField f)
    {
      var layout = (LinearLayout)inflater.Inflate(Resource.Layout.workflow_view_dropdown_control, null);
      layout.Orientation = orientation;

      var s = layout.FindViewById<AndroidSpinner>(Resource.Id.wfSpinner);
      var t = layout.FindViewById<TextView>(Resource.Id.tvLabel);

      if (!SetLabel(f, t))
      {
        t.Visibility = ViewStates.Gone;
      }

      var adapter = new ActionFieldDropdownAdapter(Activity, Resource.Layout.workflow_view_dropdown_item_control, f.ActionFieldValues.OrderBy(x => x.Sequence).ToList());
      adapter.SetDropDownViewResource(Resource.Layout.workflow_view_dropdown_popup_item_control);

      // The adapter is built before the null check, so a null value list fails earlier at OrderBy.
      if (f.ActionFieldValues != null) s.Adapter = adapter;

      if (IsReadOnly(f))
      {
        s.Clickable = false;
      }
      SetPersistedDropdownView(f, s); // probably wouldnt use planned data for a dropdown list!?

      FinishAddView(s, layout, f);
    }

    /// <summary>
    /// WorkflowStopActivity OnPause handler
    /// </summary>
    public override void OnPause()
    {
      base.OnPause();
      // Hide the on-screen keyboard.
      Cyritro.KeypadHelper.ShowSoftKeyboard(Activity, false);
    }

    public override void OnResume()
    {
      base.OnResume();
    }

    private bool IsReadOnly(ActionField f)
    {
      // Locked task tasks are read-only for all fields; otherwise only driver-input fields are
      // editable.
      return (baseTask is TaskTask) ? (baseTask as TaskTask).Locked || !f.IsDriverInput : !f.IsDriverInput;
    }

    private bool IsReadOnly(ActionField f, BaseActionField bf)
    {
      return IsReadOnly(f) || !bf.IsDriverInput;
    }

    private bool IsStopVisited()
    {
      WorkflowStop currentStop = ActiveRoute.GetDisplayedStop();

      // No displayed stop counts as not visited.
      return (null != currentStop && currentStop.Visited);
    }

    /// <summary>
    /// Cap the maximum arrived time if the customer signature dialog  is filled in.
    /// 
    /// Assume this is always in response to a button press such as save and exit
    /// that doesn't set the eventstate to incompletable.
    /// </summary>
    protected void EnforceArrivedTimeValidationMaximum()
    {
      var customersSignatureTime = GetSignatureDateTime();
      var arrivedTimeActionField = GetArrivedTimeActionField(baseTask);

      SetArrivedTimeActionFieldsMaxiumumValidationTime(arrivedTimeActionField, customersSignatureTime);
    }

    private DateTime? GetSignatureDateTime()
    {
      var sigView = views.Find(x => x is WorkflowSignatureView);
      var sigFieldProps = sigView as WorkflowSignatureView;

      // Only a valid signature supplies a time; the first WorkflowSignatureView in the list is the
      // one used.
      return (sigFieldProps != null && sigFieldProps.SigProps != null && sigFieldProps.SigProps.IsValid) ? (DateTime?)sigFieldProps.SigProps.SignatureDateTime : null;
    }

    /// <summary>
    /// Get the first task field with arrived time validation properties.
    /// </summary>
    private ActionField GetArrivedTimeActionField(BaseTask baseTask)
    {
      if (null == baseTask || null == baseTask.WorkflowAction || null == baseTask.WorkflowAction.ActionFields) return null;

      var result = baseTask.WorkflowAction.ActionFields.Find(x => ActionFieldType.Textbox == x.ActionFieldType &&
                                                                x.Properties is DateTimeDataType &&
                                                                !string.IsNullOrEmpty((x.Properties as DateTimeDataType).DefaultValue) &&
                                                                (x.Properties as DateTimeDataType).DefaultValue.Equals("(WorkflowDynamicState:3)"));
      return result;
    }

    private void SetArrivedTimeActionFieldsMaxiumumValidationTime(ActionField arrivedTimeActionField, DateTime? customersSignatureTime)
    {
      // Without a valid signature time or a matching field, the existing maximum is left as it is.
      if (!customersSignatureTime.HasValue || arrivedTimeActionField == null) return;

      (arrivedTimeActionField.Properties as DateTimeDataType).MaxValue = customersSignatureTime;
    }

    /// <summary>
    /// Wraps a task action button and the details held in its tag.
    /// </summary>
    protected class ActionButton
    {
      public ActionButton(Button btn)
      {
        try
        {
          Btn = btn;

          ActionId = (btn.Tag as ViewHolder).ActionID;
          TaskInstanceId = (btn.Tag as ViewHolder).TaskInstanceId;

          var af = (btn.Tag as ViewHolder).ActionField;
          TaskCompletionStatus = af.EventStatus;

          IsLockable = af.IsLockable;
          // A field without lockable extended properties throws here, which the empty catch
          // absorbs, leaving the dialog values unset after IsLockable.
          ShowDialog = (af.ExtendedProperties as IsLockableExtendedProperties).IsConfirmationDialogVisible;
          Title = (af.ExtendedProperties as IsLockableExtendedProperties).ConfirmationDialog.Title;
          Message = (af.ExtendedProperties as IsLockableExtendedProperties).ConfirmationDialog.Message;
        }
        catch (Exception) 
        {
        }
      }

      /// <summary>
      /// This control indicates that the button should be considered a button acting as a template, as is
      /// the case when selecting Save As Draft, which is a button derived from the OK button
      /// created in lieu of an existing button.
      /// </summary>
      public ActionButton CloneATaskSaveDraftButton()
      {
        // A shallow copy, so Btn still points to the original button.
        var r = (ActionButton)MemberwiseClone();
        r.isClone = true;
        r.IsLockable = false;
        r.Title = null;
        r.TaskCompletionStatus = EventStatus.TaskSaveDraft;

        return r;
      }

      public Button Btn { get; private set; }

      /// <summary>
      /// Hold a reference to the action's identifier. This is used in conjunction with the view
      ///'s tag action.
      /// </summary>
      public Guid ActionId { get; private set; }

      /// <summary>
      /// Hold a reference to the associated task instance. This is used in conjunction with the view
      ///'s tag task instance id.
      /// </summary>
      public Guid? TaskInstanceId { get; private set; }

      /// <summary>
      /// The task completion status is held by the UI element.
      /// </summary>
      public EventStatus TaskCompletionStatus { get; private set; }

      /// <summary>
      /// Is task lockable after completion (once only in one calendar day)
      /// </summary>
      public bool IsLockable { get; private set; }

      /// <summary>
      /// Indicates whether a confirmation dialog should be shown before
      /// completing a task
      /// </summary>
      public bool ShowDialog { get; private set; }

      public string Title { get; private set; }

      public string Message { get; private set; }

      public bool isClone { get; private set; }
    }

    /// <summary>
    /// Private helper class to abstract view tag data.
    /// </summary>
    protected class ViewHolder : Java.Lang.Object
    {
      /// <param name="actionField">The ActionField of from the task JSON</param>
      /// <param name="baseTask">Base task class containing the task details and jon export results</param>
      public ViewHolder(ActionField actionField, BaseTask baseTask)
      {
        ActionField = actionField;
        // Every view tag records the action and the task instance so views can be matched to the
        // button that was pressed.
        ActionID = baseTask.WorkflowAction.ActionID;

        if (baseTask is TaskTask)
        {
          TaskInstanceId = (baseTask as TaskTask).TaskInstanceID;
        }
      }

      public ActionField ActionField;

      public Guid ActionID;

      public Guid? TaskInstanceId;
    }
  }
}
