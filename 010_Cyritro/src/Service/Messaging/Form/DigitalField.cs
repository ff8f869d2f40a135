/*
 * Numeric text field whose XML element can give precision and scale; Clone carries both along with
 * the text.
 */
using System;
using Evteza.Xml;

namespace Cyritro.Service.Messaging.Form
{
    /// <summary>
    /// Decimal field: Precision digits in all, Scale of them after the point.
    /// </summary>
    public class DigitalField : TextField
    {
        public int Precision { get; set; }
        public int Scale { get; set; }

        public DigitalField()
        {
            Kind = FieldKind.Digital;
        }

        private DigitalField(DigitalField field)
            : base(field)
        {
            Precision = field.Precision;
            Scale = field.Scale;
        }

        public override void Parse(XmlParser xml)
        {
            base.Parse(xml);
            // Missing attributes give precision 10 and scale 0, that is up to ten digits with none
            // after the point.
            Precision = xml.GetInt("precision", 10);
            Scale = xml.GetInt("scale", 0);
        }

        public override BaseField Clone()
        {
            return new DigitalField(this);
        }
    }
}
