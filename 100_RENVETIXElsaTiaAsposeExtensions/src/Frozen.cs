/*
 * Holds a row range and a column range, each as a start and end index.
 */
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
