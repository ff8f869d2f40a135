namespace Cyritro.RunTime
{
    /// <summary>
    /// Used to describe the kind of channel that is being used for communication with a Cyritro or Beltetro device.
    /// Used to determine the kind of header (or lack thereof) that is expected by a device.
    /// 'Qube' is for communicaton with the Beltetro Queue Server.
    /// </summary>
    public enum DevChannelKind
    {
        /// <summary>
        /// None means no channel is chosen; the other members pick which header a device expects.
        /// </summary>
        None,
        Beltetro3Udp,
        Beltetro3Http,
        CyritroUdp,
        CyritroHttp,
        /// <summary>
        /// Qube is kept apart from the device channels because it talks to the queue server.
        /// </summary>
        Qube
    }
}
