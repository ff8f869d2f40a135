using System;
using Evteza.Xml;

namespace Cyritro.Service.Messaging.Form
{
    /// <summary>
    /// Reads the form element of a layout file into a FormBase; null when the file has none.
    /// </summary>
    public class FormBaseParser
    {
        public FormBase Parse(String xmlFile)
        {
            XmlParser xml = new XmlParser(xmlFile);
            if (!xml.Begin())
                return null;
            try
            {
                while (xml.NextElement())
                {
                    if (xml.Name == "form")
                        return new FormBase(xml.GetString("name", "FORM"), xml.GetInt("form", -1), xml.GetInt("def", -1));
                }
            }
            finally
            {
                xml.End();
            }
            return null;
        }
    }
}
