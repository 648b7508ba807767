/*
 * Property definition typed by its owning class; Self returns it as the concrete
 * PropertyDefinition.
 */
namespace RENVETIX.ElsaTia.CoreFramework.Definitions
{
    public interface IPropertyDefinition<TObject, TValue> : IPropertyDefinition<TValue> where TObject : PropertyObject
    {
        public PropertyDefinition<TObject, TValue> Self { get; }
    }
}
