/*
 * Signature form field: Content writes the strokes in Signature as text and Bind rebuilds them
 * from that text. Width and Height come from the XML element, with 300 by 120 as the fallback.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Evteza.Xml;

namespace Cyritro.Service.Messaging.Form
{
    /// <summary>
    /// Signature pad field. The content is the strokes joined by '|', each stroke its dots as
    /// "x:y" joined by ';'.
    /// </summary>
    public class SignatureField : BaseField
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public List<PolyLine> Signature { get; set; }

        public SignatureField()
        {
            Kind = FieldKind.Signature;
            Width = 300;
            Height = 120;
            Signature = new List<PolyLine>();
        }

        private SignatureField(SignatureField field)
            : base(field)
        {
            Width = field.Width;
            Height = field.Height;
            // Each stroke is copied into a new PolyLine, so changing the stroke lists of a clone
            // leaves the original's lists alone.
            Signature = field.Signature.Select(p =>
            {
                var line = new PolyLine();
                line.AddRange(p);
                return line;
            }).ToList();
        }

        public override void Parse(XmlParser xml)
        {
            base.Parse(xml);
            Width = xml.GetInt("width", 300);
            Height = xml.GetInt("height", 120);
        }

        public override String Content
        {
            get
            {
                // Invariant culture keeps '.' as the decimal point. Strokes [(1,2),(3.5,4)] and
                // [(5,6)] give "1:2;3.5:4|5:6", and no strokes give an empty string.
                return String.Join("|", Signature.Select(p => String.Join(";",
                    p.Select(d => String.Format(CultureInfo.InvariantCulture, "{0}:{1}", d.X, d.Y)).ToArray())).ToArray());
            }
        }

        public override void Reset()
        {
            Signature = new List<PolyLine>();
        }

        public override BaseField Clone()
        {
            return new SignatureField(this);
        }

        public override void Bind(string content)
        {
            var lines = new List<PolyLine>();
            if (!String.IsNullOrEmpty(content))
            {
                foreach (var stroke in content.Split('|'))
                {
                    var line = new PolyLine();
                    // Empty dot entries are skipped, but an empty stroke between two '|' still
                    // becomes an empty PolyLine. A dot without ':' or with a bad number throws.
                    foreach (var dot in stroke.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        var xy = dot.Split(':');
                        line.Add(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
                    }
                    lines.Add(line);
                }
            }
            // Signature is replaced only after all strokes parse, so a throwing parse leaves the
            // previous strokes in place.
            Signature = lines;
        }
    }
}
