/*
 * Something that reports whether it is available and can be run.
 */
using Evteza;


namespace Cyritro.Qube
{
	public interface AvailableRunner
	{
		bool Available{ get; }
			
		void Run ();
	}

}
