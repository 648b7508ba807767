/*
 * Declares contracts for publishing and subscribing to events keyed by their type, both as
 * singleton services, and each exposes Global to fetch its singleton from ServiceRegistry.Global.
 * Handlers may be synchronous Actions or Task-returning Funcs, each with a matching Unsubscribe.
 */
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Interfaces;

public interface IEventPublisher: ISingletonService
{
    bool Publish<TEvent>(TEvent eventToPublish);
    Task<bool> PublishAsync<TEvent>(TEvent eventToPublish, CancellationToken cancellationToken = default);
    static IEventPublisher Global => ServiceRegistry.Global.GetSingletonService<IEventPublisher>();
}

public interface IEventSubscriber: ISingletonService
{
    void Subscribe<TEvent>(Action<TEvent> handler);
    void Subscribe<TEvent>(Func<TEvent, Task> handler);
    void Unsubscribe<TEvent>(Action<TEvent> handler);
    void Unsubscribe<TEvent>(Func<TEvent, Task> handler);
    
    static IEventSubscriber Global => ServiceRegistry.Global.GetSingletonService<IEventSubscriber>();
}
