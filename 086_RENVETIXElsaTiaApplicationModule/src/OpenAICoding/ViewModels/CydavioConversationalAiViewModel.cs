using NLog;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.MemoGeneration;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Range = RENVETIX.ElsaTia.Common.Range;
using Region = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionRequest.Types.CloudContext.Types.Region;
using Strings = RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels
{
	/// <summary>
	/// One question / answer exchange of the chat, used to build a memo.
	/// </summary>
	/// <param name="Question">The question posed by the user.</param>
	/// <param name="Answer">The answer shown for <paramref name="Question"/>, without its citations.</param>
	public sealed record CydavioChatExchange(string Question, string Answer);


	/// <summary>
	/// The configuration handed to the Conversational AI HTML component.
	/// </summary>
	/// <param name="EmbedSnippet">The snippet that embeds the component.</param>
	/// <param name="DocumentNames">The names of the documents available to the component.</param>
	public sealed record CydavioComponentConfig(string EmbedSnippet, IReadOnlyList<string> DocumentNames);


	/// <summary>
	/// The view-model of the Conversational AI view of the OpenAI coding tool: It prepares the
	/// documents in scope for Cydavio cloud-drive, obtains a query API token, and hands
	/// the embedding snippet to the Conversational AI HTML component.
	/// </summary>
	public class CydavioConversationalAiViewModel : OpenAIBasePageViewModel
	{
		/// <summary>
		/// Shared by all instances; used only to report citations that cannot be mapped back to a
		/// source location.
		/// </summary>
		private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();

		private readonly BackendStage _backendStage;
		/// <summary>
		/// Unlike the token service, the drive client needs no backend, so it exists even when
		/// nobody is signed in.
		/// </summary>
		private readonly CydavioCloudDriveClient _cloudDriveClient = new CydavioCloudDriveClient();
		private readonly CydavioTokenService _tokenService;
		private string _errorMessage;


		/// <summary>
		/// Creates the view-model of the Conversational AI view for the provided tool configuration.
		/// </summary>
		/// <param name="configuration">The configuration of the OpenAI coding tool.</param>
		public CydavioConversationalAiViewModel (OpenAIToolConfiguration configuration)
			: base (configuration)
		{
			// Without a signed-in backend both fields stay at their defaults; PrepareAsync then
			// fails with the sign-in message before any document is built.
			IAuthorizedBackend backend = IAuthorizedBackend.Global;
			if (backend != null)
			{
				_tokenService = new CydavioTokenService (backend);
				_backendStage  = backend.BackendStage;
			}
		}


		/// <summary>	
		/// The message shown when the view could not be prepared; empty when there is no error.
		/// </summary>
		public string ErrorMessage
		{
			get
			{
				return _errorMessage;
			}
			set
			{
				// Skipping equal values avoids raising change notifications for HasError when
				// nothing changed.
				if (_errorMessage == value)
					return;
				_errorMessage = value;
				OnPropertyChanged (nameof (ErrorMessage));
				OnPropertyChanged (nameof (HasError));
			}
		}


		/// <summary>
		/// Gets whether the view could not be prepared.
		/// </summary>
		public bool HasError
		{
			get
			{
				return !string.IsNullOrEmpty (_errorMessage);
			}
		}


		/// <summary>
		/// Prepares the Cydavio access: It obtains a query API token, registers
		/// the documents in scope with Cydavio cloud-drive and reads the embed snippet.
		/// </summary>
		/// <param name="cancellationToken">Cancellation of the preparation.</param>
		/// <returns>The component configuration.</returns>
		/// <exception cref="CydavioTokenException">The user is not signed in or no Cydavio token is available.</exception>
		/// <exception cref="CydavioCloudDriveException">The documents could not be registered or the snippet not be read.</exception>
		public async Task<CydavioComponentConfig> PrepareAsync (CancellationToken cancellationToken = default)
		{
			if (_tokenService == null)
				throw new CydavioTokenException (Strings.CydavioConversationalAiViewModel__You_must_be_signed_in_to_use_Conversational_AI〳Period〵);
			// Contents are refreshed before the documents are read, so the upload reflects the
			// current project state.
			Configuration.UpdateDocumentContents ();
			List<CydavioCloudDriveDocument> documents = BuildDocuments ();
			if (documents.Count == 0)
				throw new CydavioCloudDriveException (Strings.CydavioConversationalAiViewModel__No_documents_are_available_for_Conversational_AI〳Period〵);
			// The same region is used for the token, the upload and the snippet; mixing regions
			// across these calls is not supported by this flow.
			CydavioServerRegion region = ResolveServerRegion ();
			CydavioApiToken apiToken =
				await _tokenService.GetApiTokenAsync (region: region, cancellationToken: cancellationToken).ConfigureAwait (false);
			string token = apiToken.Token;
			IReadOnlyList<CydavioCloudDriveEntry> entries =
				await _cloudDriveClient.UploadDocumentsAsync (documents: documents, apiToken: token, stage: _backendStage, region: region, cancellationToken: cancellationToken).ConfigureAwait (false);
			//  Each entry is named after its source document; every document is listed once.
			Dictionary<Guid, string> documentNamesBySourceId = new Dictionary<Guid, string>();
			foreach (CydavioCloudDriveDocument document in documents)
				documentNamesBySourceId[document.SourceId] = document.Name;
			Dictionary<Guid, string> documentNamesByEntryId = new Dictionary<Guid, string>(entries.Count);
			List<string> documentNames = new List<string>();
			HashSet<Guid> namedSourceIds = new HashSet<Guid>();
			foreach (CydavioCloudDriveEntry entry in entries)
			{
				// An entry whose source id is unknown is still listed, under its stored name.
				string documentName = documentNamesBySourceId.TryGetValue (entry.SourceId, out string sourceName) ? sourceName : entry.StoredName;
				documentNamesByEntryId[entry.EntryId] = documentName;
				// Names are listed once per source: a survey with 40 uploaded cells contributes a
				// single name, while documentNamesByEntryId keeps all 40 entries.
				if (namedSourceIds.Add (entry.SourceId))
					documentNames.Add (documentName);
			}
			// Entries can be empty even when documents were sent, so this is checked separately
			// from the document count.
			if (documentNamesByEntryId.Count == 0)
				throw new CydavioCloudDriveException (Strings.CydavioConversationalAiViewModel__No_documents_could_be_prepared_for_Conversational_AI〳Period〵);
			string embedSnippet =
				await CydavioConversationalAiSnippet.BuildEmbedSnippetAsync (token, _backendStage, region, documentNamesByEntryId, cancellationToken: cancellationToken).ConfigureAwait (false);
			return new CydavioComponentConfig (embedSnippet, documentNames);
		}


		/// <summary>
		/// Navigates to a citation of the generated answer: The first location context of the cited span is shown.
		/// </summary>
		public void NavigateToCitation (CydavioCitation citation)
		{
			// Only the first context is shown, even when the cited span covers several locations.
			LocationContext context = LocationContextsFor (citation).FirstOrDefault();
			if (context == null)
				return;
			ShowLocationActionService.Execute (ProjectUiSession, new ShowLocationActionService.Parameters
			{
				Source = context.Document,
				Location = context.Location,
				Activate = true,
				WasMouseInitiated = true
			});
		}


		/// <summary>
		/// Opens the coding tool for the cited spans of all references of an answer.
		/// </summary>
		/// <param name="citations">The citations to code.</param>
		public void CodeAllReferences (IReadOnlyList<CydavioCitation> citations)
		{
			List<LocationContext> contexts = new List<LocationContext>();
			foreach (CydavioCitation citation in citations)
				contexts.AddRange (LocationContextsFor (citation));
			if (contexts.Count == 0)
				return;
			CodingToolService.Execute (ProjectUiSession,
				new CodingToolService.Parameters (contexts) { HasPreview = false, ActingPrincipal = SystemPrincipalKind.SystemUser });
		}


		/// <summary>
		/// Creates a memo from a single question / answer exchange. <paramref name="answer"/> is shown
		/// without its citations.
		/// </summary>
		/// <param name="question">The question posed by the user.</param>
		/// <param name="answer">The answer shown for <paramref name="question"/>, without its citations.</param>
		public void CreateMemo (string question, string answer)
		{
			CreateMemoFrom (new[] { new CydavioChatExchange (Question: question, Answer: answer) });
		}


		/// <summary>
		/// Creates a memo from a whole question / answer conversation of the chat. <paramref name="exchanges"/> are
		/// shown without their citations.
		/// </summary>
		/// <param name="exchanges">The question / answer exchanges of the conversation, in order.</param>
		public void CreateConversationMemo (IReadOnlyList<CydavioChatExchange> exchanges)
		{
			CreateMemoFrom (exchanges);
		}


		private void CreateMemoFrom (IReadOnlyList<CydavioChatExchange> exchanges)
		{
			// Without a UI service or an open project there is nowhere to create or show the memo,
			// so the request is dropped silently.
			if (UiService == null || ProjectUiSession?.Project == null || exchanges.Count == 0)
				return;
			List<Message> messages = exchanges.Select (exchange => new Message
			{
				Question = exchange.Question,
				Answer = exchange.Answer,
				Links = Array.Empty<string>()
			}).ToList();
			// Links are empty because answers arrive without their citations.
			ConventionalAiChatMemoSource source = new ConventionalAiChatMemoSource (
				ScopeEntityClassification.Document,
				messages, Array.Empty<string>(), 3, 8, true, true)
			{
				NumberOfScopeItems = Configuration.DocumentsForQuery.Count
			};
			MemoType memoType = ProjectUiSession.Project.DefaultMemoType;
			SourceBasedTextContents textContents = SourceBasedTextContents.FromThreadBoundSource (source);
			MemoNamingRule namingRule = new MemoNamingRule (() => ProjectUiSession.Project.Memos)
			{
				Name = source.MemoTitle
			};
			// The name is made unique against the project's memos before the work runs, so a
			// repeated chat title gets a distinct name.
			string memoName = namingRule.EnsureNameToBeUnique();
			Memo createdMemo = null;
			UiService.ExecuteWork (false, Strings.Global__Create_Memo.UiString(),
				Strings.Global__Create_Memo.UiString(), Strings.ConceptsControlViewModel__Memo_Created.UiString(),
				workUnit =>
				{
					// The memo is created as the system user, not as the signed-in user.
					using (ProjectUiSession.ActingAs (SystemPrincipalKind.SystemUser))
					{
						CreateMemoAction action = new CreateMemoAction (memoName, ProjectUiSession, memoType, textContents);
						createdMemo = action.Execute (workUnit);
					}
					return WorkUnit.WorkOutcome.Completed;
				});
			// createdMemo stays null when the work did not produce a memo; the editor is then not
			// opened.
			if (createdMemo == null)
				return;
			EditMemoService.Execute (ProjectUiSession, new EditMemoService.Parameters
			{
				Memo = createdMemo,
				UiService = UiService,
				WasMouseInitiated = true
			});
		}


		private IReadOnlyList<LocationContext> LocationContextsFor (CydavioCitation citation)
		{
			//  The source id is part of the stored document name returned with the citations.
			Guid documentId = CydavioCloudDriveClient.SourceIdFromStoredName(citation.DocumentName);
			// Guid.Empty means the stored name carries no source id, so the citation cannot be
			// located.
			if (documentId == Guid.Empty)
				return Array.Empty<LocationContext>();
			// Cells of a survey document are addressed by their part key, not by offsets.
			if (SurveyCellReference.TryParse(CydavioCloudDriveClient.PartKeyFromStoredName(citation.DocumentName), out var cell))
			{
			    LocationContext cellContext = Configuration.GetCellLocationContext(documentId, cell.Row, cell.Column);
			    if (cellContext != null)
			        return new[] { cellContext };
			}
			// A survey citation whose cell cannot be resolved is dropped; survey cells are not
			// addressed by offsets, so the offset path would not find the span.
			if (Configuration.AllDocuments.TryGetValue (documentId, out var document) && document != null && document.IsSurveyDocument)
			{
				Log.Warn ("Could not resolve the survey cell of citation {DocumentName}; not falling back to offsets.", citation.DocumentName);
				return Array.Empty<LocationContext>();
			}
			// Empty or reversed spans are rejected both before and after the offset conversion,
			// because the map can collapse a span.
			if (citation.EndCharIndex <= citation.StartCharIndex)
				return Array.Empty<LocationContext>();
			//  The offset map of the document (if any) converts the reported offsets into code units.
			try
			{
				MarkdownOffsetMap offsets = Configuration.OffsetMapFor (documentId);
				int start = offsets == null ? citation.StartCharIndex : offsets.ToCodeUnit (citation.StartCharIndex);
				int end = offsets == null ? citation.EndCharIndex : offsets.ToCodeUnit (citation.EndCharIndex);
				if (end <= start)
					return Array.Empty<LocationContext>();
				// Range takes a start and a length: start 10 and end 25 give length 15.
				Range range = Range.StartLength (start, end - start);
				range = Configuration.TrimToParagraph (documentId, range);
				return Configuration.GetLocationContexts (documentId, range);
			}
			catch (Exception exception)
			{
				// Any failure while resolving a location yields no contexts, so a single bad
				// citation does not abort CodeAllReferences.
				Log.Warn (exception, "Could not resolve the source location for citation {DocumentName}.", citation.DocumentName);
				return Array.Empty<LocationContext>();
			}
		}


		private static CydavioServerRegion ResolveServerRegion ()
		{
			// Same region as the AI server.
			return CloudHelper.GetAIServerRegion() == Region.UnitedStates
				? CydavioServerRegion.Us
				: CydavioServerRegion.Eu;
		}


		private List<CydavioCloudDriveDocument> BuildDocuments ()
		{
			List<CydavioCloudDriveDocument> documents = new List<CydavioCloudDriveDocument>();
			foreach (Document document in Configuration.DocumentsForQuery)
			{
				if (document.IsSurveyDocument)
				{
					//  Every cell is its own document, addressed by its part key; other documents are sent as a whole.
					documents.AddRange (BuildSurveyCellDocuments (document));
					continue;
				}
				string text = Configuration.GetDocumentMarkdown (document);
				// Documents without text are skipped; if all are skipped, PrepareAsync reports
				// that no documents are available.
				if (string.IsNullOrEmpty (text))
					continue;
				documents.Add (new CydavioCloudDriveDocument (document.Id, document.Name, text));
			}
			return documents;
		}


		/// <summary>
		/// The cell documents of a survey document: Each cell that has a text, addressed by the part key
		/// of its <see cref="SurveyCellReference"/>.
		/// </summary>
		private IEnumerable<CydavioCloudDriveDocument> BuildSurveyCellDocuments (Document document)
		{
			var analysisText = Configuration.SurveyAnalysisTextFor (document);
			if (analysisText == null)
				return Array.Empty<CydavioCloudDriveDocument>();
			var documents = new List<CydavioCloudDriveDocument>();
			foreach (var cell in analysisText.CellTexts())
			{
			    // Empty cells are not sent, so citations can only name cells that had text.
			    if (string.IsNullOrEmpty(cell.Text))
			        continue;
			    documents.Add(new CydavioCloudDriveDocument(SourceId: document.Id, Name: document.Name,
			                                                 Text: cell.Text, PartKey: SurveyCellReference.PartKeyFor(cell.Row, cell.Column)));
			}
			return documents;
		}
	}
}
