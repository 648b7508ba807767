/*
 * Declares an internal class whose only member is an empty parameterless constructor.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes
{
    internal class AllRelationTypesInUseValidationError
    {
        public AllRelationTypesInUseValidationError()
        {
            
        }
    }
}
