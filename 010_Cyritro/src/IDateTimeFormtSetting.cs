/*
 * Exposes a date format string and a time format string, both read-only.
 */
using System;
using Cyritro.Service;
using Evteza;

namespace Cyritro
{
	public interface  IDateTimeFormtSetting
	{
		
		String DateFormat { get; }

		String TimeFormat { get; }
	}
}
