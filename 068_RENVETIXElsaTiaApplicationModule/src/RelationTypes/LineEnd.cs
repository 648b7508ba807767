/*
 * Marks either end of a line.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes;

public enum LineEnd
{
    Start,
    End
}
