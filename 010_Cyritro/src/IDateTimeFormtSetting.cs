using System;
using Cyritro.Service;
using Evteza;
using Evteza.Observer;
using Evteza.State.Actions;

namespace Cyritro
{
	/// <summary>
	/// Format strings for showing dates and times.
	/// </summary>
	public interface  IDateTimeFormtSetting
	{
		
		String DateFormat { get; }

		String TimeFormat { get; }
	}
}
