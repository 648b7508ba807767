/*
 * Describes named, typed properties of PropertyObject subclasses and the notification flow around
 * setting them. The non-generic base holds the name and reports the object and value types. The
 * generic layer adds an equality rule, get/set entry points taking a transaction, and
 * Changing/Changed events. Each generic definition registers itself with
 * PropertyDefinitionManager.Current as it is constructed. OnChanging is the shared gate a subclass
 * calls before writing: it filters out unchanged values and lets handlers cancel.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.CoreFramework
{
	public abstract class PropertyDefinition
	{
		#region Public members

		public abstract Type ObjectType { get; }
		public abstract Type ValueType { get; }

		public string Name { get; }

		#endregion

		#region " Construction "

		protected PropertyDefinition(string name)
		{
			// Null, empty or whitespace-only names are rejected; Name is also used in ToString and
			// passed to the object's change notifications.
			Contract.RequiresNotEmptyOrWhiteSpace(name, "name");
			Name = name;
		}

		#endregion

		#region " Public methods "

		public override string ToString()
		{
			// For example, a definition named Title yields its runtime class name followed by "
			// #Title".
			return $"{GetType().Name} #{Name}";
		}

		#endregion
	}

	public abstract class PropertyDefinition<TObject, TValue> : PropertyDefinition
		where TObject : PropertyObject
	{
		#region Public members

		/// <summary>
		/// Decides in OnChanging whether a write counts as a change; writing a value it deems equal
		/// raises nothing.
		/// </summary>
		public readonly IEqualityComparer<TValue> EqualityComparer;

		public abstract TValue GetValue(TObject propertyObject, Transaction transaction);

		public abstract bool SetValue(TObject propertyObject, Transaction transaction, TValue value);

		protected abstract IEnumerable<PropertyChange> GetChanges(Transaction transaction);

		#endregion

		#region " Construction "

		protected PropertyDefinition(string name, IEqualityComparer<TValue> equalityComparer)
			: base(name)
		{
			Contract.RequiresNotNull(equalityComparer, "equalityComparer");
			EqualityComparer = equalityComparer;
			// Registration runs in this constructor, before any subclass constructor body. Every
			// constructed definition is appended under typeof(TObject), so constructing an
			// equivalent definition twice lists it twice.
			PropertyDefinitionManager.Current.RegisterProperty(this);
		}

		#endregion

		#region " Public types "

		/// <summary>
		/// Pairs one object with the value it was set to; PropertyChangedEventArgs carries a
		/// sequence of these.
		/// </summary>
		public struct PropertyChange
		{
			public readonly TObject Object;
			public readonly TValue Value;

			internal PropertyChange(TObject obj, TValue val)
			{
				Contract.RequiresNotNull(obj, "obj");
				Object = obj;
				Value = val;
			}
		}

		/// <summary>
		/// A Changing handler that sets Cancel to true makes OnChanging return false.
		/// </summary>
		public class PropertyChangingEventArgs : System.ComponentModel.CancelEventArgs
		{
			#region Public members

			public PropertyDefinition<TObject, TValue> Property { get; }
			public TObject Object { get; }
			public Transaction Transaction { get; }
			public TValue OldValue { get; }
			public TValue NewValue { get; }

			#endregion

			#region " Construction "

			internal PropertyChangingEventArgs(PropertyDefinition<TObject, TValue> property, TObject propertyObject,
				Transaction transaction, TValue oldValue, TValue newValue)
			{
				Contract.RequiresNotNull(property, "property");
				Contract.RequiresNotNull(propertyObject, "propertyObject");
				Property = property;
				Object = propertyObject;
				Transaction = transaction;
				OldValue = oldValue;
				NewValue = newValue;
			}

			#endregion
		}

		public class PropertyChangedEventArgs : EventArgs
		{
			#region Public members

			public PropertyDefinition<TObject, TValue> Property { get; }

			public Transaction Transaction { get; }

			/// <summary>
			/// When the args are built with a transaction, the list comes from the definition's
			/// GetChanges on first read and is then cached. When they are built with an explicit
			/// list, that list is returned as is.
			/// </summary>
			public IEnumerable<PropertyChange> Changes
			{
				get
				{
					if (_Changes == null)
					{
						_Changes = GetChanges();
					}
					return _Changes;
				}
			}

			#endregion

			#region " Private members "

			private IEnumerable<PropertyChange> _Changes;

			#endregion

			#region " Construction "

			internal PropertyChangedEventArgs(PropertyDefinition<TObject, TValue> property, IEnumerable<PropertyChange> changes)
			{
				Contract.RequiresNotNull(property, "property");
				Contract.RequiresNotNull(changes, "changes");
				Property = property;
				_Changes = changes;
			}

			internal PropertyChangedEventArgs(PropertyDefinition<TObject, TValue> property, Transaction transaction)
			{
				Contract.RequiresNotNull(property, "property");
				Contract.RequiresNotNull(transaction, "transaction");
				Property = property;
				Transaction = transaction;
			}

			#endregion

			#region " Private members "

			private IEnumerable<PropertyChange> GetChanges()
			{
				return Property.GetChanges(Transaction);
			}

			#endregion
		}

		#endregion

		#region " Events "

		public override Type ObjectType => typeof(TObject);

		public override Type ValueType => typeof(TValue);

		public event EventHandler<PropertyChangingEventArgs> Changing;

		public event EventHandler<PropertyChangedEventArgs> Changed;

		#endregion

		#region " Protected methods "

		/// <summary>
		/// A volatile read gives subclasses a current snapshot of the Changed handlers to invoke.
		/// </summary>
		protected EventHandler<PropertyChangedEventArgs> ChangedEventHandler => Volatile.Read(ref Changed);

		protected virtual bool OnChanging(TObject propertyObject, Transaction transaction, TValue oldValue,
			TValue value)
		{
			// Equal values stop here, before any event, so neither the object's PropertyChanging
			// nor the Changing event fires.
			if (EqualityComparer.Equals(oldValue, value))
			{
				return false;
			}

			// The object's PropertyChanging is raised before Changing handlers get a chance to
			// cancel, so it still fires for writes that are then cancelled.
			propertyObject.OnPropertyChanging(Name);

			EventHandler<PropertyChangingEventArgs> changing = Volatile.Read(ref Changing);
			if (changing == null)
			{
				return true;
			}

			var changingEventArgs = new PropertyChangingEventArgs(this, propertyObject, transaction, oldValue, value);
			changing(this, changingEventArgs);
			return !changingEventArgs.Cancel;
		}

		#endregion
	}
}
