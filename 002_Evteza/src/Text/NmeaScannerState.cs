/*
 * States of an NMEA scanner: body, two checksum characters, two escape steps.
 */
# region


# endregion

namespace Evteza.Text {
	enum NmeaScannerState {
		None,
		Body,
		CheckSumHigh,
		CheckSumLow,
		EscapeFirst,
		EscapeSecond
	}
}
