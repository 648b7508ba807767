/*
 * Adds survey behaviour on top of the standard document business logic. Text for a survey location
 * is fetched from the hosting SurveyDocumentViewer and clipped to the location's index range.
 * Export, text, retrieval and popover placement checks defer to that viewer or to the media type,
 * and fall back to the base rules. The three analysis-tool commands share OpenToolForDocument,
 * which needs a loaded document and an active primary region before calling the tool. The four AI
 * commands pass only a strategy type to OpenAITool, and every command shares one can-execute check
 * on DocumentViewerHost.Document.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using RENVETIX.ElsaTia.ApplicationModules.Common.Documents;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using static RENVETIX.ElsaTia.UI.ObserverCommand;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey;

/// <summary>
/// The business-logic layer for survey documents: Excel export plus the retrieval,
/// analysis-tool and AI-coding commands, resolving their target through
/// <see cref="DocumentViewerHost"/>.
/// </summary>
internal class SurveyDocumentBusinessLogic : StandardDocumentBusinessLogic
{
	public SurveyDocumentBusinessLogic(DocumentViewerHost documentViewerHost) : base(documentViewerHost)
	{
		// Commands are built in the constructor, so every command property is set once
		// construction finishes.
		CreateCommands();
	}

	public override ITextIteratorPromise GetTextualContentIteratorPromise(ILocation location)
	{
		// Only survey locations carry a row, column and index range; any other location kind
		// yields null, meaning no text iterator.
		if (location is not SurveyLocation surveyLocation)
		{
			return null;
		}

		// The answer text is read from the viewer, so without a hosted survey viewer there is
		// nothing to iterate.
		if ((DocumentViewerHost?.DocumentViewer as SurveyDocumentViewer) is not { } surveyViewer)
		{
			return null;
		}

		string answerText = surveyViewer.GetAnswerText(surveyLocation.Row, surveyLocation.Column);

		// Null or empty answers return null rather than an iterator over an empty string.
		if (string.IsNullOrEmpty(answerText))
		{
			return null;
		}

		// SubRange clamps the location's indices, so out-of-range values give a shorter or empty
		// string instead of throwing.
		return new TextIteratorPromise(new StringContentIterator(SubRange(answerText, surveyLocation.FirstIndex, surveyLocation.LastIndex)));
	}

	protected override void ExportDocument_Executed(object sender, ExecuteEventArgs e)
	{
		// The event is tracked before delegating, so it is recorded whatever the base export then
		// does.
		ITelemetry.TrackEvent("Feature.Export.SurveyExcel");
		base.ExportDocument_Executed(sender, e);
	}

	protected override bool CanExportDocument()
	{
		// With a survey viewer hosted, export depends only on it reporting at least one question;
		// otherwise the base rule decides.
		return (DocumentViewerHost?.DocumentViewer as SurveyDocumentViewer) is not { } surveyViewer
			? base.CanExportDocument()
			: surveyViewer.QuestionCount > 0;
	}

	protected override bool DocumentContainsText()
	{
		// Survey answer documents carry answer text; everything else keeps the base behaviour.
		return DocumentViewerHost?.Source?.Medium?.MediaType == MediaContentType.SurveyAnswerFileContent || base.DocumentContainsText();
	}

	protected override bool DocumentSupportsRetrieval()
	{
		// See DocumentContainsText: survey answer documents are retrievable;
		// everything else keeps the base behaviour.
		return DocumentViewerHost?.Source?.Medium?.MediaType == MediaContentType.SurveyAnswerFileContent || base.DocumentSupportsRetrieval();
	}

	protected override FloatingPosition? GetFloatingPosition(LocationBasedAnnotationGroup group)
	{
		// Anchor at the data cell of the survey location when it can be resolved;
		// otherwise fall back to the base behaviour.
		if (group?.Location is SurveyLocation surveyLocation
			&& (DocumentViewerHost?.DocumentViewer as SurveyDocumentViewer) is { } surveyViewer
			&& surveyViewer.TryGetCellAnchorRect(surveyLocation, out Rect cellRect)
			&& ((IPopoverInfo)DocumentViewerHost.DocumentViewer).GetFloatingPositionForPopover(CodingToolService.DefaultToolSize, cellRect) is { } position)
		{
			return position;
		}

		return base.GetFloatingPosition(group);
	}

	/// <summary>
	/// Trims a subset of answer text to the range of interest.
	/// </summary>
	/// <param name="answerText">The text which needs to be trimmed.</param>
	/// <param name="firstIndex">The point where the range begins.</param>
	/// <param name="lastIndex">The point where the range ends.</param>
	/// <returns>The trimmed text substring.</returns>
	private static string SubRange(string answerText, int firstIndex, int lastIndex)
	{
		int textLength = answerText.Length;
		// Begin is clamped into 0..Length and end into begin..Length, so the range below never
		// throws and LastIndex acts as an exclusive end. For "hello", indices 3 and 1 give begin 3
		// and end 3, an empty string; indices -2 and 10 give 0 and 5, the whole text.
		int begin = System.Math.Min(System.Math.Max(firstIndex, 0), textLength);
		int end = System.Math.Min(System.Math.Max(lastIndex, begin), textLength);

		return answerText[begin..end];
	}

	private void CreateCommands()
	{
		// Each command pairs the shared DocumentCommand_CanExecute with its own handler and
		// observes DocumentViewerHost.Document, the same value the can-execute check tests.
		WordCruncherCommand = this.CreatePropertyObserverCommand(
			DocumentCommand_CanExecute,
			WordCruncherCommand_Execute,
			source => source.DocumentViewerHost.Document,
			null);

		OpinionMiningCommand = this.CreatePropertyObserverCommand(
			DocumentCommand_CanExecute,
			OpinionMiningCommand_Execute,
			source => source.DocumentViewerHost.Document,
			null);

		ConceptsCommand = this.CreatePropertyObserverCommand(
			DocumentCommand_CanExecute,
			ConceptsCommand_Execute,
			source => source.DocumentViewerHost.Document,
			null);

		OpenAICodingCommand = this.CreatePropertyObserverCommand(
			DocumentCommand_CanExecute,
			OpenAICodingCommand_Execute,
			source => source.DocumentViewerHost.Document,
			null);

		OpenAICodingIntentionalCommand = this.CreatePropertyObserverCommand(
			DocumentCommand_CanExecute,
			OpenAICodingIntentionalCommand_Execute,
			source => source.DocumentViewerHost.Document,
			null);

		OpenAISummaryCommand = this.CreatePropertyObserverCommand(
			DocumentCommand_CanExecute,
			OpenAISummaryCommand_Execute,
			source => source.DocumentViewerHost.Document,
			null);

		OpenAIConversationalCommand = this.CreatePropertyObserverCommand(
			DocumentCommand_CanExecute,
			OpenAIConversationalCommand_Execute,
			source => source.DocumentViewerHost.Document,
			null);
	}

	private void DocumentCommand_CanExecute(object sender, CanExecuteEventArgs e)
	{
		// Enabled only while a document is loaded; OpenToolForDocument repeats this check and adds
		// the active-region check.
		e.CanExecute = DocumentViewerHost?.Document != null;
	}

	public PropertyObserverCommand WordCruncherCommand { get; private set; }

	private void WordCruncherCommand_Execute(object sender, ExecuteEventArgs e)
	{
		OpenToolForDocument((session, region, entities) =>
		{
			// The tool is scoped to the whole document, not to a selection.
			OpenWordCruncherService.OpenWordCruncher(session, region, ScopeClassification.Document, entities);
		});
	}

	public PropertyObserverCommand OpinionMiningCommand { get; private set; }

	private void OpinionMiningCommand_Execute(object sender, ExecuteEventArgs e)
	{
		OpenToolForDocument((session, region, entities) =>
		{
			OpinionMiningService.Execute(session, entities, ScopeClassification.Document, region);
		});
	}

	public PropertyObserverCommand ConceptsCommand { get; private set; }

	private void ConceptsCommand_Execute(object sender, ExecuteEventArgs e)
	{
		OpenToolForDocument((session, region, entities) =>
		{
			ConceptService.Execute(session, entities, ScopeClassification.Document, region);
		});
	}

	public PropertyObserverCommand OpenAICodingCommand { get; private set; }

	private void OpenAICodingCommand_Execute(object sender, ExecuteEventArgs e)
	{
		// The AI commands bypass OpenToolForDocument; OpenAITool receives only the strategy type.
		OpenAITool<AICodingStrategy>();
	}

	public PropertyObserverCommand OpenAICodingIntentionalCommand { get; private set; }

	private void OpenAICodingIntentionalCommand_Execute(object sender, ExecuteEventArgs e)
	{
		OpenAITool<AIIntentionalCodingStrategy>();
	}

	public PropertyObserverCommand OpenAISummaryCommand { get; private set; }

	private void OpenAISummaryCommand_Execute(object sender, ExecuteEventArgs e)
	{
		OpenAITool<AISummaryStrategy>();
	}

	public PropertyObserverCommand OpenAIConversationalCommand { get; private set; }

	private void OpenAIConversationalCommand_Execute(object sender, ExecuteEventArgs e)
	{
		OpenAITool<ConversationalAIStrategy>();
	}

	private void OpenToolForDocument(Action<ProjectUiSession, IPrimaryRegion, List<Entity>> openTool)
	{
		// Both guards return silently, so running a command without a document or an active region
		// does nothing.
		Document document = DocumentViewerHost?.Document;

		if (document is null)
		{
			return;
		}

		ProjectUiSession session = DocumentViewerHost.Session;
		IPrimaryRegion region = session?.MainWindow?.PrimaryContent?.ActiveRegion;

		if (region is null)
		{
			return;
		}

		// The document is the only entity handed to the tool.
		openTool(session, region, new List<Entity> { document });
	}
}
