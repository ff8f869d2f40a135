namespace Evteza.Client.Hub
{
    /// <summary>
    /// One stored outgoing packet: its row id, destination device type and bytes. DoDelete marks
    /// a row that could not be read.
    /// </summary>
    public class OutQueueAdo
    {
        public long Id { get; set; }

        public string DevType { get; set; }

        public byte[] Packet { get; set; }

        public bool DoDelete { get; set; }
    }
}
