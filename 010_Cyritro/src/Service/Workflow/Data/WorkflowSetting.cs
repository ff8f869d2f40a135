/*
 * Keeps the fleet's route settings in an ini section and defines the protobuf-net contracts for
 * the workflow setting exchange and for the workflow definition it carries: attributes, tasks with
 * their actions and fields, and triggers. Each settings property writes through to the section
 * when set, and the auto-accept flag also raises a static event. Driver input reaches a field
 * through SetActionFieldValue, which replaces its value list. IsValid then hands the field to its
 * Properties subtype, which checks only the first value and leaves a localized ErrorMsg when a
 * check fails.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using Cyritro.RPM.Common;
using Evteza;
using Evteza.IO;
using Evteza.Misc;

namespace Cyritro.Service.Workflow.Data
{

    /// <summary>
    /// Loads its values once in the constructor and afterwards writes each change straight to the
    /// ini section it was given; the constructor and the setters call that section directly, so it
    /// must not be null.
    /// </summary>
    public class WorkflowFleetSettings
    {
        /// <summary>
        /// Static, so subscribers hear changes from every instance; the sender is the instance
        /// whose RouteAutoAccept changed.
        /// </summary>
        public static event EventHandler RouteAutoAcceptSetting;

        private IniSector rpmSetting;
        private const string RouteSubscribeEnabledKey = "RouteSubscribeEnabled";
        private const string MaxAcceptedRouteCountKey = "MaxAcceptedRouteCount";
        private const string StopDetectionOptionKey = "StopDetectionOption";
        private const string RouteAutoAcceptKey = "RouteAutoAcceptSetting";

        private RouteSettingAssignmentType routeSubscribeEnabled;
        private int maxAcceptedRouteCount;
        private StopDetectionOption stopDetectionOption;
        private bool routeAutoAccept;

        public int MaxAcceptedRouteCount
        {
            get { return maxAcceptedRouteCount; }
            // Writing only on a change keeps the section from being rewritten with the same value.
            set
            {
                if (maxAcceptedRouteCount == value)
                    return;
                maxAcceptedRouteCount = value;
                rpmSetting.SetInt(MaxAcceptedRouteCountKey, value);
            }
        }

        public RouteSettingAssignmentType RouteSubscribeEnabled
        {
            get { return routeSubscribeEnabled; }
            set
            {
                if (routeSubscribeEnabled == value)
                    return;
                routeSubscribeEnabled = value;
                // The enum is stored through a short cast and read back through the same cast in
                // the constructor, so its values must fit in a short.
                rpmSetting.SetInt(RouteSubscribeEnabledKey, (short)value);
            }
        }


        public bool RouteAutoAccept
        {
            get { return routeAutoAccept; }
            set
            {
                if (routeAutoAccept == value)
                    return;
                routeAutoAccept = value;
                rpmSetting.SetBool(RouteAutoAcceptKey, value);
                // The event fires only on a real change, after the new value has been written.
                if (RouteAutoAcceptSetting != null)
                    RouteAutoAcceptSetting(this, EventArgs.Empty);
            }
        }


        public StopDetectionOption StopDetectionOption
        {
            get { return stopDetectionOption; }
            // With no equality check, this setter writes the section on every assignment,
            // including the one the constructor makes while loading.
            set
            {
                stopDetectionOption = value;
                rpmSetting.SetInt(StopDetectionOptionKey, (short)value);
            }
        }


        public WorkflowFleetSettings(IniSector rpmSetting)
        {
            this.rpmSetting = rpmSetting;

            // Missing keys fall back to 0 for both enums. The subscribe setting goes to the field,
            // so loading it writes nothing, while StopDetectionOption goes through its setter.
            routeSubscribeEnabled = (RouteSettingAssignmentType)(short)this.rpmSetting.GetInt(RouteSubscribeEnabledKey, 0);
            StopDetectionOption = (StopDetectionOption)(short)this.rpmSetting.GetInt(StopDetectionOptionKey, 0);

            // The default passed here is the property's current value, which is still false, so a
            // missing key means auto-accept is off. Assigning the field directly also keeps the
            // event from firing during load.
            routeAutoAccept = this.rpmSetting.GetBool(RouteAutoAcceptKey, RouteAutoAccept);
            // A missing key gives a limit of 10 accepted routes.
            maxAcceptedRouteCount = this.rpmSetting.GetInt(MaxAcceptedRouteCountKey, 10);
        }
    }

    /// <summary>
    /// Its members 1 to 6 live in the nested subtype message under tag 104 of RequestSmdp, so they
    /// do not clash with the base members 1 to 5.
    /// </summary>
    [ProtoContract]
    public class WorkflowSettingRequestSmdp : RequestSmdp
    {
        /// <summary>
        /// The parameterless constructor fixes MessageType, and through the base constructor it
        /// also records the time, the offset and the GPS position.
        /// </summary>
        public WorkflowSettingRequestSmdp()
            : base(MessageTypeSmdp.WorkflowSetting)
        {
        }

        [ProtoMember(1)]
        public Guid RouteInstanceID { get; set; }

        [ProtoMember(2)]
        public Guid WorkflowID { get; set; }

        [ProtoMember(3)]
        public Guid WorkflowDefinitionID { get; set; }

        [ProtoMember(4)]
        public bool RequestWorkflowDefinition { get; set; }

        [ProtoMember(5)]
        public EventStatus EventStatus { get; set; }

        [ProtoMember(6)]
        public DateTime? WorkflowUpdatedDateTime { get; set; }
    }

    [ProtoContract]
    public class WorkflowSettingResponseSmdp : ResponseSmdp
    {
        [ProtoMember(1)]
        public Guid RouteInstanceID { get; set; }

        [ProtoMember(2)]
        public bool UpdateWorkflowDefinition { get; set; }

        [ProtoMember(3)]
        public Workflow Workflow { get; set; }
    }

    [ProtoContract]
    public class Workflow
    {
        [ProtoMember(1)]
        public Guid WorkflowID { get; set; }

        [ProtoMember(2)]
        public Guid WorkflowDefinitionID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<RouteAttribute> RouteAttributes { get; set; }

        [ProtoMember(5)]
        public List<StopAttribute> StopAttributes { get; set; }

        [ProtoMember(6)]
        public List<TaskAttribute> TaskAttributes { get; set; }

        [ProtoMember(7)]
        public List<WorkflowTask> WorkflowTasks { get; set; }

        [ProtoMember(8)]
        public List<Trigger> Triggers { get; set; }

        [ProtoMember(9)]
        public bool MustSetAllTasks { get; set; }

        [ProtoMember(10)]
        public DateTime UpdatedDateTime { get; set; }
    }

    /// <summary>
    /// All three attribute kinds share these members and differ only in their runtime type, which
    /// protobuf-net records through tags 100 to 102, so each list element comes back as the same
    /// subtype.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(100, typeof(RouteAttribute))]
    [ProtoInclude(101, typeof(StopAttribute))]
    [ProtoInclude(102, typeof(TaskAttribute))]
    public abstract class BaseAttribute
    {
        [ProtoMember(1)]
        public Guid AttributeID { get; set; }

        [ProtoMember(2)]
        public string InternalName { get; set; }

        [ProtoMember(3)]
        public string ExternalName { get; set; }

        [ProtoMember(4)]
        public AttributeDataType AttributeDataTypeId { get; set; }

        [ProtoMember(5)]
        public string Format { get; set; }

        [ProtoMember(6)]
        public AttributeUnitType AttributeUnitTypeID { get; set; }

        [ProtoMember(7)]
        public AttributeUnit AttributeUnitID { get; set; }
    }

    [ProtoContract]
    public class RouteAttribute : BaseAttribute
    {
    }

    [ProtoContract]
    public class StopAttribute : BaseAttribute
    {
    }

    [ProtoContract]
    public class TaskAttribute : BaseAttribute
    {
    }

    [ProtoContract]
    public class Trigger
    {
        [ProtoMember(1)]
        public Guid TriggerID { get; set; }

        [ProtoMember(2)]
        public Guid TaskID { get; set; }

        [ProtoMember(3)]
        public List<TriggerCriteria> TriggerCriterias { get; set; }
    }

    [ProtoContract]
    public class TriggerCriteria
    {
        [ProtoMember(1)]
        public Guid? AttributeID { get; set; }

        [ProtoMember(2)]
        public WorkflowObjectType AttributeObjectType { get; set; }

        [ProtoMember(3)]
        public EventStatus EventStatus { get; set; }

        [ProtoMember(4)]
        public Guid? AttributePredefinedValueID { get; set; }

        [ProtoMember(5)]
        public TriggerCriteriaOperator TriggerCriteriaOperator { get; set; }

        [ProtoMember(6)]
        public float? NumericValue { get; set; }

        [ProtoMember(7)]
        public string StringValue { get; set; }

        [ProtoMember(8)]
        public DateTime? DateTimeValue { get; set; }
    }

    [ProtoContract]
    public class WorkflowTask
    {
        [ProtoMember(1)]
        public Guid TaskID { get; set; }

        [ProtoMember(2)]
        public string TaskName { get; set; }

        [ProtoMember(3)]
        public TaskType TaskType { get; set; }

        [ProtoMember(4)]
        public Boolean IsSystem { get; set; }

        [ProtoMember(5)]
        public WorkflowObjectType ObjectType { get; set; }

        [ProtoMember(6)]
        public EventStatus EventStatus { get; set; }

        [ProtoMember(7)]
        public List<WorkflowAction> WorkflowActions { get; set; }

        [ProtoMember(8)]
        public bool IsLockable { get; set; }
    }

    [ProtoContract]
    public class WorkflowAction
    {
        [ProtoMember(1)]
        public Guid ActionID { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; }

        [ProtoMember(3)]
        public List<ActionField> ActionFields { get; set; }
    }

    /// <summary>
    /// Registered as tag 100 of BaseActionField, so its own members 1 to 3 travel in a nested
    /// message while the inherited validation and value handling apply unchanged.
    /// </summary>
    [ProtoContract]
    public class ActionField : BaseActionField
    {
        [ProtoMember(1)]
        public Guid ActionFieldID { get; set; }

        [ProtoMember(2)]
        public ActionFieldDisplayPosition ActionFieldDisplayPosition { get; set; }

        [ProtoMember(3)]
        public BaseExtendedProperties ExtendedProperties { get; set; }
    }
    
    /// <summary>
    /// SetActionFieldValue fills only StringValue or NumericValue, which leaves Sequence at 0 and
    /// IsDefault false.
    /// </summary>
    [ProtoContract]
    public class ActionFieldValue
    {
        [ProtoMember(1)]
        public Guid ActionFieldValueID { get; set; }

        [ProtoMember(2)]
        public Int16 Sequence { get; set; }

        [ProtoMember(3)]
        public AttributeDataType ActionFieldValueDataType { get; set; }

        [ProtoMember(4)]
        public double? NumericValue { get; set; }

        [ProtoMember(5)]
        public string StringValue { get; set; }

        [ProtoMember(6)]
        public DateTime? DateTimeValue { get; set; }

        [ProtoMember(7)]
        public bool IsDefault { get; set; }
    }

    /// <summary>
    /// Fields typed as this class hold one of its two subtypes, and on read the subtype is chosen
    /// by tag 100 or 101.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(100, typeof(SignatureExtendedProperties))]
    [ProtoInclude(101, typeof(IsLockableExtendedProperties))]
    public abstract class BaseExtendedProperties
    {
        [ProtoMember(1)]
        public ExtendedPropertyType ExtendedPropertyType { get; set; }
    }

    [ProtoContract]
    public class SignatureExtendedProperties : BaseExtendedProperties
    {
        /// <summary>
        /// Because it is typed as the base field, it can carry either a BaseActionField or an
        /// ActionField.
        /// </summary>
        [ProtoMember(1)]
        public BaseActionField SignatureTime { get; set; }
    }

    /// <summary>
    /// Carries the definition of one input field, the driver's values for it and the outcome of the
    /// last check. The check flags and ErrorMsg have no ProtoMember, so they are not serialized.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(100, typeof(ActionField))]
    public class BaseActionField
    {
        [ProtoMember(1)]
        public ActionFieldType ActionFieldType { get; set; }

        [ProtoMember(2)]
        public AttributeDataType ActionFieldDataType { get; set; }

        [ProtoMember(3)]
        public string Format { get; set; }

        [ProtoMember(4)]
        public Int16 Sequence { get; set; }

        [ProtoMember(5)]
        public string Label { get; set; }

        [ProtoMember(6)]
        public EventStatus EventStatus { get; set; }

        [ProtoMember(7)]
        public bool IsRequired { get; set; }

        [ProtoMember(8)]
        public bool IsDriverInput { get; set; }

        [ProtoMember(9)]
        public bool IsVisible { get; set; }

        [ProtoMember(10)]
        public Guid? AttributeID { get; set; }

        [ProtoMember(11)]
        public WorkflowObjectType AttributeObjectType { get; set; }

        [ProtoMember(12)]
        public Guid? NextActionID { get; set; }

        [ProtoMember(13)]
        public Guid? PreviousActionID { get; set; }

        [ProtoMember(14)]
        public List<ActionFieldValue> ActionFieldValues { get; set; }

        [ProtoMember(15)]
        public bool IsLockable { get; set; }

        /// <summary>
        /// Selects the validation rules: its runtime subtype decides which checks IsValid runs.
        /// </summary>
        [ProtoMember(16)]
        public BaseProperties Properties { get; set; }

        /// <summary>
        /// A field with no Properties counts as valid without any check. Otherwise the Properties
        /// object may set ErrorMsg as a side effect, but it writes neither IsInvalid nor IsMissing.
        /// </summary>
        public bool IsValid { get { return this.Properties == null || this.Properties.IsValid(this); } }

        public bool IsInvalid { get; set; } //invalid values. eg, values too long, text chosen when only numbers can be used, etc
        public bool IsMissing { get; set; } // missing required fields
        /// <summary>
        /// True when either flag is set, regardless of what IsValid returns.
        /// </summary>
        public bool IsIncorrect { get { return IsInvalid || IsMissing; } }
        public string ErrorMsg { get; set; }  // message to display to driver if values are invalid

        /// <summary>
        /// Clears both flags and the message, so IsIncorrect reads false afterwards.
        /// </summary>
        public void ResetTest()
        {
            IsInvalid = false;
            IsMissing = false;
            ErrorMsg = null;
        }

        /// <summary>
        /// For the data types handled here, the whole value list is replaced by a single new value
        /// built from the text. For any other data type the existing values are kept.
        /// </summary>
        public void SetActionFieldValue(string editText)
        {
            switch (ActionFieldDataType)
            {
                case AttributeDataType.None:
                case AttributeDataType.Alphanumeric:
                case AttributeDataType.Geolocation:
                case AttributeDataType.Address:
                case AttributeDataType.Guid:
                case AttributeDataType.Email:
                    {
                        // Text types store the raw string unchanged, including null or empty text.
                        var afvStringList = new List<ActionFieldValue> { new ActionFieldValue { StringValue = editText } };
                        ActionFieldValues = afvStringList;
                        break;
                    }
                case AttributeDataType.Numeric:
                    {
                        // Text that does not parse becomes null, so NumericDataType shows its
                        // "not a number" message for it.
                        var parsed = NumericHelper.ToDouble(editText, double.NaN);
                        // NaN serves only to mark a failed parse here; it never reaches
                        // NumericValue.
                        var afvNumericList = new List<ActionFieldValue> { new ActionFieldValue { NumericValue = double.IsNaN(parsed) ? (double?)null : parsed } };
                        ActionFieldValues = afvNumericList;
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Subtypes are chosen by tags 100 to 103. ActionFieldDataType keeps member 1 in the base
    /// message, while each subtype's members sit in its own nested message.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(100, typeof(AlphaNumericDataType))]
    [ProtoInclude(101, typeof(NumericDataType))]
    [ProtoInclude(102, typeof(DateTimeDataType))]
    [ProtoInclude(103, typeof(BooleanDataType))]
    public abstract class BaseProperties
    {
        /// <summary>
        /// Values echoed in error messages are cut to this many characters plus "..."; for example,
        /// a 25-character text shows its first 20 characters and then "...".
        /// </summary>
        protected const int TrimLen = 20;

        [ProtoMember(1)]
        public AttributeDataType ActionFieldDataType { get; set; }

        public virtual bool IsValid(BaseActionField baseActionField)
        {
            // Each override runs this check first, which is what lets them read
            // ActionFieldValues[0] without a bounds check.
            if (baseActionField == null || baseActionField.ActionFieldValues == null || baseActionField.ActionFieldValues.Count == 0)
            {
                // A null field has nowhere to hold a message, so the method just returns false.
                if (baseActionField != null)
                    baseActionField.ErrorMsg = GetText("wf_vld_cts_gen");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fetches the language storage from the service container on each call and returns its
        /// text for the key.
        /// </summary>
        protected string GetText(string key)
        {
            return ServiceContainer.GetService<Language.ILangStorage>().GetText(key);
        }
    }

    [ProtoContract]
    public class IsLockableExtendedProperties : BaseExtendedProperties
    {
        [ProtoMember(1)]
        public DialogProperties ConfirmationDialog { get; set; }

        [ProtoMember(2)]
        public bool IsConfirmationDialogVisible { get; set; }
    }

    [ProtoContract]
    public class DialogProperties
    {
        [ProtoMember(1)]
        public string Title { get; set; }

        [ProtoMember(2)]
        public string Message { get; set; }
    }

    [ProtoContract]
    public class AlphaNumericDataType : BaseProperties
    {
        [ProtoMember(1)]
        public int MinCharacterLength { get; set; }

        [ProtoMember(2)]
        public int MaxCharacterLength { get; set; }

        /// <summary>
        /// Only the first value is checked. Null text fails before the length rules are applied.
        /// The length bounds are inclusive, so a text of exactly MinCharacterLength or
        /// MaxCharacterLength characters passes, and a MaxCharacterLength of 0 fails any non-empty
        /// text.
        /// </summary>
        public override bool IsValid(BaseActionField baseActionField)
        {
            if (!base.IsValid(baseActionField))
                return false;

            var val = baseActionField.ActionFieldValues[0].StringValue;

            if (val == null)
            {
                baseActionField.ErrorMsg = GetText("wf_vld_cts_txt");
                return false;
            }

            if (MinCharacterLength > val.Length)
            {
                // Example: with MinCharacterLength 30, a 25-character text fails, and the message
                // shows its first 20 characters plus "..." next to 30.
                string str = val.Length > TrimLen ? string.Format("{0}...", val.Substring(0, TrimLen)) : val;
                baseActionField.ErrorMsg = string.Format(GetText("wf_vld_txt_grtr_than"), str, MinCharacterLength);
                return false;
            }
            if (MaxCharacterLength < val.Length)
            {
                string str = val.Length > TrimLen ? string.Format("{0}...", val.Substring(0, TrimLen)) : val;
                baseActionField.ErrorMsg = string.Format(GetText("wf_vld_txt_less_than"), str, MaxCharacterLength);
                return false;
            }

            return true;
        }
    }

    [ProtoContract]
    public class NumericDataType : BaseProperties
    {
        [ProtoMember(1)]
        public float? MinValue { get; set; }

        [ProtoMember(2)]
        public float? MaxValue { get; set; }

        [ProtoMember(3)]
        public int MaxCharacterLength { get; set; }

        [ProtoMember(4)]
        public int MaxDecimalLength { get; set; }

        /// <summary>
        /// Checks presence, then range, then digit counts, and returns on the first failure, so
        /// ErrorMsg holds a single message.
        /// </summary>
        public override bool IsValid(BaseActionField baseActionField)
        {
            if (!base.IsValid(baseActionField))
                return false;

            if (!baseActionField.ActionFieldValues[0].NumericValue.HasValue)
            {
                baseActionField.ErrorMsg = GetText("wf_vld_cts_num");
                return false;
            }

            var val = baseActionField.ActionFieldValues[0].NumericValue.Value;

            // The default format shows up to six decimals, so 3.14159265 displays as 3.141593.
            // This string is used only in messages.
            var format = baseActionField.Format == null ? "0.######" : baseActionField.Format;

            var str = val.ToString(format);

            str = str.Length > TrimLen ? string.Format("{0}...", str.Substring(0, TrimLen)) : str;


            if (MinValue.HasValue)
            {
                // The double is narrowed to float to match the bounds, so the comparison works at
                // float precision; a value equal to a bound passes.
                if (MinValue.Value > (float)val)
                {
                    baseActionField.ErrorMsg = string.Format(GetText("wf_vld_num_grtr_than"), str, MinValue.Value.ToString(baseActionField.Format));
                    return false;
                }
            }
            if (MaxValue.HasValue)
            {
                if (MaxValue.Value < (float)val)
                {
                    baseActionField.ErrorMsg = string.Format(GetText("wf_vld_num_less_than"), str, MaxValue.Value.ToString(baseActionField.Format));
                    return false;
                }
            }

            // Digit counting uses the default double text in the current culture, not the display
            // format, so a minus sign or exponent text also counts toward the lengths.
            var nStr = val.ToString();

            // Both '.' and ',' are tried as decimal separators. The first one found decides the
            // result, and the total-length check below is then skipped.
            foreach (var del in new[] { ".", "," })
            {
                if (nStr.Contains(del))
                {
                    var spt = nStr.Split(del[0]);

                    // Example: 12345.6 with MaxDecimalLength 2 and MaxCharacterLength 5 gives 5
                    // whole digits and 1 decimal digit. The decimals pass, but 6 digits exceed 5,
                    // so the message shows ### before the separator and ## after it.
                    var wholeNumberLength = spt[0].Length;
                    var decimalLength = spt[1].Length;

                    if (decimalLength > MaxDecimalLength)
                    {
                        baseActionField.ErrorMsg = string.Format(GetText("wf_vld_num_dec_places"), str, MaxDecimalLength, del, new string('#', MaxDecimalLength));
                        return false;
                    }

                    if (wholeNumberLength + decimalLength > MaxCharacterLength)
                    {
                        baseActionField.ErrorMsg = string.Format(GetText("wf_vld_num_less_nums"), str, new string('#', MaxCharacterLength - MaxDecimalLength), del,
                            new string('#', MaxDecimalLength));
                        return false;
                    }
                    return true;
                }
            }

            // Without a separator the whole text is counted; for example, 123456 with
            // MaxCharacterLength 5 fails.
            if (nStr.Length > MaxCharacterLength)
            {
                baseActionField.ErrorMsg = string.Format(GetText("wf_vld_num_less_nums_total"), str, MaxCharacterLength, new string('#', MaxCharacterLength));
                return false;
            }

            return true;
        }
    }

    [ProtoContract]
    public class DateTimeDataType : BaseProperties
    {
        [ProtoMember(1)]
        public DateTime? MinValue { get; set; }

        [ProtoMember(2)]
        public DateTime? MaxValue { get; set; }

        [ProtoMember(3)]
        public string DefaultValue { get; set; }

        [ProtoMember(4)]
        public WorkflowDefaultStateOccurrence DefaultOccurrence { get; set; }

        /// <summary>
        /// A missing date fails first. MinValue and MaxValue then bound the date inclusively, and
        /// the message formats both sides with the field's Format.
        /// </summary>
        public override bool IsValid(BaseActionField baseActionField)
        {
            if (!base.IsValid(baseActionField))
                return false;

            if (!baseActionField.ActionFieldValues[0].DateTimeValue.HasValue)
            {
                baseActionField.ErrorMsg = GetText("wf_vld_cts_date");
                return false;
            }

            var val = baseActionField.ActionFieldValues[0].DateTimeValue.Value;

            if (MinValue.HasValue)
            {
                if (MinValue.Value > val)
                {
                    baseActionField.ErrorMsg = string.Format(GetText("wf_vld_date_grtr_than"), val.ToString(baseActionField.Format), MinValue.Value.ToString(baseActionField.Format));
                    return false;
                }
            }
            if (MaxValue.HasValue)
            {
                if (MaxValue.Value < val)
                {
                    baseActionField.ErrorMsg = string.Format(GetText("wf_vld_date_less_than"), val.ToString(baseActionField.Format), MaxValue.Value.ToString(baseActionField.Format));
                    return false;
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Overrides nothing, so a boolean field passes as long as it has at least one value.
    /// </summary>
    [ProtoContract]
    public class BooleanDataType : BaseProperties
    {
        [ProtoMember(1)]
        public bool DefaultValue { get; set; }
    }
}
