/*
 * Defines the queue contract and picks a backend once per process. A configured Redis connection
 * string selects Redis, and if connecting fails it falls back to the in-memory queue. Without
 * Redis, the in-memory queue is used only when UseInMemoryQueue parses as true; otherwise Setup
 * throws. So unlike the cache, there is no silent fallback when nothing is configured.
 */
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Caching.Interfaces;

public interface IQueueService : ISingletonService
{
	public static IQueueService Global
	{
		get
		{
			// The fast path reads the registry without taking the lock.
			var untyped = ServiceRegistry.Global.GetSingletonService<IQueueService>();
			if (untyped is not null)
				return untyped;
			lock (SetupLock)
			{
				// Checking again inside the lock stops threads that were waiting from calling
				// Setup a second time, which would throw.
				return ServiceRegistry.Global.GetSingletonService<IQueueService>() ?? Setup();
			}
		}
	}

	private static bool Checked;

	private static readonly object SetupLock = new();

	Task<string?> DequeueAsync(string channel, CancellationToken cancellationToken = default);

	Task EnqueueAsync(string channel, string message, CancellationToken cancellationToken = default);

	Task DeleteChannelAsync(string channel, CancellationToken cancellationToken = default);

	public static IQueueService Setup()
	{
		// Checked is set before anything is built, so after a failed Setup every later Global
		// access throws "already set up".
		if (Checked)
			throw new InvalidOperationException("Queue service already set up");
		Checked = true;
		var log = NLog.LogManager.GetCurrentClassLogger();
		IQueueService queueService;
		var connectionString = ApplicationConfiguration.Get<RedisConfigurationParameter>();
		if (connectionString is not null && !string.IsNullOrWhiteSpace(connectionString)) {
			log.Info("Using Redis cache. Connection string: {0}", connectionString);
			try
			{
				// A malformed connection string throws inside this try as well, so it also ends up
				// on the in-memory queue.
				queueService = new Implementations.RedisQueueService(new Uri(connectionString));
			}
			catch(Exception e)
			{
				log.Error(e, "Failed to connect to Redis, using InMemoryQueueService instead");
				queueService = new Implementations.InMemoryQueueService();
			}
		}
		else if(ApplicationConfiguration.Get<UseInMemoryQueueConfigurationParameter>() is { } useInMemoryQueueString && bool.TryParse(useInMemoryQueueString, out var useInMemoryQueue) && useInMemoryQueue) {
			log.Info("Using in-memory queue");
			queueService = new Implementations.InMemoryQueueService();
		}
		else
			throw new InvalidOperationException("No queue service available");
		ServiceRegistry.Global.RegisterSingletonService(queueService);
		return queueService;
	}
}
