using System.Linq;
using Evteza;

namespace Cyritro.Qube
{
	/// <summary>
	/// Level read against Scale gives the charge fraction, for example Level 50 with Scale 100 is
	/// 50 percent.
	/// </summary>
	public interface  IBatteryState
	{
		int Voltage { get; set; }

		int Scale { get; set; }

		int Level { get; set; }

		BatteryKind Status { get; set; }
	}

	/// <summary>
	/// Order matters: the integer values 0 to 5 line up with native battery status codes.
	/// </summary>
	public enum BatteryKind
	{
		//use underlying integer from native iOS deviceBatteryState 1:charging 2:Full ; Android 0:Unknown 1:Charging 2:Discarding 3:NotCharging 4:Full 5:Low Others:Unknown
		Unknown,

		Charging,

		Discharging,

		NotCharging,

		Full,

		Low
	}
}
