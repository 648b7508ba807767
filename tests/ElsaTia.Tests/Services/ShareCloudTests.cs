using System;
using System.Collections.Generic;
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

	private static readonly string Internals = "RENVETIX.ElsaTia.Common.ShareCloud.Internal.Implementations.";

	[Fact]
	public void ProjectFilesDeletedLocallyAreReturnedAsRemoved()
	{
		var folder = Path.Combine(Path.GetTempPath(), "ElsaTia.Tests.ShareCloud." + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		try
		{
			File.WriteAllText(Path.Combine(folder, "project.atlproj"), "the project");
			File.WriteAllText(Path.Combine(folder, "document.txt"), "a document");
			var type = typeof(ShareCloudException).Assembly.GetType(Internals + "ProjectInfo")!;
			var projectInfo = type.GetConstructors().Single(c => c.GetParameters().Length == 6)
				.Invoke(new object[] { Guid.NewGuid(), Guid.NewGuid(), new Dictionary<string, string>(), "secret", null, null });
			type.GetProperty("ProjectFolderPath")!.SetValue(projectInfo, folder);
			var update = type.GetMethod("UpdateFileInfos")!;
			Assert.Empty((IList<string>)update.Invoke(projectInfo, null)!);

			File.Delete(Path.Combine(folder, "document.txt"));
			Assert.Single((IList<string>)update.Invoke(projectInfo, null)!);
			Assert.Single((System.Collections.IEnumerable)type.GetProperty("FileInfos")!.GetValue(projectInfo)!);
		}
		finally
		{
			Directory.Delete(folder, true);
		}
	}

	[Fact]
	public void FileStorageListsTheFilesOfAProject()
	{
		var root = Path.Combine(Path.GetTempPath(), "ElsaTia.Tests.ShareCloud." + Guid.NewGuid().ToString("N"));
		Guid owner = Guid.NewGuid(), cloud = Guid.NewGuid();
		Directory.CreateDirectory(Path.Combine(root, owner.ToString(), cloud.ToString()));
		try
		{
			File.WriteAllText(Path.Combine(root, owner.ToString(), cloud.ToString(), "ABC.atlproj"), "stored");
			var storage = Activator.CreateInstance(typeof(ShareCloudException).Assembly.GetType(Internals + "FileStorageProvider")!, root)!;
			Assert.Equal(new[] { "ABC.atlproj" }, Call<IEnumerable<string>>(storage, "ListAsync", (Guid?)owner, (Guid?)cloud, CancellationToken.None));
			Assert.Equal(new[] { cloud.ToString() }, Call<IEnumerable<string>>(storage, "ListAsync", (Guid?)owner, null, CancellationToken.None));
		}
		finally
		{
			Directory.Delete(root, true);
		}
	}
}
