/*
 * A RoutedCommand that also works through plain ICommand: the ICommand calls target the
 * keyboard-focused element, and its CanExecuteChanged is kept apart from WPF's requery mechanism.
 * Subscribers are held in a private event raised by OnCanExecuteChanged. They are also attached to
 * RoutedCommand's own CanExecuteChanged, which follows CommandManager.RequerySuggested, only when
 * the constructor flag asks for it.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI
{
	public class IntelligentRoutedCommand : RoutedCommand, ICommand
	{
		private static readonly DependencyObjectType UIElementType = DependencyObjectType.FromSystemType(typeof(UIElement));
		private static readonly DependencyObjectType ContentElementType = DependencyObjectType.FromSystemType(typeof(ContentElement));
		private static readonly DependencyObjectType UIElement3DType = DependencyObjectType.FromSystemType(typeof(UIElement3D));
		/// <summary>
		/// Set once at construction and read by both the add and remove accessors, so a handler is
		/// removed from the same events it was added to.
		/// </summary>
		private readonly bool TriggerDefaultCanExecuteChangedEvent;
		private EventHandler PrivateCanExecuteChanged;

		public IntelligentRoutedCommand(string name, Type ownerType) : this(name, ownerType, null) { }
		public IntelligentRoutedCommand(string name, Type ownerType, bool triggerDefaultCanExecuteChangedEvent) : this(name, ownerType, null, triggerDefaultCanExecuteChangedEvent) { }
		public IntelligentRoutedCommand(string name, Type ownerType, InputGestureCollection inputGestures) : this(name, ownerType, inputGestures, false) { }
		public IntelligentRoutedCommand(string name, Type ownerType, InputGestureCollection inputGestures, bool triggerDefaultCanExecuteChangedEvent) : base(name, ownerType, inputGestures)
		{
			TriggerDefaultCanExecuteChangedEvent = triggerDefaultCanExecuteChangedEvent;
		}

		bool ICommand.CanExecute(object parameter)
		{
			// The target is the focused element if it is a UIElement, ContentElement or
			// UIElement3D, and null otherwise.
			return CanExecute(parameter, FilterInputElement(Keyboard.FocusedElement));
		}

		void ICommand.Execute(object parameter)
		{
			Execute(parameter, FilterInputElement(Keyboard.FocusedElement));
		}

		event EventHandler ICommand.CanExecuteChanged
		{
			add
			{
				PrivateCanExecuteChanged += value;
				if (TriggerDefaultCanExecuteChangedEvent)
				{
					base.CanExecuteChanged += value;
				}
			}
			remove
			{
				PrivateCanExecuteChanged -= value;
				if (TriggerDefaultCanExecuteChangedEvent)
				{
					base.CanExecuteChanged -= value;
				}
			}
		}

		public void OnCanExecuteChanged(Dispatcher dispatcher)
		{
			// A null dispatcher is checked with Contract.RequiresNotNull. On the dispatcher's own
			// thread the handlers run at once; from any other thread they are queued with
			// BeginInvoke at Normal priority, and the call returns before they run.
			Contract.RequiresNotNull(dispatcher, nameof(dispatcher));

			if (dispatcher.CheckAccess())
			{
				InternalOnCanExecuteChanged();
			}
			else
			{
				dispatcher.BeginInvoke(new Action(InternalOnCanExecuteChanged), DispatcherPriority.Normal);
			}
		}

		private void InternalOnCanExecuteChanged()
		{
			var _PrivateCanExecuteChanged = System.Threading.Volatile.Read(ref PrivateCanExecuteChanged);

			if (_PrivateCanExecuteChanged != null)
				_PrivateCanExecuteChanged(this, EventArgs.Empty);
		}

		private static IInputElement FilterInputElement(IInputElement elem)
		{
			DependencyObject dependencyObject = elem as DependencyObject;
			if (dependencyObject == null)
			{
				return null;
			}
			if (UIElementType.IsInstanceOfType(dependencyObject))
			{
				return elem;
			}
			if (ContentElementType.IsInstanceOfType(dependencyObject))
			{
				return elem;
			}
			if (UIElement3DType.IsInstanceOfType(dependencyObject))
			{
				return elem;
			}
			return null;
		}

		public override string ToString()
		{
			// Appends the command's Name to the default type-based string.
			return base.ToString() + " : " + base.Name;
		}
	}
}
