using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Implementations.Internal;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;
using RENVETIX.ElsaTia.Stubs.S3Server;
using Xunit;

namespace RENVETIX.ElsaTia.Tests.Services;

/// <summary>
/// The processing cloud's storage (part 027): the file storage in a folder, and the S3 storage
/// against the local S3 replacement (stubs/S3Server), reached through the AWS SDK's endpoint
/// setting, each put, list, read and delete an item.
/// </summary>
[Collection("Services")]
public class StorageTests
{
	private static async Task PutListReadDeleteAsync(IStorageProvider storage, string prefix)
	{
		var key = prefix + "item-" + Guid.NewGuid().ToString("N");
		await storage.SaveAsync(key, TimeSpan.FromHours(1), new MemoryStream(Encoding.UTF8.GetBytes("stored content")),
			new Dictionary<string, string> { ["kind"] = "test" });

		var listed = (await storage.ListAsync(prefix)).ToList();
		Assert.Contains(listed, item => item.MatchesFileName(key.Split('/').Last()));

		var loaded = await storage.LoadAsync(key);
		Assert.NotNull(loaded);
		using (var reader = new StreamReader(loaded.Item1))
			Assert.Equal("stored content", await reader.ReadToEndAsync());
		Assert.Equal("test", loaded.Item2["kind"]);

		await storage.DeleteAsync(key);
		Assert.DoesNotContain(await storage.ListAsync(prefix), item => item.MatchesFileName(key.Split('/').Last()));
	}

	[Fact]
	public async Task FileStoragePutsListsReadsAndDeletes()
	{
		var folder = Path.Combine(Path.GetTempPath(), "ElsaTia.Tests.Storage." + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		try
		{
			var storage = IStorageProvider.Create(new Uri(folder));
			Assert.IsType<FileStorageProvider>(storage);
			await PutListReadDeleteAsync(storage, "Requests/");
		}
		finally
		{
			Directory.Delete(folder, true);
		}
	}

	[Fact]
	public async Task S3StoragePutsListsReadsAndDeletesOnTheLocalReplacement()
	{
		await using var server = await LocalS3Server.StartAsync();
		var settings = new Dictionary<string, string>
		{
			["RENVETIX_PREFER_AWS_CREDENTIALS"] = "1",
			["AWS_ACCESS_KEY_ID"] = "local-test-key",
			["AWS_SECRET_ACCESS_KEY"] = "local-test-secret",
			["AWS_ENDPOINT_URL_S3"] = server.Endpoint.ToString().TrimEnd('/')
		};
		foreach (var (name, value) in settings)
			Environment.SetEnvironmentVariable(name, value);
		try
		{
			var storage = new S3StorageProvider("elsatia-processing-eu");
			await PutListReadDeleteAsync(storage, "Requests/");
			Assert.Empty(server.Objects);
		}
		finally
		{
			foreach (var name in settings.Keys)
				Environment.SetEnvironmentVariable(name, null);
		}
	}

	[Fact]
	public async Task FileStorageKeepsAnItemWhoseKeyStartsWithAnExpiredOne()
	{
		var folder = Path.Combine(Path.GetTempPath(), "ElsaTia.Tests.Storage." + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		try
		{
			var storage = IStorageProvider.Create(new Uri(folder));
			await storage.SaveAsync("item1", TimeSpan.FromMilliseconds(1), new MemoryStream(Encoding.UTF8.GetBytes("expiring")));
			await storage.SaveAsync("item10", TimeSpan.FromHours(1), new MemoryStream(Encoding.UTF8.GetBytes("kept")));
			await Task.Delay(50);

			Assert.Null(await storage.LoadAsync("item1"));
			var kept = await storage.LoadAsync("item10");
			Assert.NotNull(kept);
			kept.Item1.Dispose();
		}
		finally
		{
			Directory.Delete(folder, true);
		}
	}
}
