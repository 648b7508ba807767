/*
 * Base for relation definitions; RelatedClass gives the ClassDefinition of the related objects.
 */
namespace RENVETIX.ElsaTia.CoreFramework.Definitions
{
    public interface IRelationDefinition : IMemberDefinition
    {
        ClassDefinition RelatedClass { get; }
    }
}
