/*
 * Assembly-internal contract for an object exposing a single parameterless Run.
 */
namespace Evteza {

	internal interface IRunnable {
		void Run ();
	}
}
