using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using Xunit;

namespace RENVETIX.ElsaTia.Tests.Services;

/// <summary>
/// ActionRequests handled in process by the program's action processors (parts 003 and 049): a
/// text (a project bundle's model description) normalized by the import/export processor, and a
/// request that names no action, which comes back with the processor's error. (The text and core
/// processors wait for enum values of other parts; see the report.)
/// </summary>
[Collection("Services")]
public class ActionProcessorTests
{
	private const string Model =
		"<storedHU version=\"24.0.0\" name=\"Study\"><memos /><documents count=\"1\" /><users><user name=\"Anna\" id=\"1\" /></users></storedHU>";

	[Fact]
	public async Task TextRequestGoesThroughItsProcessorAndReturnsItsReply()
	{
		var processor = new ImportExportActionProcessor();
		var request = new ActionRequest
		{
			RequestId = "normalize-" + Guid.NewGuid(),
			ImportExport = new ImportExportRequest
			{
				NormalizeProjectBundleModel = new ImportExportRequest.Types.NormalizeProjectBundleModel { ModelDescription = Model }
			}
		};
		Assert.True(processor.CanHandleRequest(request));

		var reply = await processor.ProcessAsync(request, request.RequestId, new ProgressSync<ActionReply>(_ => { }));

		Assert.Null(reply.ExceptionInfo);
		Assert.Equal(request.RequestId, reply.ReplyId);
		Assert.True(reply.Complete);
		var normalized = reply.ImportExport.NormalizeProjectBundleModel.NormalizedModelDescription;
		// The model's parts come in the bundle's order: users, documents, memos.
		var users = normalized.IndexOf("<users", StringComparison.Ordinal);
		var documents = normalized.IndexOf("<documents", StringComparison.Ordinal);
		var memos = normalized.IndexOf("<memos", StringComparison.Ordinal);
		Assert.True(users >= 0 && users < documents && documents < memos, normalized);
		Assert.Contains("Anna", normalized);
	}

	[Fact]
	public void RequestForNoKnownActionComesBackWithTheProcessorsError()
	{
		var processor = new ImportExportActionProcessor();
		var request = new ActionRequest { RequestId = "unknown-" + Guid.NewGuid(), ImportExport = new ImportExportRequest() };

		var reply = processor.Process(request, null);

		Assert.NotNull(reply.ExceptionInfo);
		Assert.Contains("Could not determine correct method to call", reply.ExceptionInfo.Exception.Description);
	}
}
