/*
 * Retry policy with interval 10 at every level, using its fixed setting instead of the config.
 */
using Evteza;
using Evteza.IO;

namespace Cyritro.Service.Retry
{
	public class RetryQube : RetryBase
	{
		private const string QubeRetrySettings = "10,4,10,4,10,4,10";

		public RetryQube() : base(QubeRetrySettings)
		{

		}

	}
}
