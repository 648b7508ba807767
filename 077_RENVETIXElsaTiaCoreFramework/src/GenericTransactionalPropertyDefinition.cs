/*
 * Adapts the transactional property base to caller-supplied callbacks: reading and writing a value
 * are both forwarded to two delegates given at construction. Each delegate receives the owning
 * object, its typed property storage and the transaction. The base class decides when these
 * overrides run; this class only stores and invokes the delegates.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.CoreFramework
{
	public class GenericTransactionalPropertyDefinition<TObject, TPropertyStorage, TValue> :
		TransactionalPropertyDefinition<TObject, TPropertyStorage, TValue>
		where TPropertyStorage : PropertyObject.Properties
		where TObject : PropertyObject
	{
		#region Public members

		/// <summary>
		/// Receives the same three arguments that the base class passes to GetPropertyValue, and
		/// returns the value as seen under that transaction.
		/// </summary>
		public delegate TValue GetPropertyDelegate(TObject propertyObject, TPropertyStorage propertyStorage,
			Transaction transaction);

		public delegate void SetPropertyDelegate(TObject propertyObject, TPropertyStorage propertyStorage,
			Transaction transaction, TValue value);

		#endregion

		#region " Construction "

		public GenericTransactionalPropertyDefinition(string name, GetPropertyDelegate getPropertyFunction,
			SetPropertyDelegate setPropertyFunction)
			: base(name)
		{
			// Both delegates are required; a null one fails the contract check before either field
			// is set.
			SetCallbackFunctions(getPropertyFunction, setPropertyFunction);
		}

		public GenericTransactionalPropertyDefinition(string name, GetPropertyDelegate getPropertyFunction,
			SetPropertyDelegate setPropertyFunction, IEqualityComparer<TValue> equalityComparer)
			: base(name, equalityComparer)
		{
			SetCallbackFunctions(getPropertyFunction, setPropertyFunction);
		}

		/// <summary>
		/// Protected so that a subclass can replace the callbacks after construction; the same
		/// non-null rule applies.
		/// </summary>
		protected void SetCallbackFunctions(GetPropertyDelegate getPropertyFunction, SetPropertyDelegate setPropertyFunction)
		{
			Contract.RequiresNotNull(getPropertyFunction, "getPropertyFunction");
			Contract.RequiresNotNull(setPropertyFunction, "setPropertyFunction");
			GetPropertyFunction = getPropertyFunction;
			SetPropertyFunction = setPropertyFunction;
		}

		#endregion

		#region " Protected methods "

		protected override TValue GetPropertyValue(TObject propertyObject, TPropertyStorage propertyStorage,
			Transaction transaction)
		{
			// No null check is needed here, because both constructors go through
			// SetCallbackFunctions.
			return GetPropertyFunction(propertyObject, propertyStorage, transaction);
		}

		protected override void SetPropertyValue(TObject propertyObject, TPropertyStorage propertyStorage,
			Transaction transaction, TValue value)
		{
			SetPropertyFunction(propertyObject, propertyStorage, transaction, value);
		}

		#endregion

		#region " Private members "

		private GetPropertyDelegate GetPropertyFunction = null;
		private SetPropertyDelegate SetPropertyFunction = null;

		#endregion
	}
}
