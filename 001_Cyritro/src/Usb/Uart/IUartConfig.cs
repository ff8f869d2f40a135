/*
 * Declares a single parameterless call that applies a configuration.
 */
namespace Cyritro.Usb.Uart
{
    public interface IUartConfig
    {
        void SetConfig();
    }
}
