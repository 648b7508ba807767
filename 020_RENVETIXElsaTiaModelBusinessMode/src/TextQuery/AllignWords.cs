/*
 * Tells which end words are aligned to: Start, the zero default, or End.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.TextQuery
{
    public enum AllignWords
    {
        Start,
        End,
    }
}
