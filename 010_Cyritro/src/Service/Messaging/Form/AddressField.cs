/*
 * Address form field that, besides the text handled by TextField, reads coordinates from its XML
 * element. Valid tells whether both coordinates were present, and Clone copies the text, validity
 * and coordinates together.
 */
using System;
using Evteza.Misc;
using Evteza.Xml;

namespace Cyritro.Service.Messaging.Form
{
    /// <summary>
    /// Address field. It is a valid route target when its element gives both "lat" and "lon".
    /// </summary>
    public class AddressField : TextField
    {
        public bool Valid { get; private set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public AddressField()
        {
            Kind = FieldKind.Address;
        }

        private AddressField(AddressField field)
            : base(field)
        {
            Valid = field.Valid;
            Latitude = field.Latitude;
            Longitude = field.Longitude;
        }

        public override void Parse(XmlParser xml)
        {
            base.Parse(xml);
            // Both attributes must be present; when either is missing, Latitude and Longitude are
            // not touched and keep their earlier values.
            Valid = xml.Contains("lat") && xml.Contains("lon");
            if (Valid)
            {
                Latitude = NumericHelper.ToDouble(xml["lat"]);
                Longitude = NumericHelper.ToDouble(xml["lon"]);
            }
        }

        public override BaseField Clone()
        {
            return new AddressField(this);
        }
    }
}
