/*
 * Message filter choices, numbered one to four in sequence rather than as combinable bit flags.
 */
namespace Cyritro.Presentation.Messaging
{
    public enum MessageFilterOption
    {
        Form = 0x01,
        Priority = 0x02,
        Unread = 0x03,
        All = 0x04
    }
}
