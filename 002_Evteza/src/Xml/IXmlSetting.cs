/*
 * Setting loaded and saved through XmlParser, with a separate LoadCompletion call.
 */
namespace Evteza.Xml {
	public interface IXmlSetting {
		void Load (XmlParser xml);
		void Save (XmlParser xml);
		void LoadCompletion ();
	}
}
