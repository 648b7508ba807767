/*
 * Holds the first and last frozen rows and columns as four integers.
 */
using RENVETIX.ElsaTia.AsposeExtensions;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public struct Frozen
    {
        public int frozenRowStart;
        public int frozenRowEnd;
        public int frozenColStart;
        public int frozenColEnd;
    }
}
