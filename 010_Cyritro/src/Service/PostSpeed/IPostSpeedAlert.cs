/*
 * Exposes a read-only enabled flag and a settable visibility flag for an alert.
 */
namespace Cyritro.Service.PostSpeed
{
    public interface IPostSpeedAlert
    {
        bool Enabled { get; }
        bool Visible { get; set; }
    }
}
