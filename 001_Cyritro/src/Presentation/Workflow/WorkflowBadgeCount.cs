/*
 * Holds several workflow UI helpers. A badge provider reports the visual route count on the RPM
 * menu button. Date/time views render a nullable DateTime with a format string into one or two
 * edit fields. A signature dialog fills date and time fields from the moment a signature was
 * captured. A signature view ties a SignatureField to extended signature properties. The dialog
 * finds the view through the field's Tag, which the view sets to itself.
 */
using System;
using Cyritro.Views;
using Cyritro.Presentation.Messaging;
using Cyritro.Presentation.Messaging.Form;
using Cyritro.Service.Messaging.Form;
using Cyritro.Service.Workflow.Data;
using Cyritro.Workflow;
using Evteza;

namespace Cyritro.Presentation.Workflow
{
    public class WorkflowBadgeCount : IBadgesCount
    {
        /// <summary>
        /// Resolved lazily from ServiceContainer on the first RightBadgeCount read and reused
        /// afterwards.
        /// </summary>
        WorkflowService wfService;
        public WorkflowBadgeCount ()
        {
        }

        /// <summary>
        /// No badge is shown on the left side.
        /// </summary>
        public BadgeCount LeftBadgeCount
        {
            get { return null; }
        }
        /// <summary>
        /// A new BadgeCount is built on every read. Its NewCount always reflects the current
        /// VisualRouteCount.
        /// </summary>
        public BadgeCount RightBadgeCount
        {
            get
            {
                if (wfService == null) wfService = ServiceContainer.GetService<WorkflowService>();

                BadgeCount RightBadgeCount = new BadgeCount()
                {
                    NewCount = wfService.VisualRouteCount,
                    TextResId = Resource.Id.route,
                };
                return RightBadgeCount;
            }
        }
        public int ButtonKey
        {
            get { return MenuKey.RPM; }
        }
    }


    /// <summary>
    /// Base for date/time input rows. Assigning DateTime stores the value and immediately redraws
    /// through UpdateDateAndTimeViews.
    /// </summary>
    abstract class DateTimeView : Android.Widget.LinearLayout
    {
        public Android.Widget.TextView Label { get; set; }
        public string Format { get; private set; }
        /// <summary>
        /// Passed to BaseTaskView.SetTextColor when the fields are redrawn.
        /// </summary>
        public bool IsAutomaticDefault { get; set; }

        DateTime? dateTime;
        /// <summary>
        /// Setting null stores it, but the subclasses return early on null, so the fields keep
        /// their previous text.
        /// </summary>
        public DateTime? DateTime
        {
            get { return dateTime; }
            set
            {
                dateTime = value;
                UpdateDateAndTimeViews();
            }
        }

        public DateTimeView(Android.Content.Context context, string format) : base(context)
        {
            Format = format;
        }

        public abstract void SetReadOnly();
        public abstract void UpdateDateAndTimeViews();
    }

    /// <summary>
    /// Single edit field showing the whole value formatted with Format.
    /// </summary>
    class DateOrTimeView : DateTimeView
    {
        public Android.Widget.EditText EditText { get; set; }

        public DateOrTimeView(Android.Content.Context context, Android.Views.LayoutInflater inflater, string format)
            : base(context, format)
        {
            // Inflated without a parent and then added as this layout's only child. EditText and
            // Label point into that child.
            var personalRow = (Android.Widget.LinearLayout)inflater.Inflate(Resource.Layout.DateOrTime, null);

            EditText = personalRow.FindViewById<Android.Widget.EditText>(Resource.Id.dateOrTime);
            Label = personalRow.FindViewById<Android.Widget.TextView>(Resource.Id.groupHeading);

            AddView(personalRow);
        }

        /// <summary>
        /// Removing the key listener stops typing, and clearing focusability stops the field from
        /// taking focus.
        /// </summary>
        public override void SetReadOnly()
        {
            EditText.KeyListener = null;
            EditText.Focusable = false;
        }

        public override void UpdateDateAndTimeViews()
        {
            if (!DateTime.HasValue) return;

            EditText.Text = DateTime.Value.ToString(Format);
            BaseTaskView.SetTextColor(EditText, IsAutomaticDefault);
        }
    }

    /// <summary>
    /// Shows the date and time parts in two separate edit fields.
    /// </summary>
    class DateAndTimeView : DateTimeView
    {
        public Android.Widget.EditText EtDate { get; set; }
        public Android.Widget.EditText EtTime { get; set; }
        public Android.Widget.LinearLayout DateAndTimeBorder { get; set; }


        public DateAndTimeView(Android.Content.Context context, Android.Views.LayoutInflater inflater, string format)
            : base(context, format)
        {
            var personalRow = (Android.Widget.LinearLayout)inflater.Inflate(Resource.Layout.DateAndTimeTask, null);

            EtDate = personalRow.FindViewById<Android.Widget.EditText>(Resource.Id.dpDate);
            EtTime = personalRow.FindViewById<Android.Widget.EditText>(Resource.Id.tpTime);
            DateAndTimeBorder = personalRow.FindViewById<Android.Widget.LinearLayout>(Resource.Id.dateAndTimeBorder);
            Label = personalRow.FindViewById<Android.Widget.TextView>(Resource.Id.groupHeading);

            AddView(personalRow);
        }
        public override void SetReadOnly()
        {
            EtDate.KeyListener = null;
            EtTime.KeyListener = null;
            EtDate.Focusable = false;
            EtTime.Focusable = false;
        }

        /// <summary>
        /// The combined Format is split by BaseTaskView.SplitDateTimeFormat. Element 0 formats the
        /// date field and element 1 formats the time field.
        /// </summary>
        public override void UpdateDateAndTimeViews()
        {
            if (!DateTime.HasValue) return;
            var formats = BaseTaskView.SplitDateTimeFormat(Format);

            EtDate.Text = DateTime.Value.ToString(formats[0]);
            EtTime.Text = DateTime.Value.ToString(formats[1]);

            BaseTaskView.SetTextColor(EtDate, IsAutomaticDefault);
            BaseTaskView.SetTextColor(EtTime, IsAutomaticDefault);
        }
    }

    /// <summary>
    /// Signature capture dialog. On accept, it writes the signature's recorded date and time into
    /// the two edit fields it was given.
    /// </summary>
    public class WorkflowSignatureDialog : SignatureDialog
    {
        /// <summary>
        /// Static, so a handler registered here hears accepts from every instance.
        /// </summary>
        public static event EventHandler AcceptButtonPressed;

        readonly string titleText;
        readonly string dateFormat;
        readonly string timeFormat;
        Android.Widget.EditText dateSigned;
        Android.Widget.EditText timeSigned;

        public WorkflowSignatureDialog(SignatureField signatureField,
                                       string titleText,
                                       Android.Widget.EditText etDate,
                                       Android.Widget.EditText etTime,
                                       string dateTimeFormat)
            : base(signatureField, Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.MatchParent)
        {
            this.titleText = titleText;
            this.dateSigned = etDate;
            this.timeSigned = etTime;

            var formats = BaseTaskView.SplitDateTimeFormat(dateTimeFormat);
            this.dateFormat = formats[0];
            this.timeFormat = formats[1];
        }

        /// <summary>
        /// Both fields are cleared first, so an accept without strokes leaves them empty. With
        /// strokes, the time comes from SigProps.ActualSignatureDateTime of the view linked through
        /// signatureField.Tag. If the configured format throws, the short date and time strings are
        /// used instead. The event is raised only when strokes exist, and its sender is the stroke
        /// count rather than the dialog.
        /// </summary>
        protected override void OnAcceptClick(object sender, EventArgs e)
        {
            base.OnAcceptClick(sender, e);

            // Erase previous results
            timeSigned.Text = string.Empty;
            dateSigned.Text = string.Empty; 

            var dirty = signatureView.Signature.Count;
            if (dirty > 0)
            {
                var view = signatureField.Tag as WorkflowSignatureView;
                var dateTime = view.SigProps.ActualSignatureDateTime;
                try
                {
                    dateSigned.Text = dateTime.ToString(dateFormat);
                    timeSigned.Text = dateTime.ToString(timeFormat);
                }
                catch (Exception)
                {
                    dateSigned.Text = dateTime.ToShortDateString();
                    timeSigned.Text = dateTime.ToShortTimeString();
                }
                BaseTaskView.SetTextColor(dateSigned, true);
                BaseTaskView.SetTextColor(timeSigned, true);

                if (AcceptButtonPressed != null)
                    AcceptButtonPressed.Invoke(dirty, EventArgs.Empty);
            }
        }

        protected override string TitleText
        {
            get { return titleText; }
        }
    }

    /// <summary>
    /// Signature pad with a white background and 158 by 36 default dimensions passed to the base
    /// view. Each path update copies the field content into SigProps. Assigning SigProps rebuilds
    /// the field from the stored data and replaces the drawn Signature.
    /// </summary>
    public class WorkflowSignatureView : SignatureView
    {
        const int DefaultDpiWidth = 158;
        const int DefaultDpiHeight = 36;

        private SignatureExtendedPropertyValue sigProps;

        public WorkflowSignatureView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, DefaultDpiWidth, DefaultDpiHeight, true, attrs)
        {
            SetSignatureField();
            sigProps = new SignatureExtendedPropertyValue();
        }

        protected override void UpdatePath()
        {
            base.UpdatePath();
            // Keeps SigProps in step with every stroke by snapshotting the field content after the
            // base path update.
            SigProps.SnapSigDataBytes(SignatureField.Content);
        }

        /// <summary>
        /// Always creates a new field tagged with this view. With null data it stays empty;
        /// otherwise the data is bound into it.
        /// </summary>
        void SetSignatureField(string dataBytes = null)
        {
            SignatureField = new SignatureField();
            SignatureField.Tag = this;

            if (null == dataBytes)
                return;
            SignatureField.Bind(dataBytes);
        }

        void SetSignature(string dataBytes)
        {
            SetSignatureField(dataBytes);
            Signature = SignatureField.Signature;
        }

        public SignatureField SignatureField { get; private set; }

        protected override Android.Graphics.Color GetBackgroundColor()
        {
            return Android.Graphics.Color.White;
        }

        /// <summary>
        /// The setter requires a non-null value, since it reads SignatureDataBytes from it to
        /// rebind the field.
        /// </summary>
        public SignatureExtendedPropertyValue SigProps
        {
            get { return sigProps; }
            set 
            {
                sigProps = value;
                SetSignature(sigProps.SignatureDataBytes);
            }
        }
    }
}
