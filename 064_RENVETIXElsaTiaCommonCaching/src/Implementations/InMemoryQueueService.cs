/*
 * Keeps one FIFO queue of strings per channel in process memory. Each operation runs on the thread
 * pool and holds a lock on the dictionary for its whole read or update. A channel is created on
 * its first enqueue. Dequeuing from an unknown or empty channel gives null, not an exception.
 */
using NLog;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Caching.Implementations;

public class InMemoryQueueService : QueueService
{
	private static readonly Logger Log = LogManager.GetCurrentClassLogger();
	/// <summary>
	/// A plain dictionary guarded by locking on itself; the Task.Run bodies below can touch it from several
	/// threads at once.
	/// </summary>
	private readonly Dictionary<string, Queue<string>> queues = new();

	public InMemoryQueueService()
	{
		// Runs after the field initializers, so the dictionary already exists if the base check
		// enqueues and dequeues through it.
		IntegrityCheck();
	}

	public override async Task<string?> DequeueAsync(string channel, CancellationToken cancellationToken = default) =>
		await Task.Run<string?>(
			() =>
			{
				lock (queues)
				{
					if(queues.TryGetValue(channel, out var queue) && queue.Count > 0)
						return queue.Dequeue();
					return null;
				}
			},
			cancellationToken
		);

	public override async Task EnqueueAsync(string channel, string message, CancellationToken cancellationToken = default) =>
		await Task.Run(
			() =>
			{
				lock (queues)
				{
					if (!queues.TryGetValue(channel, out var queue))
					{
						queue = new Queue<string>();
						queues.Add(channel, queue);
					}
					queue.Enqueue(message);
				}
				// Raised after the lock is released, so subscriber code does not run while the
				// dictionary is locked.
				OnMessageEnqueued(channel);
			},
			cancellationToken
		);

	public override async Task DeleteChannelAsync(string channel, CancellationToken cancellationToken = default) =>
		await Task.Run(() => { lock (queues) { return queues.Remove(channel); } }, cancellationToken);
}
