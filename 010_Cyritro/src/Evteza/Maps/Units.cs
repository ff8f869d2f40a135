/*
 * Lists three units, Kilometers, Miles and Knots, fixed at 0, 1 and 2.
 */
using System.Diagnostics.CodeAnalysis;

namespace Evteza.Maps
{
    public enum Units
    {
        Kilometers = 0,
        Miles = 1,
        Knots = 2
    }
}
