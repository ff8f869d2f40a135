/*
 * Screen activity for a classic form, exposing the inbox and outbox INI file names, the form name
 * and the default name.
 */
using System;
using Cyritro.Service.Messaging.Form;
using Evteza;
using Evteza.IO;

namespace Cyritro.Service.Messaging.Form
{
	/// <summary>
	/// Classic Form Message
	/// </summary>
	public interface IFormEditor : IScreenActivity
	{
		String InboxIniFile { get; }

		String OutboxIniFile { get; }

		String FormName { get; }

		String DefaultName { get; }
	}

}
