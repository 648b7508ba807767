using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common;
using RENVETIX.ElsaTia.ProjectTransfer.LocationMapping;
using RENVETIX.ElsaTia.ProjectTransfer.MobileBundle.Import;
using RENVETIX.ElsaTia.ProjectTransfer.MobileTransferProject;
using RENVETIX.ElsaTia.ProjectTransfer.ProjectImport;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// Project exchange beside the REFI-QDA and transfer bundles: a mobile bundle migrated into a
/// project, a bundle model checked and normalised by the import/export processor, a legacy
/// project opened as a project.
/// </summary>
[Collection(CoreCollection.Name)]
public class ExchangeJobTests
{
	private readonly CoreStart Start;

	public ExchangeJobTests(CoreStart start) => Start = start;

	private string TemporaryFolder(string prefix)
	{
		var folder = Path.Combine(Start.Folder, prefix + "-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		return folder;
	}

	/// <summary>The model of a mobile bundle (storedHU, as MobileTransferProject and MobileBundleProjectProcessor read it):
	/// a text document with a quotation coded by one of two codes, and a memo.</summary>
	private const string MobileModel = """
		<storedHU version="1.0" creator="Android" creatorVersion="3.1">
		  <hermUnit name="Field study" au="Anna" cDate="2026-01-02T10:00:00" guid="6a1f3c0e-3f7e-4d5a-9b71-0c4d2f3e8a11" />
		  <dataSources>
		    <dataSource id="ds1" loc="1.txt" mime="text" ext="txt" />
		    <dataSource id="ds2" loc="2.txt" mime="text/plain/memo" ext="txt" />
		  </dataSources>
		  <primDocs>
		    <primDoc id="d1" name="Interview 1" au="Anna" cDate="2026-01-02T10:05:00" guid="1d0c2b1a-5e4f-4a3b-8c2d-1e0f9a8b7c61" loc="ds1">
		      <quotations>
		        <q id="q1" au="Anna" cDate="2026-01-02T10:06:00" guid="2e1d3c2b-6f5a-4b4c-9d3e-2f1a0b9c8d72" loc="22@1, 48@1" />
		      </quotations>
		    </primDoc>
		  </primDocs>
		  <codes>
		    <code id="c1" name="Weather" au="Anna" cDate="2026-01-02T10:07:00" guid="3f2e4d3c-7a6b-4c5d-8e4f-3a2b1c0d9e83" />
		    <code id="c2" name="Mood" au="Anna" cDate="2026-01-02T10:07:30" guid="4a3f5e4d-8b7c-4d6e-9f5a-4b3c2d1e0f94" />
		  </codes>
		  <memos>
		    <memo id="m1" name="On weather" au="Anna" cDate="2026-01-02T10:08:00" guid="5b4a6f5e-9c8d-4e7f-8a6b-5c4d3e2f1a05" type="Memo" loc="ds2" />
		  </memos>
		  <links>
		    <objectSegmentLinks>
		      <codings>
		        <iLink obj="c1" qRef="q1" au="Anna" cDate="2026-01-02T10:09:00" />
		      </codings>
		    </objectSegmentLinks>
		  </links>
		</storedHU>
		""";

	/// <summary>Why the mobile bundle's migration does not run yet.</summary>
	internal const string NeedsWindowsForms = "The mobile bundle's texts are converted through the legacy RTF converter, which loads "
		+ "System.Windows.Forms (not on this runtime).";

	[Fact(Skip = NeedsWindowsForms)]
	public void MobileBundleIsMigratedIntoAProject()
	{
		// The zip layout that ZipBasedMobileTransferProject reads: the model (.hprx) and the contents under documents/, texts in UTF-16.
		var path = Path.Combine(TemporaryFolder("mobile"), "Field study.hprm");
		using (var archive = ZipFile.Open(path, ZipArchiveMode.Create))
		{
			void Add(string name, string text, Encoding encoding)
			{
				using var writer = new StreamWriter(archive.CreateEntry(name).Open(), encoding);
				writer.Write(text);
			}
			Add("Field study.hprx", MobileModel, new UTF8Encoding(false));
			Add("documents/1.txt", ProjectJobTests.Text, Encoding.Unicode);
			Add("documents/2.txt", "Rain matters.", Encoding.Unicode);
		}

		// As the mobile bundle import service does: the bundle opened, then migrated.
		var projectInfo = MobileTransferProject.On(path);
		Assert.NotNull(projectInfo);
		var migrate = new MigrateMobileBundleProjectAction(Start.App, projectInfo);
		var session = WorkUnit.ExecuteWork(new WorkUnit.ExecuteParameters(Start.App), wu => migrate.Execute(wu));
		Assert.True(session != null, migrate.FailureDescription);
		var project = session.Project;

		Assert.Equal("Field study", project.Name);
		var document = Assert.Single(project.Documents);
		Assert.Equal("Interview 1", document.Name);
		Assert.StartsWith(ProjectJobTests.Text, session.GetTextDocument(document).Text);
		Assert.Equal(new[] { "Mood", "Weather" }, project.Tags.Select(t => t.Name).OrderBy(n => n));
		var quotation = Assert.Single(ProjectJobTests.Items<Quotation>(document.DefaultLayer().Quotations));
		Assert.Equal("It was about rain and sun.", quotation.PlainText);
		Assert.Equal(new[] { "Weather" }, project.Tags.Where(t => t.OutgoingQuotations.Contains(quotation)).Select(t => t.Name));
		var memo = Assert.Single(project.Memos);
		Assert.Equal("On weather", memo.Name);
		Assert.StartsWith("Rain matters.", session.GetTextDocument((Source)memo).Text);
		session.Dispose();
	}

	private static async Task<ImportExportReply.Types.ValidateAndNormalizeProjectBundleModel> ValidateAndNormalize(string model)
	{
		var processor = new ImportExportActionProcessor();
		var request = new ActionRequest
		{
			RequestId = "validate-" + Guid.NewGuid(),
			ImportExport = new ImportExportRequest
			{
				ValidateAndNormalizeProjectBundleModel = new ImportExportRequest.Types.ValidateAndNormalizeProjectBundleModel { ModelDescription = model }
			}
		};
		var reply = await processor.ProcessAsync(request, request.RequestId, new ProgressSync<ActionReply>(_ => { }));
		Assert.Null(reply.ExceptionInfo);
		return reply.ImportExport.ValidateAndNormalizeProjectBundleModel;
	}

	[Fact]
	public async Task BundleModelBreakingTheRulesIsReportedAndAPassingOneIsNormalised()
	{
		// The storedHU root must name its version, creator and creator version: a model without its creator is refused, without text.
		var refused = await ValidateAndNormalize("<storedHU version=\"26.2.100\" creatorVersion=\"26.2\"><hermUnit name=\"Study\" /></storedHU>");
		Assert.True(refused.WasValidated);
		Assert.False(refused.PassedValidation);
		Assert.Contains("No creator attribute", refused.ValidationError);
		Assert.Equal(string.Empty, refused.NormalizedModelDescription);
		// Without its creator version, likewise refused, with its own message.
		refused = await ValidateAndNormalize("<storedHU version=\"26.2.100\" creator=\"Desktop\"><hermUnit name=\"Study\" /></storedHU>");
		Assert.False(refused.PassedValidation);
		Assert.Equal("No creatorVersion attribute in element storedHU.", refused.ValidationError);
		// A version with a schema is checked against it: a part that the bundle model doesn't have is refused.
		refused = await ValidateAndNormalize("<storedHU xmlns=\"http://schemas.example/hu/desktop/ns2015\" version=\"26.2.100\" creator=\"Desktop\" creatorVersion=\"26.2\"><notes /></storedHU>");
		Assert.True(refused.WasValidated);
		Assert.False(refused.PassedValidation);
		Assert.Contains("invalid child element 'notes'", refused.ValidationError);

		// A mobile bundle's model (a version without a schema of its own) passes unvalidated and comes back normalised:
		// the root's parts in the bundle's order, the parts that the order doesn't name first, as they stood.
		var passed = await ValidateAndNormalize(MobileModel);
		Assert.False(passed.WasValidated);
		Assert.Equal("Unsupported schema version 1.0", passed.ValidationError);
		var normalized = passed.NormalizedModelDescription;
		var order = new[] { "<dataSources", "<primDocs", "<codes", "<hermUnit", "<memos", "<links" }.Select(e => normalized.IndexOf(e, StringComparison.Ordinal)).ToArray();
		Assert.True(order.All(i => i >= 0), normalized);
		Assert.Equal(order.OrderBy(i => i), order);
	}

	/// <summary>A legacy project in the plain text layout that LegacyProject and LegacyProjectReader read: the header with the
	/// version (4.2: memos hold their text in the card, documents name their source directly), then the clauses with their
	/// cards: the project, a memo, a document whose text is that memo, a quotation of it, two codes and a coding.
	/// Times are seconds since 1901; a chunk ends with '!'.</summary>
	private const string LegacyProjectText = """
		HU: Field notes
		Created with version 4.2
		CLAUSE: hermUnit(name, created, author, modified, primSuffix, security, comment)
		hermUnit (Field notes!, 3900000000, Anna, 3900000000, 1, none, !)
		CLAUSE: memo(name, id, created, author, modified, intention, text)
		memo (Interview 1!, MM1, 3900000000, Anna, 3900000000, Memo, The first interview. It was about rain and sun.!)
		CLAUSE: pt(number: name, source, created, author, modified, lastQuotation)
		pt (1: Interview 1!, MM1|, 3900000000, Anna, 3900000000, 1)
		CLAUSE: q(document: number, created, author, modified, text, location)
		q (1:1, 3900000000, Anna, 3900000000, It was about rain and sun.!, 22@1, 48@1)
		CLAUSE: code(name, id, created, author, modified, comment)
		code (Weather!, C1, 3900000000, Anna, 3900000000, !)
		code (Mood!, C2, 3900000000, Anna, 3900000000, !)
		CLAUSE: cq(code, [quotations])
		cq (C1, [1:1])
		""";

	/// <summary>Why the legacy project's migration does not run yet (its temporary copies are claimed through the kernel32 stand-in).</summary>
	internal const string NeedsRichEditControl = "The legacy texts (memos, documents) are converted through the legacy RTF converter, "
		+ "which reads them with the RichEdit control of System.Windows.Forms (not on this runtime); the consolidation then also needs "
		+ "System.Windows.Media.Matrix from the test-run WindowsBase stand-in.";

	[Fact(Skip = NeedsRichEditControl)]
	public void LegacyProjectOpensAsAProjectWithItsDocuments()
	{
		var path = Path.Combine(TemporaryFolder("legacy"), "Field notes.hpr7");
		File.WriteAllText(path, LegacyProjectText + Environment.NewLine, new UTF8Encoding(false));

		// As the legacy import dialog and service do: the project validated, then migrated by the action that the validation hands on, each in a transactionless work unit.
		var validate = new ValidateLegacyProjectAction(Start.App, path);
		var results = WorkUnit.ExecuteWorkTransactionless(new WorkUnit.ExecuteParameters(Start.App), wu => validate.Execute(wu));
		Assert.True(validate.IsProjectImportable, string.Join("; ", results.Select(r => r.ToString())));
		var migrate = validate.CreateMigrateAction();
		var session = WorkUnit.ExecuteWorkTransactionless(new WorkUnit.ExecuteParameters(Start.App), wu => migrate.Execute(wu));
		Assert.True(session != null, migrate.FailureMessage + Environment.NewLine + migrate.FailureStackTrace);
		var project = session.Project;

		Assert.Equal("Field notes", project.Name);
		var document = Assert.Single(project.Documents);
		Assert.Equal((1, "Interview 1"), (document.Number, document.Name));
		Assert.StartsWith("The first interview.", session.GetTextDocument(document).Text);
		Assert.Equal("Interview 1", Assert.Single(project.Memos).Name);
		Assert.Equal(new[] { "Mood", "Weather" }, project.Tags.Select(t => t.Name).OrderBy(n => n));
		var quotation = Assert.Single(ProjectJobTests.Items<Quotation>(document.DefaultLayer().Quotations));
		Assert.Equal("It was about rain and sun.", quotation.PlainText);
		Assert.Equal(new[] { "Weather" }, project.Tags.Where(t => t.OutgoingQuotations.Contains(quotation)).Select(t => t.Name));
		session.Dispose();
	}

	[Fact]
	public void MobileBundleVideoQuotationInFramesIsPlacedInMilliseconds()
	{
		// As the mobile bundle processor reads a video data source (mime "vid" with its milliframes per second, a device other
		// than dx: the locations are frames) and a quotation's location on it: frames 50 to 100 at 25 frames a second.
		var video = ContentTypeHandler.FromMime("vid,mfps=25000", new Dictionary<string, string> { ["device"] = "cam" });
		var location = new LocationParser(new StringReader("50, 100"), true, video, true).ImportQuotationLocation();

		var interval = Assert.IsType<MultimediaLocation>(location.DirectLocation).Interval;
		Assert.Equal((2000, 4000), (interval.FirstIndex, interval.LastIndex));
	}

	[Fact]
	public void VersionOneMappingTableWithAReservedHeaderAreaMapsItsParagraphs()
	{
		// A mapping table of version 1 (no anomaly count) whose header declares 16 bytes: the 12 read, then 4 reserved;
		// one segment of paragraph 1, characters 0 to 20.
		var path = Path.Combine(TemporaryFolder("mapping"), "lookup");
		using (var writer = new BinaryWriter(File.Create(path)))
		{
			writer.Write(Encoding.ASCII.GetBytes("IDPT"));
			writer.Write((ushort)16);
			writer.Write((ushort)1);
			writer.Write(1u);
			writer.Write(0u);
			foreach (var field in new uint[] { 1, 0, 0, 20 })
				writer.Write(field);
		}

		var mapped = new TextLocationMapper(new FileInfo(path)).Map(1, 5);
		Assert.Equal((1, 4), (mapped.StartSegmentNumber, mapped.StartOffset));
	}

	#region Bundle model normalising keeps text values (085 ProjectBundleModelNormalizer)

	[Fact]
	public async Task BundleModelNormalisingKeepsTheTextOfItsElements()
	{
		// A memo whose text stands in an element of its own, as the normalised model is handed back.
		var passed = await ValidateAndNormalize("<storedHU version=\"1.0\" creator=\"Android\" creatorVersion=\"3.1\">"
			+ "<hermUnit name=\"Study\" /><memos><memo id=\"m1\" name=\"On weather\"><content>Rain matters.</content></memo></memos></storedHU>");
		Assert.Contains("<content>Rain matters.</content>", passed.NormalizedModelDescription);
	}

	#endregion
}
