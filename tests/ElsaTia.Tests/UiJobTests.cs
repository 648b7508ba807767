using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.Office.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Internal;
using RENVETIX.ElsaTia.Common.NetworkEditor;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.Model.BusinessModel.DragDrop;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;
using Xunit;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Layout;
using yWorks.Layout.Hierarchic;
using static RENVETIX.ElsaTia.Tests.ProjectJobTests;
using GeometrySize = RENVETIX.ElsaTia.Common.Geometry.Size;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// The UI's jobs whose logic runs without WPF: the drop rules that the drag-and-drop services
/// build on (the services themselves take WPF's drag event types, which the test run's desktop
/// stand-in doesn't hold), the text viewer's import into the rich-text document, and the network
/// editor's layout of a graph.
/// </summary>
[Collection(CoreCollection.Name)]
public class UiJobTests
{
	private readonly CoreStart Start;

	public UiJobTests(CoreStart start) => Start = start;

	/// <summary>The operations that DefaultDropHelper allows where the target lets the code tree change.</summary>
	private const DragDropActionType Allowed = DragDropActionType.LinkEntities | DragDropActionType.ReparentTags | DragDropActionType.MergeTags
		| DragDropActionType.MoveEntitiesToFolder | DragDropActionType.MergeQuotations;

	[Fact]
	public void DropThatTheRulesAllowIsDoneAndOneTheyForbidIsRefused()
	{
		var session = Start.Open(Start.CreateProject("Drops"));
		var quotation = Quote(Start, session, AddTextDocument(Start, session, "Interview"), 0, 19);
		var codes = Codes(Start, session, "Weather", "Mood");

		// A quotation dropped on a code codes it.
		var drop = new DragDropAction(session, new Entity[] { quotation }, codes[0], Allowed);
		Assert.Equal(DragDropActionType.LinkEntities, drop.ActionType);
		Assert.Empty(drop.GetValidationErrors());
		Start.Work(wu => drop.Execute(wu));
		Assert.Contains(quotation, codes[0].OutgoingQuotations);

		// A code dropped on a code may mean merge or move under it: refused until the user picks one.
		var ambiguous = new DragDropAction(session, new Entity[] { codes[1] }, codes[0], Allowed);
		Assert.IsType<ExplicitDragDropActionTypeNeededError>(Assert.Single(ambiguous.GetValidationErrors()));

		// A code moved under itself is refused by the code tree's rules.
		var cyclic = new DragDropAction(session, new Entity[] { codes[0] }, codes[0], Allowed) { ActionType = DragDropActionType.ReparentTags };
		Assert.IsType<InvalidTagParentError>(Assert.Single(cyclic.GetValidationErrors()));
		session.Dispose();
	}

	[Fact]
	public void RichTextThatTheTextViewerImportsReadsBackTheSame()
	{
		var source = new GenericSource(builder =>
		{
			builder.StartDocument();
			builder.StartParagraph(ParagraphStyle.Default);
			builder.EmitTextRun(CharacterStyle.Default, "It rained ");
			builder.EmitTextRun(CharacterStyle.Default.Derive(FontStyle.Bold), "all day");
			builder.StartParagraph(ParagraphStyle.Default);
			builder.EmitTextRun(CharacterStyle.Default, "Then sun.");
			builder.EndDocument();
		});
		var document = LoadIntoTextViewer(source).Document;
		Assert.Equal(2, document.Paragraphs.Count);
		Assert.Equal("It rained all day", document.GetText(document.Paragraphs[0].Range).TrimEnd('\r', '\n'));
		Assert.StartsWith("Then sun.", document.GetText(document.Paragraphs[1].Range));
		var bold = document.CreateRange(10, 7);
		Assert.Equal("all day", document.GetText(bold));
		Assert.True(document.BeginUpdateCharacters(bold).Bold);
		Assert.False(document.BeginUpdateCharacters(document.CreateRange(0, 9)).Bold);
	}

	[Fact]
	public void PrintedPageWithParagraphNumbersKeepsItsMarginOnThePrintableArea()
	{
		// As the text print's TextDocumentBuilder lays out an A4 page: a paragraph-number column and the margin shown.
		var settings = new PageLayoutSettings(DocumentUnitValue.For(20.0, Unit.DeviceIndependentPixel)) { IsMarginVisible = true, MarginRatio = 0.5 };
		var layout = new PageLayout(settings, new SizeInDocumentUnits(210, 297, Unit.Millimeter), false, new DocumentUnitConverter());

		Assert.True(layout.NumberAreaBounds.Width > 0);
		Assert.Equal(layout.PrintableAreaBounds.Right, layout.MarginAreaBounds.Right);
	}

	[Fact]
	public void NetworkGraphLaidOutGetsAPositionForEveryNode()
	{
		var graph = new DefaultGraph();
		var nodes = Enumerable.Range(0, 4).Select(i => graph.CreateNode(new RectD(0, 0, 80, 30), null, Guid.NewGuid())).ToArray();
		graph.CreateEdge(nodes[0], nodes[1]);
		graph.CreateEdge(nodes[0], nodes[2]);
		graph.CreateEdge(nodes[2], nodes[3]);

		// The network editor's own layout step (EditorVM.LayoutCore): sizes and edges keyed by the nodes' ids.
		var sizes = nodes.ToDictionary(n => n.Tag.ToString(), n => new GeometrySize(n.Layout.Width, n.Layout.Height));
		var edges = graph.Edges.Select(e => (e.GetSourceNode().Tag.ToString(), e.GetTargetNode().Tag.ToString())).ToList();
		var (positions, _) = new NetworkEditorLayout().ApplyLayout(sizes, edges, LayoutType.HierarchicalTopToBottom);
		Assert.Equal(sizes.Keys.OrderBy(k => k), positions.Keys.OrderBy(k => k));
		Assert.Equal(4, positions.Values.Select(p => (p.X, p.Y)).Distinct().Count());

		// The graph's hierarchic layout (handed on to Msagl) places every node apart, the edges' sources above their targets.
		graph.ApplyLayout(new HierarchicLayout());
		Assert.Equal(4, nodes.Select(n => (n.Layout.X, n.Layout.Y)).Distinct().Count());
		Assert.All(graph.Edges, e => Assert.True(e.GetSourceNode().Layout.Y < e.GetTargetNode().Layout.Y));
	}

	[Fact]
	public void TableThatTheTextViewerImportsKeepsItsRows()
	{
		var source = new GenericSource(builder =>
		{
			builder.StartDocument();
			builder.StartTable(TableStyle.Default, new TableColumnDefinition(Twip.FromMillimeters(40)), new TableColumnDefinition(Twip.FromMillimeters(40)));
			foreach (var row in new[] { ("Name", "Age"), ("Ann", "30") })
			{
				builder.StartTableRow();
				builder.StartTableCell(TableCellStyle.DefaultNoBorder);
				builder.EmitTextRun(CharacterStyle.Default, row.Item1);
				builder.StartTableCell(TableCellStyle.DefaultNoBorder);
				builder.EmitTextRun(CharacterStyle.Default, row.Item2);
			}
			builder.EndTable();
			builder.StartParagraph(ParagraphStyle.Default);
			builder.EmitTextRun(CharacterStyle.Default, "After.");
			builder.EndDocument();
		});
		// Each row's cells start at their own paragraphs.
		var table = Assert.Single(LoadIntoTextViewer(source).DocumentModel.MainPieceTable.Tables);
		Assert.Equal(2, table.Rows.Count);
	}

	/// <summary>
	/// An atomic run's mapping (a page break, an image) that undo rebuilds in a run with less room than it
	/// had (RichEditDocument.OnRunInserted) keeps within that room, as the text mappings do.
	/// </summary>
	[Fact]
	public void AtomicMappingThatUndoRebuildsKeepsWithinTheRoomOfItsRun()
	{
		var type = typeof(Program).Assembly.GetType("RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings.AtomicRunMappingUndoCommand");
		var command = Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { 7, 1, 1 }, null);
		var mapping = type.GetMethod("RecreateMapping").Invoke(command, new object[] { null, 0, 0 });
		Assert.Equal(0, mapping.GetType().GetProperty("RichEditLength").GetValue(mapping));
	}

	/// <summary>Loads <paramref name="source"/> as the viewer's AtlasExtensions.LoadDocument loads a source into its document server.</summary>
	private static RichEditDocumentServer LoadIntoTextViewer(GenericSource source)
	{
		var program = typeof(Program).Assembly;
		var server = (RichEditDocumentServer)Activator.CreateInstance(program.GetType("RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides.AtlasRichEditDocumentServer"), true);
		var importer = (IImporter<DevExpress.XtraRichEdit.DocumentFormat, bool>)Activator.CreateInstance(
			program.GetType("RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport.AtlasDocumentImporter"),
			BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { source, null }, null);
		server.GetService<IDocumentImportManagerService>().RegisterImporter(importer);
		var loaded = server.LoadDocument(new MemoryStream(), importer.Format);
		Assert.True(loaded, importer.GetType().GetProperty("Exception").GetValue(importer)?.ToString());
		return server;
	}
}
