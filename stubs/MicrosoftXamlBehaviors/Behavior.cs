// Stand-in for Microsoft.Xaml.Behaviors.Behavior and Behavior<T> (XAML behaviors library): a
// piece of logic attached to one element, which hooks it in OnAttached and unhooks it in
// OnDetaching. A freezable, so that bindings on its dependency properties find the element's
// data context and names once it sits in the element's Interaction.Behaviors collection.
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Microsoft.Xaml.Behaviors
{
	/// <summary>
	/// Base class of the behaviors: holds the associated object and calls
	/// <see cref="OnAttached"/>/<see cref="OnDetaching"/> around it.
	/// </summary>
	public abstract class Behavior : Animatable, IAttachedObject
	{
		private readonly Type associatedType;
		private DependencyObject associatedObject;

		internal Behavior(Type associatedType)
		{
			this.associatedType = associatedType;
		}

		/// <summary>
		/// The type of element this behavior can be attached to.
		/// </summary>
		protected Type AssociatedType
		{
			get { return associatedType; }
		}

		/// <summary>
		/// The element this behavior is attached to, or null.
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
		/// Called after the behavior is attached; <see cref="AssociatedObject"/> is set.
		/// </summary>
		protected virtual void OnAttached()
		{
		}

		/// <summary>
		/// Called when the behavior is being detached; <see cref="AssociatedObject"/> is still set.
		/// </summary>
		protected virtual void OnDetaching()
		{
		}

		/// <summary>
		/// Attaches to <paramref name="dependencyObject"/>, which must be of
		/// <see cref="AssociatedType"/>; a behavior is attached to one element at a time.
		/// </summary>
		public void Attach(DependencyObject dependencyObject)
		{
			if (ReferenceEquals(dependencyObject, AssociatedObject))
			{
				return;
			}
			if (AssociatedObject != null)
			{
				throw new InvalidOperationException("A behavior can be attached to one element only.");
			}
			if (dependencyObject != null && !associatedType.IsInstanceOfType(dependencyObject))
			{
				throw new InvalidOperationException($"{GetType().Name} can't be attached to {dependencyObject.GetType().Name}: it needs {associatedType.Name}.");
			}
			WritePreamble();
			associatedObject = dependencyObject;
			WritePostscript();
			OnAttached();
		}

		/// <summary>
		/// Detaches from the associated object.
		/// </summary>
		public void Detach()
		{
			OnDetaching();
			WritePreamble();
			associatedObject = null;
			WritePostscript();
		}

		/// <summary>
		/// Creates a new behavior of the same type (freezable clone).
		/// </summary>
		protected override Freezable CreateInstanceCore()
		{
			return (Freezable)Activator.CreateInstance(GetType());
		}
	}

	/// <summary>
	/// A behavior attached to an element of type <typeparamref name="T"/>.
	/// </summary>
	public abstract class Behavior<T> : Behavior where T : DependencyObject
	{
		/// <summary>
		/// Creates the behavior.
		/// </summary>
		protected Behavior()
			: base(typeof(T))
		{
		}

		/// <summary>
		/// The element this behavior is attached to, or null.
		/// </summary>
		protected new T AssociatedObject
		{
			get { return (T)base.AssociatedObject; }
		}
	}
}
