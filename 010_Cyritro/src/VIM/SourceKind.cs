/*
 * Names four data sources, Gps, Dcu, Environ and Nav, numbered 0 to 3.
 */
using Cyritro.VIM;

namespace Cyritro.VIM
{
    public enum SourceKind
    {
        Gps = 0,
        Dcu = 1,
        Environ = 2,
        Nav = 3
    }
}
