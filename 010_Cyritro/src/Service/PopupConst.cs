/*
 * Popup identifier strings: OTAP completion, OTAP error, and a general error.
 */
using System;
using Evteza;

namespace Cyritro.Service
{
	public static class PopupConst
	{
		public const String OTAP_COMPLETE="otap.complete";
		public const String OTAP_ERROR="otap.error";

		public const String ERROR="ERROR";

	}
}
