/*
 * Defines the common fields of a diagnostic event and a base class that computes each field when
 * it is read. The fields are the current UTC time, the device's AVL ID state, and the GPS latitude
 * and longitude formatted with five decimals.
 */
using System;
using Evteza;
using Evteza.IO;

namespace Cyritro.Service.Diagnostic.Listeners
{
	public interface IDiagnosticInfoObject
	{
		DateTime EventUTC { get; }

		String AVLID{ get; }

		String Latitude{ get; }

		String  Longitude{ get; }
	}

	public class DiagnosticInfoObject: IDiagnosticInfoObject
	{
		public DiagnosticInfoObject ()
		{
			// DeviceInfo is resolved once here, but AVLID reads its state again on every access.
			devInfo = ServiceContainer.GetService<DeviceInfo> ();
		}
		DeviceInfo devInfo;

		#region IDiagnosticInfoObject implementation

		/// <summary>
		/// Nothing is stored: each read returns the time of that read, so two reads of the same
		/// object can differ.
		/// </summary>
		public DateTime EventUTC { get { return DateTime.UtcNow; } }

		public String AVLID { get { return devInfo.AvlIdState.Value; } }

		public String Latitude { get { return  LangCode.Format ("{0:F5}", DiagnosticService.GpsProvider.Latitude); } }

		public String  Longitude { get { return LangCode.Format ("{0:F5}", DiagnosticService.GpsProvider.Longitude); } }

		#endregion
	}



}
