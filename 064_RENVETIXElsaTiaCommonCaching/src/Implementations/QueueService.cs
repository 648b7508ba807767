/*
 * Base for the queue backends. Subclasses store and fetch messages, then call OnMessageEnqueued
 * after each store so that MessageEnqueued subscribers learn which channel changed. Subclass
 * constructors call IntegrityCheck, which sends a test message round trip through the subclass's
 * own methods only when trace logging is on.
 */
using NLog;
using RENVETIX.ElsaTia.Common.Caching.Interfaces;
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Caching.Implementations;

public abstract class QueueService: IQueueService
{
	private static readonly Logger Log = LogManager.GetCurrentClassLogger();

	public abstract Task<string?> DequeueAsync(string channel, CancellationToken cancellationToken = default);

	public abstract Task EnqueueAsync(string channel, string message, CancellationToken cancellationToken = default);

	public abstract Task DeleteChannelAsync(string channel, CancellationToken cancellationToken = default);

	public delegate void QueueServiceEventHandler(string channel);

	/// <summary>
	/// Handlers get only the channel name, so they have to dequeue to read the message.
	/// </summary>
	public event QueueServiceEventHandler? MessageEnqueued;

	protected void IntegrityCheck()
	{
		if (Log.IsTraceEnabled)
		{
			// Wait blocks the constructor, and a failed check surfaces wrapped in an
			// AggregateException. No handlers can be attached yet, so the test enqueue raises no
			// event.
			IntegrityCheckAsync().Wait();
			Log.Trace("➡️  {ClassName} initialized and verified", GetType().Name);
		}
		else
			Log.Info("➡️  {ClassName} initialized", GetType().Name);
	}

	private async Task IntegrityCheckAsync()
	{
		// A GUID-based channel name keeps the test away from real channels, and the test channel
		// is deleted afterwards.
		var testChannelName = $"integrityTestChannel-{Guid.NewGuid()}";
		await EnqueueAsync(testChannelName, "Hello world");
		if (await DequeueAsync(testChannelName) != "Hello world")
			throw new InvalidOperationException("Queue service integrity check failed");
		await DeleteChannelAsync(testChannelName);
	}

	protected void OnMessageEnqueued(string channel)
	{
		// Copying the event to a local first means an unsubscribe between the null check and the
		// call cannot leave a null handler.
		var handler = MessageEnqueued;
		if (handler is null)
			return;
		if (Log.IsDebugEnabled)
			Log.Debug("Dispatching event for channel {Name}", channel);
		handler(channel);
	}
}
