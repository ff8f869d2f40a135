/*
 * Writes an object's data out through the supplied XmlParser.
 */
# region

using System.Xml;

# endregion

namespace Evteza.Xml {
	public interface IXmlDataWriter {
		void WriteXml (XmlParser loader);
	}
}
