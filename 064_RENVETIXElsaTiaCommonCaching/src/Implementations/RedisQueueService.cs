/*
 * Backs queues with Redis lists, using each channel name as a list key. Enqueue pushes on the
 * right and dequeue pops on the left, which keeps FIFO order, and deleting a channel deletes the
 * key. Every process that uses the same server sees the same queues, but MessageEnqueued fires
 * only in the process that did the enqueue. The constructor connects synchronously and refuses a
 * connection that is not established.
 */
using NLog;
using StackExchange.Redis;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Caching.Implementations;

public class RedisQueueService : QueueService
{
	private static readonly Logger Log = LogManager.GetCurrentClassLogger();
	private readonly IConnectionMultiplexer connectionMultiplexer;
	private readonly IDatabase db;

	public RedisQueueService(Uri connectionUri)
	{
		if (Log.IsDebugEnabled)
			Log.Debug("Connecting to Redis at {Uri} ...", connectionUri);
		// Only the host, the port and the "https" check come from the URI; any path or user info
		// is ignored.
		var options = new ConfigurationOptions
		{
			EndPoints = { $"{connectionUri.Host}:{connectionUri.Port}" },
			ConnectTimeout = 1000,
			Ssl = connectionUri.Scheme == "https"
		};
		var redis = ConnectionMultiplexer.Connect(options);
		if (redis is not { IsConnected: true } || redis.GetDatabase() is not { } dbConnection)
			throw new InvalidOperationException("Failed to connect to Redis");
		connectionMultiplexer = redis;
		db = dbConnection;
		IntegrityCheck();
	}

	public override async Task EnqueueAsync(string channel, string message, CancellationToken cancellationToken = default)
	{
		if (db is null)
			throw new InvalidOperationException("Redis connection not established");
		if (Log.IsDebugEnabled)
			Log.Debug("Enqueueing message to channel {Channel} ...", channel);
		// RPUSH creates the list the first time a channel is used.
		await db.ListRightPushAsync(channel, message);
		if (Log.IsDebugEnabled)
			Log.Debug("... message enqueued to channel {Channel}", channel);
		OnMessageEnqueued(channel);
	}

	public override async Task<string?> DequeueAsync(string channel, CancellationToken cancellationToken = default)
	{
		if (db is null)
			throw new InvalidOperationException("Redis connection not established");
		// Popping from an empty or missing list gives a null RedisValue, which converts to a null
		// string.
		return await db.ListLeftPopAsync(channel);
	}

	public override async Task DeleteChannelAsync(string channel, CancellationToken cancellationToken = default)
	{
		if (db is null)
			throw new InvalidOperationException("Redis connection not established");
		// Deleting the key also drops any messages that were never dequeued.
		await db.KeyDeleteAsync(channel);
	}
}
