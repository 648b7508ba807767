using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.CoreFramework
{
    /// <summary>
    /// The part of a transactional property definition that its
    /// <see cref="TransactionalPropertyTransactionResource"/> calls when the transaction that
    /// changed the property commits, records undo or is undone.
    /// </summary>
    internal interface ITransactionalPropertyDefinition
    {
        /// <summary>
        /// Name of the property, as raised in PropertyChanged.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Moves the property's value from the nested transaction's storage
        /// (<paramref name="source"/>) into the outer transaction's (<paramref name="target"/>).
        /// </summary>
        void CommitToOuter(TransactionalPropertyTransactionResource source, TransactionalPropertyTransactionResource target, PropertyObject propertyObject, NestedTransaction transaction);

        /// <summary>
        /// Writes the property's value from the root transaction's storage into the object's
        /// committed storage.
        /// </summary>
        void CommitFinal(TransactionalPropertyTransactionResource source, PropertyObject propertyObject, RootTransaction transaction);

        /// <summary>
        /// Registers the property's commit notifications on <paramref name="transaction"/>.
        /// </summary>
        void OnTransactionCommitted(Transaction transaction);

        /// <summary>
        /// Copies the value from before the transaction into <paramref name="undoPropertyStorage"/>.
        /// </summary>
        void SaveUndoState(PropertyObject propertyObject, Transaction transaction, PropertyObject.Properties undoPropertyStorage);

        /// <summary>
        /// Writes the value saved in <paramref name="undoPropertyStorage"/> back to the object within
        /// <paramref name="transaction"/>.
        /// </summary>
        void Undo(PropertyObject propertyObject, PropertyObject.Properties undoPropertyStorage, Transaction transaction);
    }
}
