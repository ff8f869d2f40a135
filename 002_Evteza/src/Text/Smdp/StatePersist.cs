/*
 * Base for objects whose state is written as SMDP "SM" messages. Save formats this object's
 * ToString into such a message and appends the message body text to the builder. Modified reads
 * and writes through Storage when one is attached, and uses a local flag otherwise.
 */
using System;

namespace Evteza.Text.Smdp
{
    public abstract class StatePersist
    {
        public Action<SmdpMessage> Query;
        bool modified = false;

        public abstract void ParseMessage(string msgType, SmdpMessage smdp);

        public void Save(System.Text.StringBuilder b)
        {
            var qb = SmdpBroker.ToQube("SM");
            var sm = SmdpExtension.Format(qb, this.ToString());
            var str = sm.ToString(sm.MessageBody);
            b.Append(str);
        }

        public IModificable Storage { get; set; }
        public virtual bool Modified
        {
            get
            {
                if (Storage != null) return Storage.Modified;
                return modified;
            }
            set
            {
                if (Storage != null)
                    Storage.Modified = value;
                else
                    modified = value;
            }
        }
    }
}
