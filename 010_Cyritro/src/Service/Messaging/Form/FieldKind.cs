/*
 * Form field kinds, with None first, then Text through Signature.
 */
using System;

namespace Cyritro.Service.Messaging.Form
{
	public enum FieldKind
	{
		None, Text, Digital, Address, Time, Date, DateTime, RadioBox, CheckBox, Signature
	}
}
