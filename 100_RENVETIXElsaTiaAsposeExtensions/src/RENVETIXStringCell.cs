/*
 * Wraps a single string as a cell's text content.
 */
namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public struct RENVETIXStringCell
    {
        public string content;
    }
}
