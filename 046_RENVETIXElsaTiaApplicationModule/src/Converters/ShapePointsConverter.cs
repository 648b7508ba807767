/*
 * Declares an empty internal class with no members or behavior.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Converters
{
    internal class ShapePointsConverter
    {
    }
}
