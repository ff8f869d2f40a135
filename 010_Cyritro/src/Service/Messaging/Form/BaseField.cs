using System;
using Evteza.Xml;

namespace Cyritro.Service.Messaging.Form
{
    /// <summary>
    /// One field of a form layout, read from its XML element: name, label, required and header
    /// flags. Index is its position in the form, which is also its attribute index in a form
    /// message.
    /// </summary>
    public abstract class BaseField
    {
        public FieldKind Kind { get; set; }
        public String Name { get; set; }
        public String Label { get; set; }
        public int Index { get; set; }
        public bool IsRequired { get; set; }
        public bool IsHeader { get; set; }
        public bool Enabled { get; set; }
        public object Tag { get; set; }

        protected BaseField()
        {
            Name = "";
            Label = "";
            Enabled = true;
        }

        protected BaseField(BaseField field)
        {
            Kind = field.Kind;
            Name = field.Name;
            Label = field.Label;
            Index = field.Index;
            IsRequired = field.IsRequired;
            IsHeader = field.IsHeader;
            Enabled = field.Enabled;
        }

        public virtual void Parse(XmlParser xml)
        {
            Name = xml.GetString("name", "");
            Label = xml.GetString("label", Name);
            IsRequired = xml.GetBoolean("required", false);
            IsHeader = xml.GetBoolean("header", false);
        }

        public abstract String Content { get; }

        public virtual String DisplayableText { get { return Content; } }

        public abstract void Reset();

        public abstract BaseField Clone();

        public abstract void Bind(string content);
    }
}
