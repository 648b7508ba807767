/*
 * Chooses what extraction yields; Elements, being zero, is the default value.
 */
namespace RENVETIX.ElsaTia.Legacy
{
    public enum ExtractionPolicy
    {
        Elements = 0,
        Quotations = 1
    }
}
