/*
 * Turns a form layout XML file into a FormHolder by mapping each element name to a handler and
 * feeding every element to it in document order. The handlers share state in fields: the form
 * built by the form element and the select, check box, option or link element currently open. A
 * form element therefore has to come before any field. Option elements go to the open select, or
 * failing that to the open check box, and param elements go to the open link. Because this state
 * lives on the instance, one loader parses one file at a time.
 */
using System;
using Evteza.Diagnostics;
using Evteza.Text.Smdp;
using Evteza.Xml;

namespace Cyritro.Service.Messaging.Form
{
    /**
     * Purpose: 
     * load form per xml and converts digestible info for form field
     */
    public class FormLoader
    {
        private const String TAG = "FormLoader";
        private const bool D = false;
        public XmlHandlerSet ParserHandler { get; private set; }

        private LinkFormAction linkFormAction;
        private SelectionField spinnerField;
        private CheckboxField checkboxField;
        private OptionField optionField;

        public FormLoader()
        {
            ParserHandler = new XmlHandlerSet();
            Build();
        }

        private void Build()
        {
            ParserHandler.Add("form", FormHandler);
            ParserHandler.Add("decimal", DecimalFieldHandler);
            ParserHandler.Add("string", StringFieldHandler);
            ParserHandler.Add("address", AddressFieldHandler);
            ParserHandler.Add("date", DateFieldHandler);
            ParserHandler.Add("time", TimeFieldHandler);
            ParserHandler.Add("dateTime", DateTimeFieldHandler);

            // These handlers read doEnd to tell an element's start from its end, and at the end
            // they can use the element text.
            ParserHandler.Add("select", SelectFieldHandler, true);
            ParserHandler.Add("checkBox", CheckBoxFieldHandler, true);
            ParserHandler.Add("option", OptionFieldHandler, true);
            ParserHandler.Add("linkForm", LinkFormFieldHandler, true);
            ParserHandler.Add("signature", SignatureFieldHandler);
            ParserHandler.Add("param", ParamFieldHandler);
            ParserHandler.Add("routeTo", RouteToFieldHandler);
        }

        public FormHolder Load(String formFile, bool isFullPath = false)
        {
            // Cleared first, so a file that fails to open or parse returns null rather than the
            // previous form.
            this.FormHolder = null;
            string path;
            if (isFullPath)
            {
                path = formFile;
            }
            else
            {
                // A relative name is resolved inside the forms storage folder.
                path = FormStorage.This.GetFormPath(formFile);
            }
            XmlParser xml = new XmlParser(path, ParserHandler);
            if (xml.Begin())
            {
                // Any handler exception discards the whole form, and End runs whether or not
                // parsing succeeded.
                try
                {
                    while (xml.NextElement())
                    {
                        ParserHandler.Action(xml.Name, xml);
                    }
                }
                catch (Exception)
                {
                    FormHolder = null;
                }
                finally 
                {
                    xml.End();
                }
            }
            return FormHolder;
        }

        public FormHolder FormHolder { get; set; }

        void AddField(BaseField field)
        {
        	// Fields met while no valid form exists are dropped.
        	if (this.FormHolder != null)
        	    this.FormHolder.AddField(field);
        }

        void ParseField(XmlParser xml, BaseField field)
        {
            field.Parse(xml);
            AddField(field);
        }

        #region handlers

        public void FormHandler(bool doEnd, XmlParser xml)
        {
            try
            {
                // Missing attributes give the name "FORM" and ids of -1. If Validate throws, the
                // form becomes null and later fields are skipped.
                FormHolder = new FormHolder(xml.GetString("name", "FORM"),
                    xml.GetInt("form", -1),
                    xml.GetInt("def", -1)
                );
                FormHolder.Validate();
            }
            catch (Exception)
            {
                FormHolder = null;
            }
        }

        public void DecimalFieldHandler(bool doEnd, XmlParser xml)
        {
            ParseField(xml, new DigitalField());
        }

        public void StringFieldHandler(bool doEnd, XmlParser xml)
        {
            ParseField(xml, new TextField());
        }

        public void AddressFieldHandler(bool doEnd, XmlParser xml)
        {
            AddressField addressField = new AddressField();
            ParseField(xml, addressField);
            // Only a valid address becomes the form's routing address, and setting it needs the
            // form element to have been parsed.
            if (addressField.Valid)
            {
                FormHolder.RouteAddress = addressField;
            }
        }

        public void DateFieldHandler(bool doEnd, XmlParser xml)
        {
            ParseField(xml, new DateField());
        }

        public void TimeFieldHandler(bool doEnd, XmlParser xml)
        {
            ParseField(xml, new TimeField());
        }

        public void DateTimeFieldHandler(bool doEnd, XmlParser xml)
        {
            ParseField(xml, new DateTimeField());
        }

        public void SelectFieldHandler(bool doEnd, XmlParser xml)
        {
            // A new selection is built at the element start, or at its end if no start was seen.
            // At the end it is added to the form and cleared, so the next option cannot reach it.
            if ((doEnd && spinnerField == null) || !doEnd)
            {
                spinnerField = new SelectionField();
                spinnerField.Parse(xml);
            }

            if (doEnd)
            {
                AddField(spinnerField);
                spinnerField = null;
            }
        }

        public void CheckBoxFieldHandler(bool doEnd, XmlParser xml)
        {
            if ((doEnd && checkboxField == null) || !doEnd)
            {
                checkboxField = new CheckboxField();
                checkboxField.Parse(xml);
            }

            if (doEnd)
            {
                AddField(checkboxField);
                checkboxField = null;
            }
        }

        /// <summary>
        /// Hands the current option to the open select, or to the open check box when no select is
        /// open; with neither open, the option is dropped.
        /// </summary>
        private void Add2()
        {
            if (spinnerField != null)
            {
                spinnerField.Add(optionField);
            }
            else if(checkboxField != null)
            {
                checkboxField.Add(optionField);
            }
        }

        public void OptionFieldHandler(bool doEnd, XmlParser xml)
        {
            if (doEnd)
            {
                // The option's label is the element's text, which is only available at the end
                // call.
                optionField.Label = xml.Text;
                
                Add2();
            }
            else
            {
                optionField = new OptionField();
                optionField.Parse(xml);
            }
            
        }

        public void LinkFormFieldHandler(bool doEnd, XmlParser xml)
        {
            if (doEnd)
            {
                // Surrounding spaces and line breaks are trimmed from the link text.
                linkFormAction.Text = xml.Text.Trim(' ', '\r', '\n');
                FormHolder.AddAction(linkFormAction);

                //In case target formBase is not in the form storage, 
                //query it here.
                if (!FormStorage.This.FormBases.ContainsKey(linkFormAction.DefId))
                {
                    // The request runs on a background task after a 1000 ms wait.
                    FormStorage.This.QueryForm(linkFormAction, 1000);
                }
            }
            else
            {
                linkFormAction = new LinkFormAction();
                linkFormAction.Parse(xml);
            }
        }

        public void ParamFieldHandler(bool doEnd, XmlParser xml)
        {
            // Sets the parameter index on the link currently open; a missing index attribute gives
            // -1.
            linkFormAction.ParamIndex = xml.GetInt("index", -1);
        }

        public void SignatureFieldHandler(bool doEnd, XmlParser xml)
        {
            ParseField(xml, new SignatureField());
        }

        public void RouteToFieldHandler(bool doEnd, XmlParser xml)
        {
            // A routeTo element without an index is ignored.
            int idx = xml.GetInt("index", -1);
            if (idx == -1) return;

            FormHolder.SetRouteIndex(idx);
        }

        #endregion
    }
}
