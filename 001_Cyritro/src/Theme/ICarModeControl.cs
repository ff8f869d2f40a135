/*
 * Declares a single call that turns a display on or off by flag.
 */
namespace Cyritro.Theme
{
    public interface ICarModeControl
    {
        void TurnOnDisplay(bool on);
    }
}
