/*
 * Vehicle data reader: motion and engine state, odometer in kilometres, peak and current speed,
 * engine hours, VIN, data timestamp, and a power diagnostic check.
 */
using System;

namespace Cyritro.Service.HoS
{
	public interface IHosEmsTranlatorService
	{
		bool IsMoving { get; }

		bool IsEngineOn { get; }

		float OdometerInKilometer { get; }

		int PeakSpeed { get; }

		int CurrentSpeed { get; }

		float EngineHours { get; }

		String VIN { get; }

		DateTime DataTimestamp { get; }

		void CheckPowerDiagnostic ();
	}
}
