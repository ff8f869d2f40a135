/*
 * Defines three form field types on the shared field base. The selection field's content is the
 * label of its selected option. The text field takes its size and numeric flag from its XML
 * element. The time field shows time text and ignores assigned text. Bind fills a field from a
 * stored content string, Reset clears it for reuse, and Clone builds a copy through the copy
 * constructors.
 */
using System;
using Evteza.Xml;
using Evteza.Diagnostics;
using Cyritro.Misc;

namespace Cyritro.Service.Messaging.Form
{
    public class SelectionField : SelectableField
    {
        /// <summary>
        /// Static, so the setting is shared by every selection field; it starts true.
        /// </summary>
        public static bool DropDownEnabled { get { return dropDownEnabled; } set { dropDownEnabled = value; } }
        private static bool dropDownEnabled = true;			
            
        public SelectionField()
        {
            Kind = FieldKind.RadioBox;
        }

        public SelectionField(SelectionField selectionField)
            : base(selectionField)
        {
            Kind = FieldKind.RadioBox;
        }

        public override void Parse(XmlParser xml)
        {
            base.Parse(xml);
        }

        /// <summary>
        /// Returns the first option marked selected, in list order, or null when none is.
        /// </summary>
        private OptionField SelectedItem
        {
            get
            {
                foreach (var item in items)
                {
                    if (item.IsSelected)
                    {
                        return item;
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// With options "Yes" and "No" and only "No" selected, Content is "No"; with nothing
        /// selected it is "".
        /// </summary>
        public override String Content {
            get 
            { 
                var item = SelectedItem;
                if (item != null) return item.Label;
                return "";	
            }
        }

        /// <summary>
        /// Only the first selected option is cleared; any other option marked selected stays so.
        /// </summary>
        public override void Reset()
        {
            var item = SelectedItem;
            if(item != null )item.IsSelected = false;

        }

        public override BaseField Clone()
        {
            return new SelectionField(this);
        }

        /// <summary>
        /// Matches content against labels exactly and case-sensitively. The first match is selected
        /// and handed to OptionalAction, no match changes nothing, and earlier selections are not
        /// cleared. Content must not be null.
        /// </summary>
        public override void Bind(string content)
        {
            foreach (var item in items)
            {
                if (content.Equals(item.Label))
                {
                    item.IsSelected = true;

                    if (OptionalAction != null) OptionalAction(item);
                    return;
                }
            }
        }
    }

    public class TextField : BaseField
    {
        public TextField()
        {
            Kind = FieldKind.Text;
        }
        /// <summary>
        /// The copy takes Size and the numeric flag but not the text, so a clone starts empty.
        /// </summary>
        protected TextField(TextField textField)
            : base(textField)
        {
            Size = textField.Size;
            isNumeric = textField.isNumeric;
        }
        protected  int size = 32;
        public virtual int Size { get { return this.size; } set { size = value; } }
        
        private String text="";
        public virtual String Text { get { return text; } set { if (text != null && text.Equals(value)) return; text = value; } }

        private bool isNumeric;

        public override void Parse(XmlParser xml)
        {
            base.Parse(xml);
            // A missing size attribute gives 32, the same as the field's initial size.
            Size = xml.GetInt("size", 32);
            isNumeric = xml.GetBool("numeric", false);
        }

        public override String Content
        {
            get { return text; }
        }

        public override void Reset()
        {
            text = "";
        }

        public override BaseField Clone()
        {
            return new TextField(this);
        }

        public override void Bind(string content)
        {
            Text = content;
        }
    }

    public class TimeField : DateField
    {
        public TimeField() 
        {
            Kind = FieldKind.Time;
        }

        private TimeField(TimeField df)
            : base(df)
        {
        }

        /// <summary>
        /// Reading gives TimeText from the date base; the setter discards any value.
        /// </summary>
        public override string Text
        {
            get
            {
                return TimeText;
            }
            set
            {
            }
        }

        public override BaseField Clone()
        {
            return new TimeField(this);
        }

    }
}
