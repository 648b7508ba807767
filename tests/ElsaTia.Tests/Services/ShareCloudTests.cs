using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common.ShareCloud;
using RENVETIX.ElsaTia.Stubs.S3Server;
using Xunit;

namespace RENVETIX.ElsaTia.Tests.Services;

/// <summary>
/// The share cloud (part 067) as its initializer builds it: the service's transporter compresses
/// and encrypts a project file with the project's secret, uploads it to the storage address that
/// the share cloud API hands out (here an object of the local S3 replacement, stubs/S3Server),
/// and downloads and decrypts it again. The API part of the service acts for the owner of the
/// program's lease; the test run has no lease, so the service refuses to name an owner.
/// </summary>
[Collection("Services")]
public class ShareCloudTests
{
	private static T Call<T>(object target, string name, params object[] arguments)
	{
		var method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			.Single(m => m.Name == name && m.GetParameters().Length == arguments.Length);
		return ((Task<T>)method.Invoke(target, arguments)).GetAwaiter().GetResult();
	}

	[Fact]
	public async Task UploadsAndDownloadsAFileThroughTheLocalReplacement()
	{
		var service = AssemblyInitializer.CreateShareCloudService();
		var transporter = service.GetType().GetField("ShareCloudTransporter", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(service)!;

		await using var server = await LocalS3Server.StartAsync();
		var content = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("A project file's content. ", 200)));
		var secret = "project-secret-" + Guid.NewGuid().ToString("N");
		var address = new Uri(server.Endpoint, "share-cloud/" + Guid.NewGuid() + "/project.atlproj");

		var uploaded = await Task.Run(() => Call<long>(transporter, "UploadAsync", address, new MemoryStream(content), secret, null, CancellationToken.None));
		Assert.True(uploaded > 0);
		var stored = Assert.Single(server.Objects).Value.Data;
		Assert.Equal(uploaded, stored.Length);
		Assert.False(Encoding.UTF8.GetString(stored).Contains("project file"), "the stored object is encrypted");

		var downloaded = new MemoryStream();
		Assert.True(await Task.Run(() => Call<bool>(transporter, "DownloadAsync", address, uploaded, downloaded, secret, null, CancellationToken.None)));
		Assert.Equal(content, downloaded.ToArray());

		// No lease: the service names no owner, so its API calls (which need one) don't run.
		Assert.Throws<TargetInvocationException>(() => service.GetType().GetProperty("OwnerId")!.GetValue(service));
	}
}
