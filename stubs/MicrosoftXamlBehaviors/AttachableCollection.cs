// Stand-in for Microsoft.Xaml.Behaviors.AttachableCollection<T>, BehaviorCollection,
// TriggerCollection and TriggerActionCollection (XAML behaviors library): collections that attach
// each item to the collection's associated object, and detach it when it is removed or the
// collection is detached.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
	/// <summary>
	/// A collection of attachable items that follow the collection's associated object.
	/// </summary>
	public abstract class AttachableCollection<T> : FreezableCollection<T>, IAttachedObject
		where T : DependencyObject, IAttachedObject
	{
		private readonly List<T> snapshot = new List<T>();
		private DependencyObject associatedObject;

		internal AttachableCollection()
		{
			((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
		}

		/// <summary>
		/// The object the collection (and so each item) is attached to, or null.
		/// </summary>
		protected DependencyObject AssociatedObject
		{
			get
			{
				ReadPreamble();
				return associatedObject;
			}
		}

		DependencyObject IAttachedObject.AssociatedObject
		{
			get { return AssociatedObject; }
		}

		/// <summary>
		/// Attaches the collection and its items to <paramref name="dependencyObject"/>.
		/// </summary>
		public void Attach(DependencyObject dependencyObject)
		{
			if (ReferenceEquals(dependencyObject, AssociatedObject))
			{
				return;
			}
			if (AssociatedObject != null)
			{
				throw new InvalidOperationException("The collection is attached to another element.");
			}
			WritePreamble();
			associatedObject = dependencyObject;
			WritePostscript();
			foreach (T item in this)
			{
				item.Attach(dependencyObject);
			}
		}

		/// <summary>
		/// Detaches the items and the collection.
		/// </summary>
		public void Detach()
		{
			foreach (T item in this)
			{
				item.Detach();
			}
			WritePreamble();
			associatedObject = null;
			WritePostscript();
		}

		private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Removed items are found by comparing with the items seen last time, since a Reset
			// names none.
			var current = new List<T>(this);
			foreach (T old in snapshot)
			{
				if (!current.Contains(old) && AssociatedObject != null)
				{
					old.Detach();
				}
			}
			foreach (T item in current)
			{
				if (!snapshot.Contains(item) && AssociatedObject != null)
				{
					item.Attach(AssociatedObject);
				}
			}
			snapshot.Clear();
			snapshot.AddRange(current);
		}
	}

	/// <summary>
	/// The behaviors of one element (see <see cref="Interaction.GetBehaviors"/>).
	/// </summary>
	public sealed class BehaviorCollection : AttachableCollection<Behavior>
	{
		/// <inheritdoc/>
		protected override Freezable CreateInstanceCore()
		{
			return new BehaviorCollection();
		}
	}

	/// <summary>
	/// The triggers of one element (see <see cref="Interaction.GetTriggers"/>).
	/// </summary>
	public sealed class TriggerCollection : AttachableCollection<TriggerBase>
	{
		/// <inheritdoc/>
		protected override Freezable CreateInstanceCore()
		{
			return new TriggerCollection();
		}
	}

	/// <summary>
	/// The actions of one trigger; they are attached to the trigger's element.
	/// </summary>
	public sealed class TriggerActionCollection : AttachableCollection<TriggerAction>
	{
		/// <inheritdoc/>
		protected override Freezable CreateInstanceCore()
		{
			return new TriggerActionCollection();
		}
	}
}
