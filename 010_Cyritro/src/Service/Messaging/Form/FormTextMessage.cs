/*
 * Holds the message types behind filled-in forms. FormTextMessage reads an "FI" SMDP message of
 * fourteen fixed fields, then a count of attribute values and those values, and writes the same
 * layout back from the time field onward. LinkFormAction is a form's link to another form
 * definition, read from a linkForm element. OptionField is one choice of a selection or check box
 * field.
 */
using System;
using Evteza.Diagnostics;
using Evteza.Xml;
using Evteza.Text;
using Evteza.Text.Smdp;
using Cyritro.Language;

namespace Cyritro.Service.Messaging.Form
{
    public class FormTextMessage : TextMessage
    {
        private const int NumOfFields = 14;

        private int formDefId;
        private int attrCount;

        public string[] Attributes { get; set; }
        public bool WaitForDefinition { get; set; }

        /// <summary>
        /// attributes must not be null, since its length sets the attribute count.
        /// </summary>
        public FormTextMessage(int formDefId, String[] attributes)
        {
            this.formDefId = formDefId;
            this.Attributes = attributes;
            attrCount = Attributes.Length;
        }
        public FormTextMessage(bool fromSqlite = false)
        {
        }

        #region handlers
        public override void ParseMessage(String msgType, SmdpMessage smdp)
        {
            // Fewer than fourteen fields is a parse error; fields 0 to 3 are not read here.
            if (smdp.Count < NumOfFields)
            {
                smdp.Reason = SmdpMessage.AckReason.ParseError;
                return;
            }
            try
            {
                Utc = smdp[4];
                this.formDefId = smdp.GetInt(5);
                // Empty reference and menu fields leave the earlier values in place.
                if(smdp[6].Length>0)refNumber = smdp.GetInt(6);
                if(smdp[7].Length>0)menuNumber = smdp.GetInt(7);
                priorityRead = smdp.GetInt(8);
                readReceipt = smdp.GetInt(9);

                this.Valid = smdp.GetBool(10);
                // Latitude and longitude are read only when the valid flag is set, and always with
                // invariant culture.
                if (this.Valid)
                {
                    Latitude = Double.Parse(smdp[11], System.Globalization.CultureInfo.InvariantCulture);
                    Longitude = Double.Parse(smdp[12], System.Globalization.CultureInfo.InvariantCulture);
                }
                int count = smdp.GetInt(13);
                // The count must fit the fields after the fixed fourteen: with 17 fields it may be
                // 0 to 3, and the values start at index 14.
                if (count < 0 || count > smdp.Count - NumOfFields)
                {
                    smdp.Reason = SmdpMessage.AckReason.ParseError;
                    return;
                }
                this.attrCount = count;
                Attributes = new string[attrCount];
                for (int i = 0; i < attrCount; i++)
                {
                    Attributes[i] = smdp[NumOfFields + i];
                }

            }
            catch (Exception)
            {
                // Any conversion failure becomes a parse error.
                smdp.Reason = SmdpMessage.AckReason.ParseError;
            }
        }

        public override String ToString()
        {
            var msg = new System.Text.StringBuilder();
            // Output begins at the time field, for example
            // "utc,7,0,0,1,1,1,47.12345,-122.54321,2,a,b" for a valid message with two attributes.
            // Coordinates use five decimals and each attribute is escaped.
            msg.Append(string.Format("{0},{1},{2},{3},{4},{5},{6}",
                utc, formDefId, refNumber, menuNumber, priorityRead, readReceipt,
                Valid ? 1 : 0));
            
            msg.Append(LangCode.Format(",{0:F5},{1:F5},", Latitude, Longitude));
            msg.Append(attrCount);
            for (int i = 0; i < attrCount; i++)
            {
                msg.Append(',').Append(MessageHelper.Escape(Attributes[i]));
            }
            return msg.ToString();
        }
        #endregion

        public int FormDefId { get { return this.formDefId; } }
        public int AttrCount { get { return this.attrCount; } }
        public String GetAttribute(int idx, bool isSignature)
        {
            // An index outside the attributes gives "", so a missing header value shows as empty.
            if (idx >= attrCount || idx < 0) return "";
            if (isSignature) return Attributes[idx];
            // Signature values are returned as received. Other values are turned into bytes
            // through Encode88591, and those bytes are decoded as UTF-8.
            return System.Text.Encoding.UTF8.GetString(MessageHelper.Encode88591.GetBytes(Attributes[idx]));
        }
        public override String MsgType { get { return "FI"; } }
    }

    public class LinkFormAction : IFormKey
    {
        public int FormId { get; set; }
        public int DefId { get; set; }

        private bool autoDelete;
        public bool AutoDelete { get { return autoDelete; } set { autoDelete = value; } }

        public String Text { get; set; }
        /// <summary>
        /// Stays -1 until a param element sets it.
        /// </summary>
        public int ParamIndex { get; set; }

        public LinkFormAction(FormHolder formHolder = null)
        {
            ParamIndex = -1;
        }

        public void Parse(XmlParser xml)
        {
            // Missing formRef or defRef gives -1, and FormStorage.QueryForm treats a FormId of -1
            // as a request by DefId.
            FormId = xml.GetInt("formRef", -1);
            DefId = xml.GetInt("defRef", -1);
            autoDelete = xml.GetBoolean("autoDelete", false);
        }

        /// <summary>
        /// Same "formId-defId" shape as a form definition's key.
        /// </summary>
        public override String ToString()
        {
            return String.Format("{0}-{1}", FormId, DefId);
        }

        public LinkFormAction Clone()
        {
            // Text is not copied, so a clone has no text.
            return new LinkFormAction()
            {
                FormId = this.FormId,
                DefId = this.DefId,
                AutoDelete = this.AutoDelete,
                ParamIndex = this.ParamIndex
            };
        }
    }

    public class OptionField
    {
        public int Id { get; set; }
        
        String label = "";
        public String Label { get { return label; } set { label = value; } }

        bool isSelectAll;
        public virtual bool IsSelectAll { get { return isSelectAll; } internal set { isSelectAll = value; } }

        bool isSelected;
        public bool IsSelected { get { return isSelected; } set { isSelected = value; } }

        public object Tag { get; set; }

        public SelectableField Owner { get; set; }

        public OptionField() { }
        /// <summary>
        /// Copies the flags and label only; Id, Tag and Owner start unset.
        /// </summary>
        public OptionField(OptionField item) 
        {
            this.isSelectAll = item.isSelectAll;
            this.isSelected = item.isSelected;
            this.label = item.label;
        }

        public bool Parse(XmlParser xml)
        {
            String selected = xml.GetString("selected", "");
            // Only the exact value "selected" marks the option as selected. Returns whether it is
            // a select-all option.
            this.isSelected = selected.Equals("selected");
            this.isSelectAll = xml.GetBoolean("selectAll", false);
            return isSelectAll;
        }

        public override string ToString()
        {
            if (!String.IsNullOrEmpty(label)) return label;
            return "OptionField";
        }
    }
}
