/*
 * Names the two ends of a line: start and end.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.RelationTypes
{
    public enum LineEnd
    {
        Start,
        End
    }
}
