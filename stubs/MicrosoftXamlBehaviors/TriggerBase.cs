// Stand-in for Microsoft.Xaml.Behaviors.TriggerBase and EventTrigger (XAML behaviors library): a
// trigger holds actions and invokes them; the event trigger does so when the named event of its
// element (or of SourceObject) is raised, with the event's arguments.
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace Microsoft.Xaml.Behaviors
{
	/// <summary>
	/// Base class of the triggers: attached to an element, invokes its <see cref="Actions"/>.
	/// </summary>
	[ContentProperty(nameof(Actions))]
	public abstract class TriggerBase : Animatable, IAttachedObject
	{
		private static readonly DependencyPropertyKey ActionsPropertyKey =
			DependencyProperty.RegisterReadOnly(nameof(Actions), typeof(TriggerActionCollection), typeof(TriggerBase), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies <see cref="Actions"/>.</summary>
		public static readonly DependencyProperty ActionsProperty = ActionsPropertyKey.DependencyProperty;

		private DependencyObject associatedObject;

		/// <summary>
		/// Creates the trigger with an empty action list.
		/// </summary>
		protected TriggerBase()
		{
			SetValue(ActionsPropertyKey, new TriggerActionCollection());
		}

		/// <summary>
		/// The actions run when the trigger fires.
		/// </summary>
		public TriggerActionCollection Actions
		{
			get { return (TriggerActionCollection)GetValue(ActionsProperty); }
		}

		/// <summary>
		/// The element the trigger is attached to, or null.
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
		/// Invokes every action with <paramref name="parameter"/>.
		/// </summary>
		protected void InvokeActions(object parameter)
		{
			foreach (TriggerAction action in Actions)
			{
				action.CallInvoke(parameter);
			}
		}

		/// <summary>
		/// Called after the trigger is attached.
		/// </summary>
		protected virtual void OnAttached()
		{
		}

		/// <summary>
		/// Called when the trigger is being detached.
		/// </summary>
		protected virtual void OnDetaching()
		{
		}

		/// <summary>
		/// Attaches the trigger and its actions to <paramref name="dependencyObject"/>.
		/// </summary>
		public void Attach(DependencyObject dependencyObject)
		{
			if (ReferenceEquals(dependencyObject, AssociatedObject))
			{
				return;
			}
			if (AssociatedObject != null)
			{
				throw new InvalidOperationException("A trigger can be attached to one element only.");
			}
			WritePreamble();
			associatedObject = dependencyObject;
			WritePostscript();
			Actions.Attach(dependencyObject);
			OnAttached();
		}

		/// <summary>
		/// Detaches the trigger and its actions.
		/// </summary>
		public void Detach()
		{
			OnDetaching();
			WritePreamble();
			associatedObject = null;
			WritePostscript();
			Actions.Detach();
		}
	}

	/// <summary>
	/// Invokes its actions when the event named <see cref="EventName"/> is raised on the element
	/// it is attached to, or on <see cref="SourceObject"/> when that is set.
	/// </summary>
	public class EventTrigger : TriggerBase
	{
		/// <summary>Identifies <see cref="EventName"/>.</summary>
		public static readonly DependencyProperty EventNameProperty =
			DependencyProperty.Register(nameof(EventName), typeof(string), typeof(EventTrigger), new FrameworkPropertyMetadata("Loaded", OnSourceChanged));

		/// <summary>Identifies <see cref="SourceObject"/>.</summary>
		public static readonly DependencyProperty SourceObjectProperty =
			DependencyProperty.Register(nameof(SourceObject), typeof(object), typeof(EventTrigger), new FrameworkPropertyMetadata(null, OnSourceChanged));

		private object hookedSource;
		private EventInfo hookedEvent;
		private Delegate handler;

		/// <summary>
		/// Creates the trigger.
		/// </summary>
		public EventTrigger()
		{
		}

		/// <summary>
		/// Creates the trigger for the event <paramref name="eventName"/>.
		/// </summary>
		public EventTrigger(string eventName)
		{
			EventName = eventName;
		}

		/// <summary>
		/// The name of the event that fires the trigger.
		/// </summary>
		public string EventName
		{
			get { return (string)GetValue(EventNameProperty); }
			set { SetValue(EventNameProperty, value); }
		}

		/// <summary>
		/// The object whose event is listened to; the associated element when null.
		/// </summary>
		public object SourceObject
		{
			get { return GetValue(SourceObjectProperty); }
			set { SetValue(SourceObjectProperty, value); }
		}

		/// <inheritdoc/>
		protected override void OnAttached()
		{
			base.OnAttached();
			Hook();
		}

		/// <inheritdoc/>
		protected override void OnDetaching()
		{
			Unhook();
			base.OnDetaching();
		}

		/// <summary>
		/// Invokes the actions with the event's arguments.
		/// </summary>
		protected virtual void OnEvent(EventArgs eventArgs)
		{
			InvokeActions(eventArgs);
		}

		/// <inheritdoc/>
		protected override Freezable CreateInstanceCore()
		{
			return new EventTrigger();
		}

		private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var trigger = (EventTrigger)d;
			if (trigger.AssociatedObject != null)
			{
				trigger.Unhook();
				trigger.Hook();
			}
		}

		private void Hook()
		{
			object source = SourceObject ?? AssociatedObject;
			string name = EventName;
			if (source == null || string.IsNullOrEmpty(name))
			{
				return;
			}
			EventInfo eventInfo = source.GetType().GetEvent(name);
			if (eventInfo == null)
			{
				throw new ArgumentException($"{source.GetType().Name} has no event {name}.");
			}
			MethodInfo invoke = eventInfo.EventHandlerType.GetMethod("Invoke");
			ParameterInfo[] parameters = invoke.GetParameters();
			if (parameters.Length != 2 || !typeof(EventArgs).IsAssignableFrom(parameters[1].ParameterType))
			{
				throw new ArgumentException($"The event {name} does not have an (object, EventArgs) signature.");
			}
			MethodInfo onEventRaised = typeof(EventTrigger).GetMethod(nameof(OnEventRaised), BindingFlags.Instance | BindingFlags.NonPublic);
			handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, onEventRaised);
			eventInfo.AddEventHandler(source, handler);
			hookedSource = source;
			hookedEvent = eventInfo;
		}

		private void Unhook()
		{
			if (hookedSource != null)
			{
				hookedEvent.RemoveEventHandler(hookedSource, handler);
			}
			hookedSource = null;
			hookedEvent = null;
			handler = null;
		}

		private void OnEventRaised(object sender, EventArgs eventArgs)
		{
			OnEvent(eventArgs);
		}
	}
}
