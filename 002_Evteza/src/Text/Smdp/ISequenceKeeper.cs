/*
 * Per-key short sequence numbers: read the first, store an update.
 */
namespace Evteza.Text.Smdp {
	public interface ISequenceKeeper {

		short GetFirstSequence (string key);

		void UpdateSequence (string key, short seq);
	}

}
