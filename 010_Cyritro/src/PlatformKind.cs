/*
 * Platform codes where DorlerenAndroid reuses Dorleren's value 2, and the later members count up
 * from 0x1000.
 */
namespace Cyritro
{
	public enum PlatformKind
	{
		Apple, Mobile = 1, Dorleren, Emulator, Windows, Nexus7, AndroidTab = 0x1000, Lenovo = 0x1001,
		DorlerenAndroid = Dorleren, Byod = 0x1003, Eld, UnknownAndroid, Linux, DotWatchPro, AMT2000
	}
}
