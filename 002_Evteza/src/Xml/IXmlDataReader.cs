/*
 * Reads an object's data from XML through the supplied XmlParser.
 */
namespace Evteza.Xml {

	public interface IXmlDataReader {

		void ReadXml (XmlParser loader);

	}
}
