/*
 * Base for objects whose property values are read and written through PropertyDefinition instances
 * and whose changes are reported through the standard INotifyPropertyChanging and
 * INotifyPropertyChanged events. Each object receives a storage instance from
 * CreatePropertyStorage during construction. Get and set calls use either the ambient transaction
 * or one passed in, and hand off to the definition. RaisePropertyChanged either notifies at once
 * or, inside a transaction, collects names in a per-object resource enlisted with that
 * transaction. That resource raises the names after the final commit and records an undo command
 * that raises them again.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.CoreFramework
{
	public abstract class PropertyObject : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Public members

		public abstract class Properties
		{
			/// <summary>
			/// Makes a shallow copy: fields are copied and referenced objects are shared. The cast
			/// fails if the instance is not a TPropertyStorage.
			/// </summary>
			public TPropertyStorage Clone<TPropertyStorage>()
				where TPropertyStorage : Properties
			{
				return (TPropertyStorage)MemberwiseClone();
			}
		}

		#endregion

		#region Protected members

		/// <summary>
		/// Set once in the constructor and never replaced; NotMapped keeps it out of Entity
		/// Framework mapping.
		/// </summary>
		[NotMapped]
		protected internal Properties PropertyStorage { get; }

		[NotMapped]
		internal TransactionalPropertyTransactionResource CachedTransactionResource;

		protected abstract Properties CreatePropertyStorage();

		#endregion

		#region " Construction "

		protected PropertyObject()
		{
			// Runs inside the base constructor, before derived constructor bodies, so an override
			// cannot rely on fields they set. If it returns null, ToString falls back to the
			// default text.
			PropertyStorage = CreatePropertyStorage();
		}

		#endregion

		#region " Public methods "

		#region " Property Value Accessor "

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public TValue GetProperty<TObject, TValue>(PropertyDefinition<TObject, TValue> property)
			where TObject : PropertyObject
		{
			Contract.RequiresNotNull(property, "property");
			// Confirms that this object is a TObject before the cast, so a definition meant for
			// another type fails the contract rather than the cast.
			Contract.RequiresType<PropertyObject, TObject>(this, "this");
			// Reads under TransactionManager.AmbientTransaction; the next overload takes the
			// transaction explicitly.
			return property.GetValue((TObject)this, TransactionManager.AmbientTransaction);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public TValue GetProperty<TObject, TValue>(PropertyDefinition<TObject, TValue> property, Transaction transaction)
			where TObject : PropertyObject
		{
			Contract.RequiresNotNull(property, "property");
			Contract.RequiresType<PropertyObject, TObject>(this, "this");
			return property.GetValue((TObject)this, transaction);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public bool SetProperty<TObject, TValue>(PropertyDefinition<TObject, TValue> property, TValue value)
			where TObject : PropertyObject
		{
			Contract.RequiresNotNull(property, "property");
			Contract.RequiresType<PropertyObject, TObject>(this, "this");
			// Returns whatever the definition's SetValue decides, for example false for an
			// unchanged or cancelled write.
			return property.SetValue((TObject)this, TransactionManager.AmbientTransaction, value);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public bool SetProperty<TObject, TValue>(PropertyDefinition<TObject, TValue> property, Transaction transaction,
			TValue value)
			where TObject : PropertyObject
		{
			Contract.RequiresNotNull(property, "property");
			Contract.RequiresType<PropertyObject, TObject>(this, "this");
			return property.SetValue((TObject)this, transaction, value);
		}

		#endregion

		#region " Property Changing Event "

		public event PropertyChangingEventHandler PropertyChanging;

		internal void OnPropertyChanging(string propertyName)
		{
			PropertyChangingEventHandler changing = Volatile.Read(ref PropertyChanging);
			changing?.Invoke(this, new PropertyChangingEventArgs(propertyName));
		}

		#endregion

		#region " Property Changed Event "

		public event PropertyChangedEventHandler PropertyChanged;

		internal void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler changed = Volatile.Read(ref PropertyChanged);
			changed?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		internal void OnPropertyChanged(Transaction transaction, string propertyName)
		{
			PropertyChangedEventHandler evt = Volatile.Read(ref PropertyChanged);
			if (evt != null)
			{
				// The handler list is captured now, so handlers subscribed before the commit are
				// not called; the event is deferred to the AfterCommitFinal phase.
				transaction.RegisterDeferredEvent(DeferredEventMode.AfterCommitFinal,
					t => evt(this, new PropertyChangedEventArgs(propertyName)));
			}
		}

		#endregion

		#region " Object methods "

		public sealed override string ToString()
		{
			// If storage creation returned null, ToStringOverride is bypassed.
			return PropertyStorage == null ? base.ToString() : ToStringOverride();
		}

		public virtual string ToStringOverride()
		{
			return base.ToString();
		}

		#endregion

		public void RaisePropertyChanged(string propertyName)
		{
			RaisePropertyChanged(propertyName, TransactionManager.AmbientTransaction);
		}

		public void RaisePropertyChanged(string propertyName, Transaction transaction)
		{
			if (transaction == null)
			{
				OnPropertyChanged(propertyName);
			}
			else
			{
				// There is at most one resource per object and transaction: the first call enlists
				// it, later calls reuse it, and the set drops repeated names.
				var t = (RaisePropertyChangedTransactionResource)transaction.GetEnlistedResourceOrNull(this,
					RaisePropertyChangedTransactionResource.ResourceKey);
				if (t == null)
				{
					t = new RaisePropertyChangedTransactionResource();
					transaction.EnlistResource(this, RaisePropertyChangedTransactionResource.ResourceKey, t);
				}
				t.RegisterChangedProperty(propertyName);
			}
		}

		#endregion

		#region " Private types "

		private class RaisePropertyChangedTransactionResource : ITransactionResource
		{
			#region Private constants

			internal static readonly object ResourceKey = new UniqueNamedKey("RaisePropertyChangedTransactionResource");

			#endregion

			#region Private members

			private readonly object SyncLock = new object();
			private volatile HashSet<string> ChangedProperties;

			#endregion

			#region Public methods

			internal void RegisterChangedProperty(string propertyName)
			{
				Contract.RequiresNotNull(propertyName, "propertyName");

				// The set is created lazily, under the lock that also guards its writes, so
				// resources that never record a name allocate nothing.
				lock (SyncLock)
				{
					if (ChangedProperties == null)
					{
						ChangedProperties = new HashSet<string>();
					}
					ChangedProperties.Add(propertyName);
				}
			}

			#endregion

			#region Private types

			bool ITransactionResource.Prepare(Transaction transaction, TransactionEnlistmentKey enlistmentKey,
				UndoContext undoContext)
			{
				// Without an undo context or recorded names nothing is registered; the undo
				// command gets a copy of the names as they stand at prepare time.
				if (undoContext != null && ChangedProperties != null && ChangedProperties.Count > 0)
				{
					var changedObject = (PropertyObject)enlistmentKey.Client;
					undoContext.RegisterUndoCommand(changedObject, new UndoCommand(changedObject, ChangedProperties.ToArray()));
				}
				return true;
			}

			void ITransactionResource.CommitFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
			{
				// Each recorded name goes through the transactional OnPropertyChanged, which
				// defers the event again until after the final commit.
				if (ChangedProperties != null)
				{
					var changedObject = (PropertyObject)enlistmentKey.Client;
					foreach (string propName in ChangedProperties)
					{
						changedObject.OnPropertyChanged(transaction, propName);
					}
				}
			}

			void ITransactionResource.CommitToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
			{
			}

			/// <summary>
			/// On abort the recorded names are dropped and this resource raises no event.
			/// </summary>
			void ITransactionResource.AbortFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
			{
			}

			void ITransactionResource.AbortToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
			{
			}

			void ITransactionResource.CleanUp(Transaction transaction, TransactionEnlistmentKey enlistmentKey)
			{
			}

			ITransactionResource ITransactionResource.CreateReadIsolationCopy(RootTransaction sourceTransaction,
				RootTransaction targetTransaction, TransactionEnlistmentKey enlistmentKey)
			{
				throw new System.NotSupportedException();
			}

			/// <summary>
			/// Reports no changes even when names were recorded.
			/// </summary>
			bool ITransactionResource.HasChanges => false;

			private class UndoCommand : IUndoCommand, System.IDisposable
			{
				readonly string[] ChangedProperties;
				readonly PropertyObject PropertyObject;

				public UndoCommand(PropertyObject propertyObject, string[] changedProperties)
				{
					PropertyObject = propertyObject;
					ChangedProperties = changedProperties;
				}

				public void Undo(UndoParameters parameters, UndoGroup undoGroup)
				{
					foreach (string propertyName in ChangedProperties)
					{
						// Re-raises the names under the undo's transaction; with a non-null
						// transaction they are collected again and fire when that transaction
						// commits.
						PropertyObject.RaisePropertyChanged(propertyName, parameters.Transaction);
					}
				}

				#region Dispose
				public void Dispose()
				{
				}
				#endregion
			}

			#endregion
		}

		#endregion
	}
}
