/*
 * Multi-choice form field: Parse adds the selectAll flag, Content writes the checked option
 * labels, and Bind reads that same text back into the options' selection.
 */
using System;
using System.Linq;
using Evteza.Xml;

namespace Cyritro.Service.Messaging.Form
{
    /// <summary>
    /// Several options can be checked; the content is the checked labels joined by '|'.
    /// </summary>
    public class CheckboxField : SelectableField
    {
        public bool IsSelectAll { get; set; }

        public CheckboxField()
        {
            Kind = FieldKind.CheckBox;
        }

        private CheckboxField(CheckboxField field)
            : base(field)
        {
            IsSelectAll = field.IsSelectAll;
        }

        public override void Parse(XmlParser xml)
        {
            base.Parse(xml);
            IsSelectAll = xml.GetBoolean("selectAll", false);
        }

        public override String Content
        {
            // Options flagged IsSelectAll never enter the content. With options A and B checked
            // plus a checked select-all option the result is "A|B"; with none checked it is empty.
            get { return String.Join("|", items.Where(i => i.IsSelected && !i.IsSelectAll).Select(i => i.Label).ToArray()); }
        }

        public override void Reset()
        {
            items.ForEach(i => i.IsSelected = false);
        }

        public override BaseField Clone()
        {
            return new CheckboxField(this);
        }

        public override void Bind(string content)
        {
            // Null content counts as empty. Each option is selected exactly when its label is one
            // of the parts, and OptionalAction, when set, runs for every option after its state is
            // set.
            var labels = (content ?? "").Split('|');
            foreach (var item in items)
            {
                item.IsSelected = labels.Contains(item.Label);
                if (OptionalAction != null) OptionalAction(item);
            }
        }
    }
}
