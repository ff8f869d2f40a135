/*
 * Two-value direction for XML data: In or Out.
 */
namespace Evteza.Xml {
	public enum XmlDataDirect {
		In,
		Out
	}
}
