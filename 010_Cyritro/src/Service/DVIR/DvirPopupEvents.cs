/*
 * Holds the shared key string "DVIR.Enabled" for DVIR popup events.
 */
using System;

namespace Cyritro.Service.DVIR
{
	public class DvirPopupEvents
	{
		public DvirPopupEvents()
		{
		}
		public static String DvirEnabled = "DVIR.Enabled";
	}
}
