/*
 * Persistent store for queued out-messages; TransmitQueue deletes entries by MsgId when dequeuing.
 */
# region

using Evteza.Text.Smdp;

# endregion

namespace Evteza.Client.Hub
{
    public interface IQueueStorage
    {
        int Load(ITransmitManager mgr);

        void RemoveAll();

        void Remove(long id);

        SmdpOutMessage Add(SmdpOutMessage item);
    }
}
