/*
 * Extends a GPS position contract with a settable GPS time string.
 */
namespace Cyritro.Service.NavAPI
{
	public interface IGpsPositionWithTime
        :IGpsPosition
    {
        #region Properties

        string GpsTime{ get; set; }

        #endregion
    }
}
