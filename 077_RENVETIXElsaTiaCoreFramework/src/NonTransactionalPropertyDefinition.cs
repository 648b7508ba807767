/*
 * Defines a property whose value lives outside any transaction: reads and writes go straight to
 * caller-supplied delegates that take only the object. The transaction argument reaches only the
 * change notification. A write reads the old value, asks OnChanging whether to proceed, stores the
 * new value, and then raises the definition's Changed event and the object's PropertyChanged at
 * once rather than on commit.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Exceptions;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.CoreFramework
{
	public sealed class NonTransactionalPropertyDefinition<TObject, TValue> : PropertyDefinition<TObject, TValue>
		where TObject : PropertyObject
	{
		#region Public members

		public delegate TValue GetPropertyDelegate(TObject propertyObject);

		public delegate void SetPropertyDelegate(TObject propertyObject, TValue value);

		#endregion

		#region " Construction "

		/// <summary>
		/// Passes no setter, so the property is read-only and SetValue throws
		/// PropertyNotWritableException.
		/// </summary>
		public NonTransactionalPropertyDefinition(string name, GetPropertyDelegate getPropertyFunction)
			: this(name, getPropertyFunction, null, EqualityComparer<TValue>.Default)
		{
		}

		public NonTransactionalPropertyDefinition(string name, GetPropertyDelegate getPropertyFunction,
			SetPropertyDelegate setPropertyFunction)
			: this(name, getPropertyFunction, setPropertyFunction, EqualityComparer<TValue>.Default)
		{
		}

		public NonTransactionalPropertyDefinition(string name, GetPropertyDelegate getPropertyFunction,
			SetPropertyDelegate setPropertyFunction, IEqualityComparer<TValue> equalityComparer)
			: base(name, equalityComparer)
		{
			Contract.RequiresNotNull(getPropertyFunction, "getPropertyFunction");
			GetPropertyFunction = getPropertyFunction;
			// A null setter is accepted and marks the property read-only, but the getter is
			// required.
			SetPropertyFunction = setPropertyFunction;
		}

		#endregion

		#region " Public methods "

		public override TValue GetValue(TObject propertyObject, Transaction transaction)
		{
			Contract.RequiresNotNull(propertyObject, "propertyObject");

			// The transaction is ignored; the result is whatever the getter returns at this
			// moment.
			return GetPropertyFunction(propertyObject);
		}

		public override bool SetValue(TObject propertyObject, Transaction transaction, TValue value)
		{
			Contract.RequiresNotNull(propertyObject, "propertyObject");

			// Checked before the old value is read, so a read-only property never calls the getter
			// on a write.
			if (SetPropertyFunction == null)
			{
				throw new PropertyNotWritableException($"Property {Name} is read-only.");
			}

			TValue oldValue = GetPropertyFunction(propertyObject);
			// Returns false, with no write and no Changed event, when the new value equals the old
			// one by EqualityComparer or when a Changing handler cancels.
			if (!OnChanging(propertyObject, transaction, oldValue, value))
			{
				return false;
			}

			SetPropertyFunction(propertyObject, value);

			EventHandler<PropertyChangedEventArgs> changed = ChangedEventHandler;
			if (changed != null)
			{
				// The change list is given directly to the event args, so reading their Changes
				// never reaches GetChanges, which this class does not support.
				changed(this, new PropertyChangedEventArgs(this, new[] { new PropertyChange(propertyObject, value) }));
			}

			propertyObject.OnPropertyChanged(Name);

			return true;
		}

		protected override IEnumerable<PropertyChange> GetChanges(Transaction transaction)
		{
			throw new NotSupportedException();
		}

		#endregion

		#region " Private members "

		readonly GetPropertyDelegate GetPropertyFunction;
		readonly SetPropertyDelegate SetPropertyFunction;

		#endregion
	}
}
