using System;

namespace Cyritro.Service.Messaging.Form
{
    /// <summary>
    /// Date and time field; its content is the date, a space, then the time.
    /// </summary>
    public class DateTimeField : DateField
    {
        public DateTimeField()
        {
            Kind = FieldKind.DateTime;
        }

        private DateTimeField(DateTimeField field)
            : base(field)
        {
        }

        public override String Content
        {
            get
            {
                if (Text.Length == 0) return "";
                return Text + " " + TimeText;
            }
        }

        public override BaseField Clone()
        {
            return new DateTimeField(this);
        }
    }
}
