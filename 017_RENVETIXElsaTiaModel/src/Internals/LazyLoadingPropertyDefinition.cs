/*
 * Defines a property whose value is produced on first read and then kept in a per-object value
 * holder that the owner reaches through caller-supplied get and set delegates. The base class is
 * handed placeholder accessors that throw, and the constructor swaps in the real read and write
 * methods once the delegates are stored. A read returns the existing holder's value, or calls the
 * initializer, wraps the result and stores it through the set delegate. A write stores a new
 * holder without calling the initializer, so a written value also counts as initialized.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.Model.Internals
{
	public class LazyLoadingPropertyDefinition<TObject, TPropertyStorage, TValue> 
			: ProjectLibraryObjectPropertyDefinition<TObject, TPropertyStorage, TValue> 
		where TObject : PropertyObject
		where TPropertyStorage: PropertyObject.Properties
	{
		/// <summary>
		/// Returns the stored holder, or null when the value has not been produced or written yet.
		/// </summary>
		private readonly GetPropertyValueHolderDelegate GetPropertyValueHolderFunction;

		/// <summary>
		/// Stores the holder; its return value is what a lazy read returns.
		/// </summary>
		private readonly SetPropertyValueHolderDelegate SetPropertyValueHolderFunction;

		/// <summary>
		/// Produces the value on the first read when no holder exists.
		/// </summary>
		private readonly InitializeValueDelegate InitializeValueFunction;

		public LazyLoadingPropertyDefinition(
				string name, 
				GetPropertyValueHolderDelegate getPropertyValueHolderFunction,
				SetPropertyValueHolderDelegate setPropertyValueHolderFunction,
				InitializeValueDelegate initializeValueFunction
			) 
			: base(name, DummyGetValueFunction, DummySetValueFunction, System.Collections.Generic.EqualityComparer<TValue>.Default)
		{
			// All three delegates are required, because every read and write goes through them.
			Contract.RequiresNotNull(getPropertyValueHolderFunction, nameof(getPropertyValueHolderFunction));
			Contract.RequiresNotNull(setPropertyValueHolderFunction, nameof(setPropertyValueHolderFunction));
			Contract.RequiresNotNull(initializeValueFunction, nameof(initializeValueFunction));

			GetPropertyValueHolderFunction = getPropertyValueHolderFunction;
			SetPropertyValueHolderFunction = setPropertyValueHolderFunction;
			InitializeValueFunction = initializeValueFunction;
			// Instance methods cannot be passed to the base constructor call, so the static
			// placeholders stand in until here; any access before this point throws
			// InvalidOperationException.
			SetCallbackFunctions(GetPropertyValue, SetPropertyValue);
		}

		private static TValue DummyGetValueFunction(TObject propertyObject, TPropertyStorage propertyStorage, Transaction transaction) { throw new InvalidOperationException(); }

		private static void DummySetValueFunction(TObject propertyObject, TPropertyStorage propertyStorage, Transaction transaction, TValue value) { throw new InvalidOperationException(); }

		private TValue GetPropertyValue(TObject propertyObject, TPropertyStorage propertyStorage, Transaction transaction)
		{
			var valueHolder = GetPropertyValueHolderFunction(propertyObject, propertyStorage);
			if (valueHolder != null)
			{
				return valueHolder.Value;
			}
			// Runs only when no holder exists; a holder whose Value is default still skips this.
			var val = InitializeValueFunction(propertyObject, propertyStorage, transaction);
			valueHolder = new ValueHolder<TValue> { Value = val };
			// The holder returned by the set delegate, not the local one, supplies the result, so
			// the storage decides which value is returned.
			valueHolder = SetPropertyValueHolderFunction(propertyObject, propertyStorage, valueHolder);
			return valueHolder.Value;
		}

		private void SetPropertyValue(TObject propertyObject, TPropertyStorage propertyStorage, Transaction transaction, TValue value)
		{
			var valueHolder = new ValueHolder<TValue> { Value = value };
			valueHolder = SetPropertyValueHolderFunction(propertyObject, propertyStorage, valueHolder);
		}

		/// <summary>
		/// Checks only for a holder, so it never calls the initializer; a written default value
		/// reports true.
		/// </summary>
		public bool IsInitialized(TObject propertyObject, TPropertyStorage propertyStorage)
		{
			return GetPropertyValueHolderFunction(propertyObject, propertyStorage) != null;
		}

		public delegate ValueHolder<TValue> GetPropertyValueHolderDelegate(TObject propertyObject, TPropertyStorage propertyStorage);

		public delegate ValueHolder<TValue> SetPropertyValueHolderDelegate(TObject propertyObject, TPropertyStorage propertyStorage, ValueHolder<TValue> valueHolder);

		public delegate TValue InitializeValueDelegate(TObject propertyObject, TPropertyStorage propertyStorage, Transaction transaction);

	}
}
