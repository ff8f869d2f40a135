/*
 * Form field holding an optional date and time: the Text setter parses in the current culture,
 * Content and Bind pass through Text, and Reset clears the value.
 */
using System;
using System.Globalization;

namespace Cyritro.Service.Messaging.Form
{
    /// <summary>
    /// Date field; Text is the date and TimeText the time of the same value, both empty until a
    /// value is set.
    /// </summary>
    public class DateField : TextField
    {
        private DateTime? dateTime;

        public DateField()
        {
            Kind = FieldKind.Date;
        }

        protected DateField(DateField field)
            : base(field)
        {
            dateTime = field.dateTime;
        }

        public DateTime DateTime
        {
            // An unset field reports the current time here while Text stays empty, so only Text or
            // Content shows whether a value exists.
            get { return dateTime ?? DateTime.Now; }
            set { dateTime = value; }
        }

        public override string Text
        {
            get { return dateTime.HasValue ? dateTime.Value.ToString("d", CultureInfo.CurrentCulture) : ""; }
            set
            {
                DateTime d;
                // Input that fails to parse, including an empty string, clears the value, so
                // Bind("") leaves the field empty just as Reset does.
                if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                    dateTime = d;
                else
                    dateTime = null;
            }
        }

        public string TimeText
        {
            get { return dateTime.HasValue ? dateTime.Value.ToString("t", CultureInfo.CurrentCulture) : ""; }
        }

        public override String Content
        {
            get { return Text; }
        }

        public override void Reset()
        {
            dateTime = null;
        }

        public override BaseField Clone()
        {
            return new DateField(this);
        }

        public override void Bind(string content)
        {
            Text = content;
        }
    }
}
