/*
 * Exposes a settable Name and a read-only ConformingName for naming actions.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel
{
    public interface INamingAction
    {
        string Name { get; set; }

        string ConformingName { get; }
    }
}
