using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.CoreFramework.Definitions
{
    /// <summary>
    /// The "many" side of a one-to-many relation: a property of an object that holds the one related
    /// object, together with the property holding that object's id. As a property, its value is the
    /// related object.
    /// </summary>
    public interface IManyToOneRelationDefinition : IRelationDefinition, IPropertyDefinition
    {
        /// <summary>
        /// The property holding the id of the related object.
        /// </summary>
        IManyToOneIdPropertyDefinition RelatedObjectIdProperty { get; }

        /// <summary>
        /// The inverse one-to-many relation of the related class; null when the related class keeps
        /// no collection of these objects.
        /// </summary>
        IOneToManyRelationDefinition RelatedRelation { get; }

        /// <summary>
        /// The related object of <paramref name="propertyObject"/> within the ambient transaction.
        /// </summary>
        IModelObject GetRelatedObject(IModelObject propertyObject);

        /// <summary>
        /// The related object of <paramref name="propertyObject"/> within
        /// <paramref name="transaction"/>.
        /// </summary>
        IModelObject GetRelatedObject(IModelObject propertyObject, Transaction transaction);

        /// <summary>
        /// The property value is the related object.
        /// </summary>
        object IPropertyDefinition.GetValue(IModelObject propertyObject) => GetRelatedObject(propertyObject);

        /// <summary>
        /// The property value is the related object, read within <paramref name="transaction"/>.
        /// </summary>
        object IPropertyDefinition.GetValue(IModelObject propertyObject, Transaction transaction) => GetRelatedObject(propertyObject, transaction);
    }

    /// <summary>
    /// Many-to-one relation to objects of <typeparamref name="TRelatedObject"/>.
    /// </summary>
    public interface IManyToOneRelationDefinition<TRelatedObject> : IManyToOneRelationDefinition
        where TRelatedObject : PropertyObject, IModelObject
    {
        /// <summary>
        /// Sets the related object of <paramref name="propertyObject"/> within the ambient
        /// transaction; null clears it.
        /// </summary>
        void SetRelatedObject(IModelObject propertyObject, TRelatedObject relatedObject);

        /// <summary>
        /// Sets the related object of <paramref name="propertyObject"/> within
        /// <paramref name="transaction"/>; null clears it.
        /// </summary>
        void SetRelatedObject(IModelObject propertyObject, TRelatedObject relatedObject, Transaction transaction);
    }

    /// <summary>
    /// Many-to-one relation from <typeparamref name="TObject"/> to
    /// <typeparamref name="TRelatedObject"/>, with typed access.
    /// </summary>
    public interface IManyToOneRelationDefinition<TObject, TRelatedObject> : IManyToOneRelationDefinition<TRelatedObject>
        where TObject : PropertyObject, IModelObject
        where TRelatedObject : PropertyObject, IModelObject
    {
        /// <summary>
        /// The typed property holding the id of the related object.
        /// </summary>
        new IManyToOneIdPropertyDefinition<TObject> RelatedObjectIdProperty { get; }

        /// <summary>
        /// The relation as the property definition it is, for GetProperty and SetProperty.
        /// </summary>
        PropertyDefinition<TObject, TRelatedObject> Self { get; }

        /// <summary>
        /// The related object of <paramref name="propertyObject"/> within the ambient transaction.
        /// </summary>
        TRelatedObject GetRelatedObject(TObject propertyObject);

        /// <summary>
        /// The related object of <paramref name="propertyObject"/> within
        /// <paramref name="transaction"/>.
        /// </summary>
        TRelatedObject GetRelatedObject(TObject propertyObject, Transaction transaction);

        /// <summary>
        /// Sets the related object of <paramref name="propertyObject"/> within the ambient
        /// transaction; null clears it.
        /// </summary>
        void SetRelatedObject(TObject propertyObject, TRelatedObject relatedObject);

        /// <summary>
        /// Sets the related object of <paramref name="propertyObject"/> within
        /// <paramref name="transaction"/>; null clears it.
        /// </summary>
        void SetRelatedObject(TObject propertyObject, TRelatedObject relatedObject, Transaction transaction);
    }
}
