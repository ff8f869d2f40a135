using System;

namespace Cyritro.Service.Messaging.Form
{
    /// <summary>
    /// A stored form definition. ToString gives its key, "formId-defId", which is also the name
    /// of its layout file without ".xml".
    /// </summary>
    public class FormBase : IFormKey
    {
        public String Name { get; private set; }
        public int FormId { get; private set; }
        public int DefId { get; private set; }

        public FormBase(String name, int formId, int defId)
        {
            Name = name;
            FormId = formId;
            DefId = defId;
        }

        public override String ToString()
        {
            return String.Format("{0}-{1}", FormId, DefId);
        }
    }
}
