/*
 * Single-method sink; TransmitQueue implements it and forwards messages through another one.
 */
# region


# endregion

namespace Evteza.Text
{
    public interface IMessageChannel<T>
    {
        bool Send(T message);
    }
}
