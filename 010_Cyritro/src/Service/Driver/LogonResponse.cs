/*
 * Holds the result of a logon attempt. It has no behavior of its own; it only carries values set
 * by its users.
 */
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Driver
{
	public class LogonResponse
	{
		public LoginResponseCode Response { get; set; }
		public string Pin { get; set; }
		public string Description { get; set; }
		public string AuthenticationDescription { get; set; }
		public string SourceDevice { get; set; }
		public object Tag { get; set; }

		public LogonResponse()
		{
		}
	}
}
