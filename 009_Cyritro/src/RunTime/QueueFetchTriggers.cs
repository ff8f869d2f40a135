/*
 * Names the events that can start a fetch from the queue.
 */
namespace Cyritro.RunTime
{
    public enum QueueFetchTriggers
    {
        AckedInboundMessage,
        ViewChanged,
        Login,
        FormReuest,
        NetworkConnected,
        Push,
        Normal
    }
}
