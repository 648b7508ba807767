// Stand-in for Microsoft.Xaml.Behaviors.TriggerAction and TriggerAction<T> (XAML behaviors
// library): an action that a trigger invokes with the trigger's argument (for an event trigger,
// the event's arguments).
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Microsoft.Xaml.Behaviors
{
	/// <summary>
	/// Base class of the actions that a <see cref="TriggerBase"/> invokes.
	/// </summary>
	public abstract class TriggerAction : Animatable, IAttachedObject
	{
		/// <summary>Identifies <see cref="IsEnabled"/>.</summary>
		public static readonly DependencyProperty IsEnabledProperty =
			DependencyProperty.Register(nameof(IsEnabled), typeof(bool), typeof(TriggerAction), new FrameworkPropertyMetadata(true));

		private readonly Type associatedType;
		private DependencyObject associatedObject;

		internal TriggerAction(Type associatedType)
		{
			this.associatedType = associatedType;
		}

		/// <summary>
		/// Whether the action runs when invoked.
		/// </summary>
		public bool IsEnabled
		{
			get { return (bool)GetValue(IsEnabledProperty); }
			set { SetValue(IsEnabledProperty, value); }
		}

		/// <summary>
		/// The element the action's trigger is attached to, or null.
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
		/// Runs the action with the trigger's argument.
		/// </summary>
		protected abstract void Invoke(object parameter);

		/// <summary>
		/// Runs the action if it is attached and enabled.
		/// </summary>
		internal void CallInvoke(object parameter)
		{
			if (IsEnabled && AssociatedObject != null)
			{
				Invoke(parameter);
			}
		}

		/// <summary>
		/// Called after the action is attached.
		/// </summary>
		protected virtual void OnAttached()
		{
		}

		/// <summary>
		/// Called when the action is being detached.
		/// </summary>
		protected virtual void OnDetaching()
		{
		}

		/// <summary>
		/// Attaches to <paramref name="dependencyObject"/>, which must be of the action's associated type.
		/// </summary>
		public void Attach(DependencyObject dependencyObject)
		{
			if (ReferenceEquals(dependencyObject, AssociatedObject))
			{
				return;
			}
			if (AssociatedObject != null)
			{
				throw new InvalidOperationException("An action can be attached to one element only.");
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
		/// Creates a new action of the same type (freezable clone).
		/// </summary>
		protected override Freezable CreateInstanceCore()
		{
			return (Freezable)Activator.CreateInstance(GetType());
		}
	}

	/// <summary>
	/// An action whose trigger is attached to an element of type <typeparamref name="T"/>.
	/// </summary>
	public abstract class TriggerAction<T> : TriggerAction where T : DependencyObject
	{
		/// <summary>
		/// Creates the action.
		/// </summary>
		protected TriggerAction()
			: base(typeof(T))
		{
		}

		/// <summary>
		/// The element the action's trigger is attached to, or null.
		/// </summary>
		protected new T AssociatedObject
		{
			get { return (T)base.AssociatedObject; }
		}
	}
}
