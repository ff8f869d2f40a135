/*
 * Bit flags for choosing log output: severities use 1 to 32, NamedLog 64, and Log01 to Log24
 * continue from 256 upward, leaving 128 unused, so values combine with bitwise OR. Log25 is 0 and
 * sets no bit; both defaults share one value.
 */
namespace Evteza.Diagnostics {
	public enum LogMask : long {
        Debug			=        1,
        Trace			=        2,
        Info			=        4,
        Warning			=        8,
        Error			=        16,
        Fatal			=        32,

        NamedLog =          64,

        Log01			=       256,
		Log02           =       512,
        Log03			=      1024,
        Log04			=      2048,
        Log05			=      4096,
        Log06			=      8192,
        Log07			=     16384,
        Log08			=     32768,
        Log09			=     65536,
        Log10			=    131072,
        Log11			=    262144,
        Log12			=    524288,
        Log13			=   1048576,
        Log14			=   2097152,
        Log15			=   4194304,
        Log16			=   8388608,
        Log17			=  16777216,
        Log18			=  33554432,
        Log19			=  67108864,
        Log20			= 134217728,
        Log21			= 268435456,
        Log22			= 536870912,
        Log23			=1073741824,
        Log24			=-2147483648,
        Log25			=        0,

		DefaultRelease = 268431615,

        DefaultDebug = 268431615
    }
}
