// Test-run stand-in for WindowsBase's WeakEventManager (System.Windows), written from the program's
// callers (the model's TransactionWeakEventManager): one manager per type and thread, which listens
// to a source strongly while it has handlers for it and holds the handlers' targets weakly.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Threading;

namespace System.Windows
{
	/// <summary>Base of managers that deliver a source's event to handlers held weakly.</summary>
	public abstract class WeakEventManager : DispatcherObject
	{
		[ThreadStatic]
		private static Dictionary<Type, WeakEventManager> _managers;

		private readonly ConditionalWeakTable<object, ListenerList> Lists = new ConditionalWeakTable<object, ListenerList>();

		/// <summary>Makes a manager of the calling thread.</summary>
		protected WeakEventManager()
		{
		}

		/// <summary>The calling thread's manager of the given type, or null before one is set.</summary>
		protected static WeakEventManager GetCurrentManager(Type managerType)
		{
			WeakEventManager manager = null;
			_managers?.TryGetValue(managerType, out manager);
			return manager;
		}

		/// <summary>Sets the calling thread's manager of the given type.</summary>
		protected static void SetCurrentManager(Type managerType, WeakEventManager manager)
		{
			(_managers ??= new Dictionary<Type, WeakEventManager>())[managerType] = manager;
		}

		/// <summary>Starts listening to the source's event (its first handler came).</summary>
		protected abstract void StartListening(object source);

		/// <summary>Stops listening to the source's event (its last handler went).</summary>
		protected abstract void StopListening(object source);

		/// <summary>Makes the list that keeps one source's handlers.</summary>
		protected virtual ListenerList NewListenerList() => new ListenerList();

		/// <summary>Adds a handler for the source's event, listening to the source with the first one.</summary>
		protected void ProtectedAddHandler(object source, Delegate handler)
		{
			if (handler == null)
				throw new ArgumentNullException(nameof(handler));
			bool first;
			lock (Lists)
			{
				first = !Lists.TryGetValue(source, out var list);
				if (first)
				{
					list = NewListenerList();
					Lists.Add(source, list);
				}
				list.AddHandler(handler);
			}
			if (first)
				StartListening(source);
		}

		/// <summary>Removes a handler for the source's event, and stops listening with the last one.</summary>
		protected void ProtectedRemoveHandler(object source, Delegate handler)
		{
			if (handler == null)
				throw new ArgumentNullException(nameof(handler));
			bool last = false;
			lock (Lists)
			{
				if (Lists.TryGetValue(source, out var list))
				{
					list.RemoveHandler(handler);
					last = list.IsEmpty;
					if (last)
						Lists.Remove(source);
				}
			}
			if (last)
				StopListening(source);
		}

		/// <summary>Delivers the event of the sender to its handlers whose targets still live.</summary>
		protected void DeliverEvent(object sender, EventArgs args)
		{
			ListenerList list;
			lock (Lists)
			{
				if (!Lists.TryGetValue(sender, out list))
					return;
			}
			bool emptied = list.DeliverEvent(sender, args);
			if (emptied)
			{
				lock (Lists)
				{
					if (!list.IsEmpty)
						return;
					Lists.Remove(sender);
				}
				StopListening(sender);
			}
		}

		/// <summary>The handlers of one source, their targets held weakly.</summary>
		protected class ListenerList
		{
			private readonly List<Listener> Listeners = new List<Listener>();

			/// <summary>Whether no handler is left.</summary>
			public bool IsEmpty
			{
				get
				{
					lock (Listeners)
						return Listeners.Count == 0;
				}
			}

			/// <summary>Adds a handler.</summary>
			public void AddHandler(Delegate handler)
			{
				lock (Listeners)
				{
					foreach (var single in handler.GetInvocationList())
						Listeners.Add(new Listener(single));
				}
			}

			/// <summary>Removes one registration of the handler.</summary>
			public void RemoveHandler(Delegate handler)
			{
				lock (Listeners)
				{
					foreach (var single in handler.GetInvocationList())
					{
						var index = Listeners.FindIndex(l => l.Matches(single));
						if (index >= 0)
							Listeners.RemoveAt(index);
					}
				}
			}

			/// <summary>Calls the live handlers, drops those whose targets are gone; true when none is left.</summary>
			internal bool DeliverEvent(object sender, EventArgs args)
			{
				Listener[] listeners;
				lock (Listeners)
				{
					Listeners.RemoveAll(l => !l.IsAlive);
					listeners = Listeners.ToArray();
				}
				foreach (var listener in listeners)
				{
					var handler = listener.Create();
					if (handler != null)
						Invoke(handler, sender, args);
				}
				return IsEmpty;
			}

			/// <summary>Calls one handler.</summary>
			protected virtual void Invoke(Delegate handler, object sender, EventArgs args) => handler.DynamicInvoke(sender, args);

			private sealed class Listener
			{
				private readonly WeakReference Target;
				private readonly MethodInfo Method;
				private readonly Type DelegateType;

				public Listener(Delegate handler)
				{
					Target = handler.Target == null ? null : new WeakReference(handler.Target);
					Method = handler.Method;
					DelegateType = handler.GetType();
				}

				public bool IsAlive => Target == null || Target.IsAlive;

				public bool Matches(Delegate handler) =>
					handler.Method == Method && handler.GetType() == DelegateType && ReferenceEquals(handler.Target, Target?.Target);

				public Delegate Create()
				{
					if (Target == null)
						return Delegate.CreateDelegate(DelegateType, Method);
					var target = Target.Target;
					return target == null ? null : Delegate.CreateDelegate(DelegateType, target, Method);
				}
			}
		}

		/// <summary>A list of <see cref="EventHandler{TEventArgs}"/> handlers.</summary>
		protected class ListenerList<TEventArgs> : ListenerList where TEventArgs : EventArgs
		{
			/// <summary>Makes an empty list.</summary>
			public ListenerList()
			{
			}

			/// <inheritdoc/>
			protected override void Invoke(Delegate handler, object sender, EventArgs args) =>
				((EventHandler<TEventArgs>)handler)(sender, (TEventArgs)args);
		}
	}
}
