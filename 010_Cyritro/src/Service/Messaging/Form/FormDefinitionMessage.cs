using System;
using System.IO;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Messaging.Form
{
    /// <summary>
    /// Form definition "FD": form id, definition id, then the layout XML.
    /// </summary>
    public class FormDefinitionMessage : IFormKey
    {
        const int NumOfFields = 7;

        public int FormId { get; private set; }
        public int DefId { get; private set; }
        public String Xml { get; private set; }

        public void ParseMessage(SmdpMessage smdp)
        {
            if (smdp.Count < NumOfFields)
            {
                smdp.Reason = SmdpMessage.AckReason.InvalidContext;
                return;
            }
            try
            {
                FormId = smdp.GetInt(4);
                DefId = smdp.GetInt(5);
                Xml = smdp[6];
            }
            catch (Exception)
            {
                smdp.Reason = SmdpMessage.AckReason.InvalidParameter;
            }
        }

        /// <summary>
        /// Writes the layout to path; false when it cannot be written.
        /// </summary>
        public bool Save(String path)
        {
            try
            {
                File.WriteAllText(path, Xml);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The layout file name, the same key FormBase gives plus ".xml".
        /// </summary>
        public override String ToString()
        {
            return String.Format("{0}-{1}.xml", FormId, DefId);
        }
    }
}
