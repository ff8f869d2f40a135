/*
 * Named device kinds, ending with a catch-all Other member.
 */
namespace Evteza.Text.Smdp {
	public enum DeviceKey {
		Server,
		Mnav,
		Conex,
		Qube,
		Dcu,
		Other
	}

}
