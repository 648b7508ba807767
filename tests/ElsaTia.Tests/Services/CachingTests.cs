using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common.Caching.Implementations;
using RENVETIX.ElsaTia.Common.Caching.Interfaces;
using Xunit;

namespace RENVETIX.ElsaTia.Tests.Services;

/// <summary>
/// The cache service (part 064 on the EasyCaching stand-ins of stubs/EasyCaching) stores, reads
/// and expires an item in memory and on a Redis server on localhost; the queue services pass
/// messages in order.
/// </summary>
[Collection("Services")]
public class CachingTests : IClassFixture<RedisServerFixture>
{
	private readonly RedisServerFixture Redis;

	public CachingTests(RedisServerFixture redis) => Redis = redis;

	/// <summary>The cache service for a connection (null: memory), made as ICacheService.Setup makes it.</summary>
	private static ICacheService CacheFor(Uri connectionUri)
		=> (ICacheService)Activator.CreateInstance(typeof(CacheService),
			System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new object[] { connectionUri }, null);

	private static async Task StoresReadsAndExpiresAsync(ICacheService cache)
	{
		var key = "request " + Guid.NewGuid();
		Assert.Null(await cache.GetStringAsync(key));

		await cache.SetStringAsync(key, "the reply");
		Assert.Equal("the reply", await cache.GetStringAsync(key));

		var shortKey = "short-lived " + Guid.NewGuid();
		await cache.SetStringAsync(shortKey, "gone soon", TimeSpan.FromSeconds(1));
		Assert.Equal("gone soon", await cache.GetStringAsync(shortKey));
		Thread.Sleep(1600);
		Assert.Null(await cache.GetStringAsync(shortKey));
		Assert.Equal("the reply", await cache.GetStringAsync(key));
	}

	[Fact]
	public Task MemoryCacheStoresReadsAndExpires() => StoresReadsAndExpiresAsync(CacheFor(null));

	[Fact]
	public async Task RedisCacheStoresReadsAndExpires()
	{
		var cache = CacheFor(new Uri($"redis://localhost:{Redis.Port}"));
		await StoresReadsAndExpiresAsync(cache);

		// The item is on the server: a second service on the same server reads it.
		var key = "shared " + Guid.NewGuid();
		await cache.SetStringAsync(key, "on the server");
		Assert.Equal("on the server", await CacheFor(new Uri($"redis://localhost:{Redis.Port}")).GetStringAsync(key));
	}

	private static async Task PassesMessagesInOrderAsync(QueueService queue)
	{
		var channel = "channel-" + Guid.NewGuid();
		var enqueued = 0;
		queue.MessageEnqueued += c => { if (c == channel) Interlocked.Increment(ref enqueued); };
		foreach (var message in new[] { "first", "second", "third" })
			await queue.EnqueueAsync(channel, message);

		Assert.Equal(3, enqueued);
		Assert.Equal("first", await queue.DequeueAsync(channel));
		Assert.Equal("second", await queue.DequeueAsync(channel));
		Assert.Equal("third", await queue.DequeueAsync(channel));
		Assert.Null(await queue.DequeueAsync(channel));

		await queue.EnqueueAsync(channel, "dropped");
		await queue.DeleteChannelAsync(channel);
		Assert.Null(await queue.DequeueAsync(channel));
	}

	[Fact]
	public Task InMemoryQueuePassesMessagesInOrder() => PassesMessagesInOrderAsync(new InMemoryQueueService());

	[Fact]
	public async Task InMemoryQueueKeepsMessagesEnqueuedAtOnce()
	{
		var queue = new InMemoryQueueService();
		var channel = "channel-" + Guid.NewGuid();
		await Task.WhenAll(Enumerable.Range(0, 20000).Select(i => queue.EnqueueAsync(channel, "message " + i)));

		var received = 0;
		while (await queue.DequeueAsync(channel) is not null)
			received++;
		Assert.Equal(20000, received);
	}

	[Fact]
	public Task RedisQueuePassesMessagesInOrder() => PassesMessagesInOrderAsync(new RedisQueueService(new Uri($"redis://localhost:{Redis.Port}")));
}
