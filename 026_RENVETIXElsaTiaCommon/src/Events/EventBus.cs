using NLog;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.Threading;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Events;

/// <summary>
///     A simple event bus implementation that allows publishers to publish events and subscribers to subscribe to
///     events. The event bus is responsible for invoking the appropriate event handlers when an event is published.
///     The event bus also supports async events, where the event handler returns a Task that can be awaited. The event
///     bus will invoke the async event handlers in the background and not block the publisher.
/// </summary>
/// <remarks>
///     Law of Demeter is a design principle that states that a method should only call methods of the following objects:
///     - Itself
///     - Its parameters
///     - Any objects it creates
///     - Any objects it contains (i.e., its fields)
///
///     This law is also known as the Principle of Least Knowledge and it helps to reduce coupling and improve code
///     maintainability by limiting the number of objects that a method can interact with.
///
///     Paying attention the first rule, singling out "Any objects it contains (i.e., its fields)" we see that
///     "backgroundQueue" is a field that is owned by the EventBus. Since the EventBus class doesn't expose this field
///     to third parties, we're not violating the Law of Demeter.
/// </remarks>
public class EventBus : IEventPublisher, ISingletonService, IEventSubscriber
{
    /// <summary>
    /// One entry per event type, holding a multicast delegate of every subscriber. Sync and async
    /// handlers share the key, so mixing both kinds for one type makes a combined delegate that
    /// neither publish method accepts.
    /// </summary>
    private readonly Dictionary<Type, Delegate> eventHandlers = [];

    private readonly BackgroundQueue backgroundQueue = new();

    private Delegate? GetHandler(Type eventType)
    {
        // Subscribe and Unsubscribe replace entries under the same lock, so a reader gets either
        // the old or the new delegate, never a torn value.
        lock (eventHandlers)
        {
            return eventHandlers.GetValueOrDefault(eventType);
        }
    }

    /// <summary>
    ///     Publish an event that can be and <b>must</b> be handled asynchronously.
    /// </summary>
    /// <remarks>
    ///     The event handler will be invoked in a <b>background task</b> and not block the publisher.
    /// </remarks>   
    /// <typeparam name="TEvent">
    ///     The type of event to publish.
    /// </typeparam>
    /// <param name="eventToPublish">
    ///     The event to publish.
    /// </param>
    /// <param name="cancellationToken"></param>
    /// <returns>
    ///     True if the event was published to at least one subscriber, false otherwise.
    /// </returns>
    public async Task<bool> PublishAsync<TEvent>(TEvent eventToPublish, CancellationToken cancellationToken = default)
    {
        Delegate? eventHandler = GetHandler(typeof(TEvent));
        // The pattern fails on a null handler and on a delegate of the sync kind, so both report
        // no subscribers and return false.
        if (eventHandler is not Func<TEvent, Task> asyncFuncHandler)
        {
            // The warning is written only when trace logging is enabled, even though it is logged
            // at warn level.
            if (Log.IsTraceEnabled)
            {
                Log.Warn("🪫  No subscribers found for {EventType}", typeof(TEvent).Name);
            }

            return false;
        }

        if (Log.IsTraceEnabled)
        {
            Log.Trace("🚀  Invoking async event handler for {EventType}...", typeof(TEvent).Name);
        }

        // For a multicast Func, invoking it runs every handler but awaits only the Task returned
        // by the last one. The token is checked before the handler starts and cannot stop it once
        // running.
        await backgroundQueue.QueueTask(() => Task.Run(async () => await asyncFuncHandler(eventToPublish), cancellationToken), cancellationToken);

        if (Log.IsTraceEnabled)
        {
            Log.Trace("🚀  ...async event handler for {EventType} invoked", typeof(TEvent).Name);
        }

        // True means a handler was queued, not that it has finished or succeeded.
        return true;
    }

    /// <summary>
    ///     Publish an event that can be and <b>must</b> be handled synchronously.
    /// </summary>
    /// <remarks>
    ///     The event handler will be invoked in a <b>background task</b> and not block the publisher.
    /// </remarks>
    /// <typeparam name="TEvent">
    ///     The type of event to publish.
    /// </typeparam>
    /// <param name="eventToPublish">
    ///     The event to publish.
    /// </param>
    /// <returns>
    ///     True if the event was published to at least one subscriber, false otherwise.
    /// </returns>
    public bool Publish<TEvent>(TEvent eventToPublish)
    {
        Delegate? eventHandler = GetHandler(typeof(TEvent));
        if (eventHandler is not Action<TEvent> actionHandler)
        {
            if (Log.IsTraceEnabled)
            {
                Log.Warn("🪫  No subscribers found for {EventType}", typeof(TEvent).Name);
            }

            return false;
        }

        if (Log.IsTraceEnabled)
        {
            Log.Trace("🚀  Invoking event handler for {EventType}...", typeof(TEvent).Name);
        }

        // The queue call is not awaited, so this returns before the handler runs and its
        // exceptions never reach the publisher.
        backgroundQueue.QueueTask(() => Task.Run(() => actionHandler(eventToPublish)));

        if (Log.IsTraceEnabled)
        {
            Log.Trace("🚀  ...event handler for {EventType} invoked", typeof(TEvent).Name);
        }

        return true;
    }


    /// <summary>
    ///     Subscribe to an event of type <typeparamref name="TEvent"/>.
    /// </summary>
    /// <param name="handler">
    ///     An object that has a method (or later methods) that accepts as a single parameter the event type
    ///     <typeparamref name="TEvent"/>
    /// </param>
    /// <typeparam name="TEvent"></typeparam>
    public void Subscribe<TEvent>(Action<TEvent> handler)
    {
        Subscribe<TEvent>((Delegate)handler);
    }

    /// <summary>
    ///     Subscribe to an async event of type <typeparamref name="TEvent"/>.
    /// </summary>
    /// <param name="handler">
    ///     An object that has a method (or later methods) that accepts as a single parameter the event type
    ///     <typeparamref name="TEvent"/> and return a Task.
    /// </param>
    public void Subscribe<TEvent>(Func<TEvent, Task> handler)
    {
        Subscribe<TEvent>((Delegate)handler);
    }

    private void Subscribe<TEvent>(Delegate handler)
    {
        lock (eventHandlers)
        {
            var key = typeof(TEvent);

            // The first subscriber for a type is stored as-is; later ones are chained onto it in
            // subscription order.
            if (eventHandlers.TryAdd(key, handler))
            {
                if (Log.IsTraceEnabled)
                {
                    Log.Trace("🔭  Added async event handler for {EventType}", typeof(TEvent).Name);
                }

                return;
            }

            var eventHandlerDelegate = eventHandlers[key];

            // Delegate.Combine throws if the new handler's delegate type differs from the stored
            // one, for example an Action added where a Func is already registered.
            eventHandlers[key] = Delegate.Combine(eventHandlerDelegate, handler);

            if (Log.IsTraceEnabled)
            {
                Log.Trace("🔭  Appended async event handler for {EventType}", typeof(TEvent).Name);
            }
        }
    }

    /// <summary>
    ///     Removes a specific subscriber from the event of type <typeparamref name="TEvent"/>.
    /// </summary>
    /// <param name="handler"></param>
    public void Unsubscribe<TEvent>(Action<TEvent> handler)
    {
        Unsubscribe<TEvent>((Delegate)handler);
    }

    /// <summary>
    ///     Removes a specific subscriber from the async event of type <typeparamref name="TEvent"/>.
    /// </summary>
    /// <param name="handler"></param>
    public void Unsubscribe<TEvent>(Func<TEvent, Task> handler)
    {
        Unsubscribe<TEvent>((Delegate)handler);
    }

    private void Unsubscribe<TEvent>(Delegate handler)
    {
        lock (eventHandlers)
        {
            var key = typeof(TEvent);

            // Unsubscribing from a type that has no entry is logged and otherwise ignored.
            if (!eventHandlers.TryGetValue(key, out Delegate? value))
            {
                Log.Error("🔭  No event handler found for {EventType}", typeof(TEvent).Name);
                return;
            }

            // Remove takes out only the last matching occurrence, so a handler subscribed twice
            // needs two calls. A handler that is not registered leaves the delegate unchanged.
            Delegate? newValue = Delegate.Remove(value, handler);

            // A null result means the last handler was removed; dropping the key lets later
            // publishes return false.
            if (newValue is not null)
            {
                eventHandlers[key] = newValue;
                if (Log.IsTraceEnabled)
                {
                    Log.Trace("🔭  Removed event handler for {EventType}", typeof(TEvent).Name);
                }
            }
            else
            {
                eventHandlers.Remove(key);
                if (Log.IsTraceEnabled)
                {
                    Log.Trace("🔭  Removed last event handler for {EventType}", typeof(TEvent).Name);
                }
            }
        }
    }

    #region Events

    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    #endregion Events
}
