/*
 * Holds start and end row and column bounds of a frozen region.
 */
#nullable enable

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
