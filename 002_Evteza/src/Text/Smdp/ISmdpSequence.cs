/*
 * Returns the SmdpSequence associated with a given avlId string.
 */
namespace Evteza.Text.Smdp {
	public interface ISmdpSequence {
		SmdpSequence GetSmdpSequence (string avlId);
	}
}
