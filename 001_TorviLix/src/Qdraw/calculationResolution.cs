/*
 * Calculation resolution levels, where a larger value means a higher resolution.
 */
using System.Runtime.CompilerServices;
namespace Qdraw
{
    public enum calculationResolution : int
    {
        crHi = 2,
        crMedium = 1,
        crLow = 0
    }
}
