using System;

namespace RENVETIX.ElsaTia.CoreFramework.Definitions
{
    /// <summary>
    /// The Guid property that holds the id of the object a many-to-one relation points to;
    /// Guid.Empty means none.
    /// </summary>
    public interface IManyToOneIdPropertyDefinition : IPropertyDefinition<Guid>
    {
    }

    /// <summary>
    /// Id property of a many-to-one relation of <typeparamref name="TObject"/>, with typed access
    /// through <see cref="IPropertyDefinition{TObject, TValue}.Self"/>.
    /// </summary>
    public interface IManyToOneIdPropertyDefinition<TObject> : IManyToOneIdPropertyDefinition, IPropertyDefinition<TObject, Guid>
        where TObject : PropertyObject
    {
    }
}
