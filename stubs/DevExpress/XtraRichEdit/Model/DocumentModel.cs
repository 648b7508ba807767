// Stand-in for the document model of the rich-text model (DevExpress.XtraRichEdit.Model): the main
// piece table, the default character properties and styles, the numbering lists, the colour and
// shading caches, the undo history and the notifications of run and paragraph changes that derived
// models listen to. Written from the desktop program's callers.
using System;
using System.Collections.Generic;
using DevExpress.Office;
using DevExpress.Office.History;
using DevExpress.Office.Model;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit.Internal;
using DrawingColor = System.Drawing.Color;

namespace DevExpress.XtraRichEdit.Model
{
	/// <summary>The caches of a document model: colours and shadings, kept once each and found by index.</summary>
	public class DocumentCache
	{
		/// <summary>The colours of the document.</summary>
		public UniqueItemsCache<ColorModelInfo> ColorModelInfoCache { get; } = new UniqueItemsCache<ColorModelInfo>(ColorModelInfo.Create(DrawingColor.Empty));

		/// <summary>The shadings of the document.</summary>
		public UniqueItemsCache<ShadingInfo> ShadingInfoCache { get; } = new UniqueItemsCache<ShadingInfo>(new ShadingInfo());
	}

	/// <summary>The settings of a document.</summary>
	public class DocumentSettings
	{
		/// <summary>The spacing of the default tab stops, in model units.</summary>
		public int DefaultTabWidth { get; set; } = 720;
	}

	/// <summary>Converts between model units (twips in this model) and other units.</summary>
	public class DocumentModelUnitConverter
	{
		/// <summary>Twips to model units.</summary>
		public int TwipsToModelUnits(int value) => value;

		/// <summary>Model units to twips.</summary>
		public int ModelUnitsToTwips(int value) => value;

		/// <summary>Model units to twips.</summary>
		public float ModelUnitsToTwipsF(float value) => value;

		/// <summary>Model units to pixels at the given resolution.</summary>
		public int ModelUnitsToPixels(int value, float dpi) => (int)Math.Round(value * dpi / 1440f);

		/// <summary>Pixels at the given resolution to model units.</summary>
		public int PixelsToModelUnits(int value, float dpi) => (int)Math.Round(value * 1440f / dpi);

		/// <summary>Model units to document units (1/300 inch).</summary>
		public float ModelUnitsToDocumentsF(float value) => value * 300f / 1440f;

		/// <summary>Points to model units.</summary>
		public int PointsToModelUnits(int value) => value * 20;
	}

	/// <summary>Converts between layout units (pixels at a resolution) and twips.</summary>
	public class DocumentLayoutUnitConverter
	{
		/// <summary>Makes a converter for the resolution <paramref name="dpi"/>.</summary>
		public DocumentLayoutUnitConverter(float dpi) { Dpi = dpi; }

		/// <summary>The resolution.</summary>
		public float Dpi { get; }

		/// <summary>Layout units to twips.</summary>
		public int LayoutUnitsToTwips(int value) => (int)Math.Round(value * 1440f / Dpi);

		/// <summary>Twips to layout units.</summary>
		public int TwipsToLayoutUnits(int value) => (int)Math.Round(value * Dpi / 1440f);

		/// <summary>Layout units to pixels.</summary>
		public int LayoutUnitsToPixels(int value) => value;
	}

	/// <summary>The abstract numbering lists of a document model, by index.</summary>
	public class AbstractNumberingListCollection : List<AbstractNumberingList>
	{
		/// <summary>The list at <paramref name="index"/>.</summary>
		public AbstractNumberingList this[AbstractNumberingListIndex index] => this[index.ToInt()];
	}

	/// <summary>The numbering lists of a document model, by index.</summary>
	public class NumberingListCollection : List<NumberingList>
	{
		/// <summary>The list at <paramref name="index"/>.</summary>
		public NumberingList this[NumberingListIndex index] => this[index.ToInt()];
	}

	/// <summary>
	/// The rich-text document model: the main piece table, the default character properties, the
	/// character styles, the numbering lists, the caches and the undo history. A new model holds one
	/// empty paragraph.
	/// </summary>
	public class DocumentModel : IDocumentModel, IDisposable
	{
		private int setContentLevel;

		/// <summary>Makes an empty document model.</summary>
		public DocumentModel(DocumentFormatsDependencies documentFormatsDependencies)
			: this(true, true, documentFormatsDependencies, 96f, 96f)
		{
		}

		/// <summary>Makes an empty document model.</summary>
		public DocumentModel(bool addDefaultsList, bool changeDefaultTableStyle, DocumentFormatsDependencies documentFormatsDependencies)
			: this(addDefaultsList, changeDefaultTableStyle, documentFormatsDependencies, 96f, 96f)
		{
		}

		/// <summary>Makes an empty document model for a screen of the given resolution.</summary>
		public DocumentModel(DocumentFormatsDependencies documentFormatsDependencies, float dpiX, float dpiY)
			: this(true, true, documentFormatsDependencies, dpiX, dpiY)
		{
		}

		/// <summary>Makes an empty document model for a screen of the given resolution.</summary>
		public DocumentModel(bool addDefaultsList, bool changeDefaultTableStyle, DocumentFormatsDependencies documentFormatsDependencies, float dpiX, float dpiY)
		{
			DocumentFormatsDependencies = documentFormatsDependencies;
			ScreenDpiX = dpiX;
			ScreenDpiY = dpiY;
			DefaultCharacterProperties = new CharacterProperties(this);
			DefaultCharacterProperties.Info.FontName = "Calibri";
			History = new DocumentHistory(this);
			MainPieceTable = new PieceTable(this);
			ClearDocumentCore(addDefaultsList, changeDefaultTableStyle);
		}

		/// <summary>What the model needs of the document formats.</summary>
		public DocumentFormatsDependencies DocumentFormatsDependencies { get; }

		/// <summary>The horizontal resolution of the screen.</summary>
		public float ScreenDpiX { get; }

		/// <summary>The vertical resolution of the screen.</summary>
		public float ScreenDpiY { get; }

		/// <summary>The main text.</summary>
		public PieceTable MainPieceTable { get; }

		/// <summary>The character properties behind every run.</summary>
		public CharacterProperties DefaultCharacterProperties { get; }

		/// <summary>The character styles.</summary>
		public CharacterStyleCollection CharacterStyles { get; } = new CharacterStyleCollection();

		/// <summary>The abstract numbering lists.</summary>
		public AbstractNumberingListCollection AbstractNumberingLists { get; } = new AbstractNumberingListCollection();

		/// <summary>The numbering lists.</summary>
		public NumberingListCollection NumberingLists { get; } = new NumberingListCollection();

		/// <summary>The colour and shading caches.</summary>
		public DocumentCache Cache { get; } = new DocumentCache();

		/// <summary>The document settings.</summary>
		public DocumentSettings DocumentSettings { get; } = new DocumentSettings();

		/// <summary>Converts model units.</summary>
		public DocumentModelUnitConverter UnitConverter { get; } = new DocumentModelUnitConverter();

		/// <summary>Converts layout units (pixels at the screen's resolution) and twips.</summary>
		public DocumentLayoutUnitConverter LayoutUnitConverter => layoutUnitConverter ??= new DocumentLayoutUnitConverter(ScreenDpiX);

		private DocumentLayoutUnitConverter layoutUnitConverter;

		/// <summary>The undo history.</summary>
		public DocumentHistory History { get; }

		/// <summary>Whether this model is a copy made for an export.</summary>
		public bool ModelForExport { get; private set; }

		/// <summary>Whether an export through the API works on a copy of the model.</summary>
		public bool SeparateModelForApiExport { get; set; }

		/// <summary>Whether the model uses a theme.</summary>
		public bool UseTheme { get; set; }

		/// <summary>Whether the model was changed since it was loaded or saved.</summary>
		public bool Modified { get; set; }

		/// <summary>Whether content is being set (between <see cref="BeginSetContent"/> and <see cref="EndSetContent"/>).</summary>
		public bool IsSettingContent => setContentLevel > 0;

		/// <summary>Raised when the content was set anew.</summary>
		public event EventHandler ContentChanged;

		/// <summary>Raised before an export.</summary>
		public event EventHandler BeforeExport;

		/// <summary>Raised before an import.</summary>
		public event EventHandler BeforeImport;

		/// <summary>Raised when an importer finds the content invalid.</summary>
		public event EventHandler<InvalidFormatExceptionEventArgs> InvalidFormatException;

		/// <summary>Makes an empty model of the same kind.</summary>
		public virtual DocumentModel CreateNew() => new DocumentModel(DocumentFormatsDependencies, ScreenDpiX, ScreenDpiY);

		/// <summary>Makes an empty model of the same kind.</summary>
		public virtual DocumentModel CreateNew(bool addDefaultLists, bool changeDefaultTableStyle) =>
			new DocumentModel(addDefaultLists, changeDefaultTableStyle, DocumentFormatsDependencies, ScreenDpiX, ScreenDpiY);

		/// <summary>Takes whether <paramref name="source"/> uses a theme.</summary>
		public void CopyUseTheme(DocumentModel source) => UseTheme = source.UseTheme;

		/// <summary>Makes the strategy that makes the commands of the model.</summary>
		protected virtual ICommandsCreationStrategy CreateCommandCreationStrategy() => new DevExpress.XtraRichEdit.Commands.Internal.RichEditCommandsCreationStrategy();

		private ICommandsCreationStrategy commandsCreationStrategy;

		/// <summary>The strategy that makes the commands of the model.</summary>
		public ICommandsCreationStrategy CommandsCreationStrategy => commandsCreationStrategy ??= CreateCommandCreationStrategy();

		/// <summary>Empties the model: one empty paragraph, the default styles, no lists.</summary>
		protected virtual void ClearDocumentCore(bool addDefaultsList, bool changeDefaultTableStyle)
		{
			MainPieceTable.Clear();
			CharacterStyles.Clear();
			CharacterStyles.Add(new CharacterStyle(this, CharacterStyleCollection.DefaultCharacterStyleName));
			var hyperlink = new CharacterStyle(this, CharacterStyleCollection.HyperlinkStyleName);
			hyperlink.CharacterProperties.FontUnderlineType = UnderlineType.Single;
			hyperlink.CharacterProperties.ForeColor = DrawingColor.Blue;
			CharacterStyles.Add(hyperlink);
			AbstractNumberingLists.Clear();
			NumberingLists.Clear();
			History.Clear();
		}

		/// <summary>Empties the model.</summary>
		public void ClearDocument() => ClearDocumentCore(true, true);

		/// <summary>Starts setting new content: the model is emptied.</summary>
		public void BeginSetContent()
		{
			if (setContentLevel++ == 0)
				ClearDocumentCore(true, true);
		}

		/// <summary>Ends setting new content.</summary>
		public void EndSetContent(DocumentModelChangeType changeType, bool updateDocumentVariables, object importSettings)
		{
			if (setContentLevel > 0 && --setContentLevel == 0)
			{
				Modified = false;
				ContentChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>Ends setting new content.</summary>
		public void EndSetContent(DocumentModelChangeType changeType, bool updateDocumentVariables, bool suppressFieldsUpdate, object importSettings) =>
			EndSetContent(changeType, updateDocumentVariables, importSettings);

		/// <summary>The model to export: a copy that <paramref name="prepare"/> may change.</summary>
		public DocumentModel CreateDocumentModelForExport(Action<DocumentModel> prepare)
		{
			var copy = CreateNew();
			copy.ModelForExport = true;
			copy.CopyContentFrom(this);
			prepare?.Invoke(copy);
			return copy;
		}

		/// <summary>Takes the content of <paramref name="source"/>: text, runs with their formatting, paragraphs and lists.</summary>
		public void CopyContentFrom(DocumentModel source)
		{
			DefaultCharacterProperties.CopyFrom(source.DefaultCharacterProperties);
			AbstractNumberingLists.Clear();
			AbstractNumberingLists.AddRange(source.AbstractNumberingLists);
			NumberingLists.Clear();
			NumberingLists.AddRange(source.NumberingLists);
			var target = MainPieceTable;
			target.Clear();
			var input = new InputPosition(target);
			var sourceTable = source.MainPieceTable;
			foreach (var paragraph in sourceTable.Paragraphs)
			{
				for (var i = paragraph.FirstRunIndex.ToInt(); i < paragraph.LastRunIndex.ToInt(); i++)
				{
					var run = sourceTable.Runs.Items[i];
					input.CharacterFormatting.CopyFrom(run.CharacterProperties);
					target.InsertTextCore(input, run.GetText());
				}
				var targetParagraph = target.Paragraphs[input.ParagraphIndex];
				targetParagraph.ParagraphProperties.CopyFrom(paragraph.ParagraphProperties);
				targetParagraph.Tabs.SetTabs(paragraph.GetTabs());
				targetParagraph.NumberingListIndex = paragraph.NumberingListIndex;
				targetParagraph.ListLevelIndex = paragraph.ListLevelIndex;
				if (paragraph.Index.ToInt() < sourceTable.Paragraphs.Count - 1)
					target.InsertParagraphCore(input);
			}
		}

		/// <summary>Prepares the content for an export to <paramref name="format"/>.</summary>
		public void PreprocessContentBeforeExport(DocumentFormat format)
		{
		}

		/// <summary>Raises the event before an export.</summary>
		public void RaiseBeforeExport(DocumentFormat format, DevExpress.Office.Export.IExporterOptions options, object exporter) => BeforeExport?.Invoke(this, EventArgs.Empty);

		/// <summary>Raises the event before an import.</summary>
		public void RaiseBeforeImport(DocumentFormat format, DevExpress.Office.Import.IImporterOptions options) => BeforeImport?.Invoke(this, EventArgs.Empty);

		/// <summary>Raises the event that an importer found the content invalid.</summary>
		public void RaiseInvalidFormatException(Exception exception) => InvalidFormatException?.Invoke(this, new InvalidFormatExceptionEventArgs(exception));

		/// <summary>Makes a picture of the model from <paramref name="image"/>.</summary>
		public OfficeReferenceImage CreateImage(DevExpress.Drawing.DXImage image) => new OfficeReferenceImage(this, image);

		/// <summary>Makes a picture of the model from <paramref name="image"/>.</summary>
		public OfficeReferenceImage CreateImage(MemoryStreamBasedImage image) => new OfficeReferenceImage(this, image);

		/// <summary>The colour at <paramref name="colorIndex"/> of the colour cache (empty for an unknown index).</summary>
		public DrawingColor GetColor(int colorIndex) =>
			Cache.ColorModelInfoCache.IsIndexValid(colorIndex) ? Cache.ColorModelInfoCache[colorIndex].Rgb : DrawingColor.Empty;

		/// <summary>The index of <paramref name="color"/> in the colour cache (added if new).</summary>
		public int GetColorIndex(DrawingColor color) => ColorModelInfo.GetColorIndex(Cache.ColorModelInfoCache, ColorModelInfo.Create(color));

		/// <summary>Adds an abstract numbering list (the change is undoable).</summary>
		protected internal void AddAbstractNumberingListUsingHistory(AbstractNumberingList abstractList) => AbstractNumberingLists.Add(abstractList);

		/// <summary>Adds a numbering list (the change is undoable).</summary>
		protected internal void AddNumberingListUsingHistory(NumberingList numberingList) => NumberingLists.Add(numberingList);

		/// <summary>Called before runs are split in several places.</summary>
		protected virtual void OnBeginMultipleRunSplit(PieceTable pieceTable) { }

		/// <summary>Called after runs were split in several places.</summary>
		protected virtual void OnEndMultipleRunSplit(PieceTable pieceTable) { }

		/// <summary>Called when a run was inserted or grew.</summary>
		protected virtual void OnRunInserted(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex newRunIndex, int length, int historyNotificationId) => Modified = true;

		/// <summary>Called when a split run was joined again.</summary>
		protected virtual void OnRunJoined(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex joinedRunIndex, int splitOffset, int tailRunLength) { }

		/// <summary>Called when a run grew by merging.</summary>
		protected virtual void OnRunMerged(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int deltaRunLength) { }

		/// <summary>Called when a run was removed.</summary>
		protected virtual void OnRunRemoved(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int length, int historyNotificationId) => Modified = true;

		/// <summary>Called when a run was split in two.</summary>
		protected virtual void OnRunSplit(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int splitOffset) { }

		/// <summary>Called when a run shrank by unmerging.</summary>
		protected virtual void OnRunUnmerged(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int deltaRunLength) { }

		/// <summary>Called when a paragraph was inserted.</summary>
		protected virtual void OnParagraphInserted(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, TableCell cell, bool isParagraphMerged, ParagraphIndex actualParagraphIndex, int historyNotificationId) => Modified = true;

		/// <summary>Called when a paragraph was merged with the next one.</summary>
		protected virtual void OnParagraphMerged(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, int historyNotificationId) => Modified = true;

		/// <summary>Called when a paragraph was removed.</summary>
		protected virtual void OnParagraphRemoved(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, int historyNotificationId) => Modified = true;

		// The piece table tells its model of its changes through these.
		internal void RaiseBeginMultipleRunSplit(PieceTable pieceTable) => OnBeginMultipleRunSplit(pieceTable);
		internal void RaiseEndMultipleRunSplit(PieceTable pieceTable) => OnEndMultipleRunSplit(pieceTable);
		internal void RaiseRunInserted(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex newRunIndex, int length, int historyNotificationId) => OnRunInserted(pieceTable, paragraphIndex, newRunIndex, length, historyNotificationId);
		internal void RaiseRunJoined(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex joinedRunIndex, int splitOffset, int tailRunLength) => OnRunJoined(pieceTable, paragraphIndex, joinedRunIndex, splitOffset, tailRunLength);
		internal void RaiseRunMerged(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int deltaRunLength) => OnRunMerged(pieceTable, paragraphIndex, runIndex, deltaRunLength);
		internal void RaiseRunRemoved(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int length, int historyNotificationId) => OnRunRemoved(pieceTable, paragraphIndex, runIndex, length, historyNotificationId);
		internal void RaiseRunSplit(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int splitOffset) => OnRunSplit(pieceTable, paragraphIndex, runIndex, splitOffset);
		internal void RaiseRunUnmerged(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int deltaRunLength) => OnRunUnmerged(pieceTable, paragraphIndex, runIndex, deltaRunLength);
		internal void RaiseParagraphInserted(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, TableCell cell, bool isParagraphMerged, ParagraphIndex actualParagraphIndex, int historyNotificationId) => OnParagraphInserted(pieceTable, sectionIndex, paragraphIndex, runIndex, cell, isParagraphMerged, actualParagraphIndex, historyNotificationId);
		internal void RaiseParagraphMerged(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, int historyNotificationId) => OnParagraphMerged(pieceTable, sectionIndex, paragraphIndex, runIndex, historyNotificationId);
		internal void RaiseParagraphRemoved(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, int historyNotificationId) => OnParagraphRemoved(pieceTable, sectionIndex, paragraphIndex, runIndex, historyNotificationId);

		/// <summary>Releases the model.</summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>Releases the model.</summary>
		protected virtual void Dispose(bool disposing)
		{
		}
	}

	/// <summary>The arguments of the event raised when an importer finds the content invalid.</summary>
	public class InvalidFormatExceptionEventArgs : EventArgs
	{
		/// <summary>Makes the arguments.</summary>
		public InvalidFormatExceptionEventArgs(Exception exception) { Exception = exception; }

		/// <summary>The error.</summary>
		public Exception Exception { get; }
	}
}
