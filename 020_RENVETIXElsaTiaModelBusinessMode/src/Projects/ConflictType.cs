/*
 * Enumerates project conflict kinds; Add is the zero default value.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    [ValueObject]
    public enum ConflictType
    {
        Add,

        Strategy,

        Ignore,
    }
}
