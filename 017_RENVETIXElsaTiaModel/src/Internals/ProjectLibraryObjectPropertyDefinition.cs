/*
 * Defines a property definition whose getters and setters need not take a transaction. Delegates
 * without a transaction parameter are wrapped in lambdas that accept the transaction and drop it,
 * so the base class always receives the transaction-aware form. Each delegate shape has a
 * constructor with and without an equality comparer. Transaction-aware delegates are passed
 * through unchanged.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Internals
{
    public class ProjectLibraryObjectPropertyDefinition<TObject, TPropertyStorage, TValue> : GenericTransactionalPropertyDefinition<TObject, TPropertyStorage, TValue>
        where TObject : PropertyObject where TPropertyStorage : PropertyObject.Properties
    {
        public delegate TValue ProjectLibraryGetPropertyDelegate(TObject propertyObject, TPropertyStorage propertyStorage);
        public delegate void ProjectLibrarySetPropertyDelegate(TObject propertyObject, TPropertyStorage propertyStorage, TValue value);

        /// <summary>
        /// The lambdas capture the caller's delegates. The base class receives these wrappers,
        /// which are never null, so the null checks in this body are what reject a missing getter
        /// or setter. Those checks run after the base constructor, but before any wrapper is
        /// invoked.
        /// </summary>
        public ProjectLibraryObjectPropertyDefinition(
            string name,
            ProjectLibraryGetPropertyDelegate getPropertyFunction,
            ProjectLibrarySetPropertyDelegate setPropertyFunction
            ) : base(name, (TObject obj, TPropertyStorage storage, Transaction tran) => getPropertyFunction(obj, storage), (TObject obj, TPropertyStorage storage, Transaction tran, TValue value) => setPropertyFunction(obj, storage, value))
        {
            Contract.RequiresNotNull(getPropertyFunction, nameof(getPropertyFunction));
            Contract.RequiresNotNull(setPropertyFunction, nameof(setPropertyFunction));
        }
        /// <summary>
        /// Same wrapping as the constructor above; the comparer is handed unchanged to the base
        /// constructor.
        /// </summary>
        public ProjectLibraryObjectPropertyDefinition(
            string name,
            ProjectLibraryGetPropertyDelegate getPropertyFunction,
            ProjectLibrarySetPropertyDelegate setPropertyFunction,
            IEqualityComparer<TValue> equalityComparer
            ) : base(name, (TObject obj, TPropertyStorage storage, Transaction tran) => getPropertyFunction(obj, storage), (TObject obj, TPropertyStorage storage, Transaction tran, TValue value) => setPropertyFunction(obj, storage, value), equalityComparer)
        {
            Contract.RequiresNotNull(getPropertyFunction, nameof(getPropertyFunction));
            Contract.RequiresNotNull(setPropertyFunction, nameof(setPropertyFunction));
        }

        /// <summary>
        /// Transaction-aware delegates go to the base as they are, and this constructor adds no
        /// null checks of its own.
        /// </summary>
        public ProjectLibraryObjectPropertyDefinition(string name, GetPropertyDelegate getPropertyFunction, SetPropertyDelegate setPropertyFunction) : base(name, getPropertyFunction, setPropertyFunction)
        { }
        public ProjectLibraryObjectPropertyDefinition(string name, GetPropertyDelegate getPropertyFunction, SetPropertyDelegate setPropertyFunction, IEqualityComparer<TValue> equalityComparer) : base(name, getPropertyFunction, setPropertyFunction, equalityComparer)
        { }

        /// <summary>
        /// Forwards unchanged to the base, so setting a value behaves exactly as in
        /// GenericTransactionalPropertyDefinition.
        /// </summary>
        public override bool SetValue(TObject propertyObject, Transaction transaction, TValue value) => base.SetValue(propertyObject, transaction, value);
    }
}
