/*
 * Builds the right-click menu and its commands for a selection that can hold folders, groups and
 * plain entities together. The constructor fixes one content type, taken from the first folder or
 * else the first group, and a flag that says whether the items span more than one effective type.
 * GetStandardContextMenu branches on that flag and on the content type. A mixed selection gets
 * only network, copy and delete entries, while a tag or document selection also gets filter and
 * analysis entries. Each command handler reads SelectedItems again when it runs, picks out tags,
 * documents, groups or folders by type, and sends them to the matching service or filter action.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Filter;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using CoreModel = RENVETIX.ElsaTia.Model.CoreModel;
using Query = RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
	/// <summary>
	/// ContentType and the two flags are set once, from the items given to the constructor, while
	/// every handler below filters SelectedItems from the base class again when it runs.
	/// </summary>
	internal class MixedSelectionContextMenu : EntityContextMenu
	{
		/// <summary>
		/// The effective type of the selection: a folder's ContentType, or a group's EntryType.
		/// When only plain entities are selected, no folder or group is found and it stays at the
		/// enum value 0, so none of the Tag or Document branches below apply.
		/// </summary>
		CoreModel::EntityType ContentType { get; }
		/// <summary>
		/// True only when no folder was found and a group was. A selection holding both a folder
		/// and a group leaves it false, because the folder branch runs first.
		/// </summary>
		bool HasGroups { get; }
		/// <summary>
		/// True when the items' effective types, found the same way as ContentType, differ. It
		/// decides whether GetStandardContextMenu returns the short menu.
		/// </summary>
		bool IsMixedEntityTypeSelection { get; }

		/// <summary>
		/// These three commands are assigned in CreateCommands, not in the constructor, so they are
		/// null until that override has run.
		/// </summary>
		public GenericCommand CreateSmartCodeCommand { get; private set; }
		public GenericCommand SetGlobalFilterCommand { get; private set; }
		public GenericCommand ClearGlobalFilterCommand { get; private set; }

		#region Constructor

		public MixedSelectionContextMenu(ProjectUiSession session, IUiService uiService, IReadOnlyCollection<CoreModel::Entity> items, IReadOnlyCollection<CoreModel::Entity> secondaryItems, CreateContextMenuService.Parameters parameters)
			: base(session, uiService, items, secondaryItems, parameters)
		{
			// The first folder wins even when later items differ. For example, [tag folder,
			// document group] gives ContentType Tag and HasGroups false.
			var firstFolder = items?.OfType<CoreModel::Folders.Folder>().FirstOrDefault();
			if (firstFolder != null)
			{
				ContentType = firstFolder.ContentType;
				HasGroups = false;
			}
			else
			{
				var firstGroup = items?.OfType<CoreModel::Groups.Group>().FirstOrDefault();
				// With neither a folder nor a group present, the literal 0 converts to the enum's
				// zero value.
				ContentType = firstGroup?.EntryType ?? 0;
				HasGroups = firstGroup != null;
			}

			// Each item maps to a type: a folder's ContentType, a group's EntryType, or else its
			// own EntityType. For example, a tag folder plus a tag maps to {Tag}, one distinct
			// value, so the flag is false. A tag folder plus a document maps to {Tag, Document},
			// so it is true. Null items give false.
			IsMixedEntityTypeSelection = items != null && items.Select(m => m is CoreModel::Folders.Folder f ? f.ContentType : m is CoreModel::Groups.Group g ? g.EntryType : m.EntityType).Distinct().Count() > 1;
		}

		#endregion

		protected override CoreModel::EntityType ItemEntityType => ContentType;

		/// <summary>
		/// Only a document-content selection reports the document filter scope. Every other content
		/// type, including 0, reports Undefined.
		/// </summary>
		protected override ScopeClassification GetScopeClassification =>
			ContentType == CoreModel::EntityType.Document ? ScopeClassification.DocumentFilter : ScopeClassification.Undefined;

		/// <summary>
		/// Checks one source kind at a time and returns true at the first one that yields anything,
		/// so the folder collection runs only when the direct picks found nothing. Content types
		/// other than Tag and Document always give false.
		/// </summary>
		protected override bool HasAnyText(bool getAll, bool isAISummary)
		{
			if (SelectedItems == null || !SelectedItems.Any())
			{
				return false;
			}

			if (ContentType == CoreModel::EntityType.Tag)
			{
				// Checks plain tags first, then tag groups, then the tags gathered from the
				// selected tag folders. The isAISummary flag is passed through to each quotation
				// check.
				var tagsWithTextQuotations = CommonCommands.DetermineTagsWithTextQuotations(SelectedItems.OfType<CoreModel::Tag>().ToList(), isAISummary);
				if (tagsWithTextQuotations?.Any() == true) return true;
				var tagGroupsWithTextQuotations = CommonCommands.DetermineTagGroupsWithTextQuotations(SelectedItems.OfType<CoreModel::Groups.TagGroup>().ToList(), isAISummary);
				if (tagGroupsWithTextQuotations?.Any() == true) return true;
				var selectedFolders = SelectedItems.OfType<CoreModel::Folders.Folder>().Where(f => f.ContentType == CoreModel::EntityType.Tag).ToList();
				if (selectedFolders.Any())
				{
					var folderTags = CommonCommands.DetermineTagsWithTextQuotations(FolderEntityHelper.CollectEntities<CoreModel::Tag>(selectedFolders), isAISummary);
					if (folderTags?.Any() == true) return true;
				}
			}
			else if (ContentType == CoreModel::EntityType.Document)
			{
				// Direct documents and document groups are checked against the project's
				// FilteredDocuments. Documents gathered from folders are tested one at a time with
				// IsSearchableDocument instead.
				var searchableDocuments = CommonCommands.DetermineSearchableDocuments(SelectedItems.OfType<CoreModel::Document>().ToList(), Session.Project.FilteredDocuments, true);
				if (searchableDocuments?.Any() == true) return true;

				var searchableDocumentsInGroups = CommonCommands.DetermineSearchableDocumentsInGroups(
					SelectedItems.OfType<CoreModel::Groups.DocumentGroup>().ToList(), Session.Project.FilteredDocuments, true);
				if (searchableDocumentsInGroups?.Any() == true) return true;

				var selectedFolders = SelectedItems.OfType<CoreModel::Folders.Folder>().Where(f => f.ContentType == CoreModel::EntityType.Document).ToList();
				if (selectedFolders.Any())
				{
					// The Where is lazy, so Any stops at the first searchable document in the
					// folders.
					var folderDocuments = FolderEntityHelper.CollectEntities<CoreModel::Document>(selectedFolders)
						.Where(d => CommonCommands.IsSearchableDocument(d, true));
					if (folderDocuments.Any()) return true;
				}
			}

			return false;
		}

		protected override List<CoreModel::Entity> GetWordCruncherEntities(bool getAll)
		{
			// Returns every selected entity whatever its type. A null selection gives an empty
			// list, not null.
			return SelectedItems?.ToList() ?? [];
		}

		/// <summary>
		/// Gathers the tags, groups and folders that match ContentType and opens the retrieval tool
		/// for them. If none of these is found, it does nothing.
		/// </summary>
		protected override void OpenRetrievalTool(RetrievalCategory category, bool getAll, IPrimaryRegion region)
		{
			if (SelectedItems == null || !SelectedItems.Any()) return;

			// Only folders whose content matches ContentType count. In a tag selection, a document
			// folder is ignored.
			var selectedFolders = SelectedItems.OfType<CoreModel::Folders.Folder>().Where(f => f.ContentType == ContentType).ToList();

			if (ContentType == CoreModel::EntityType.Tag)
			{
				// The ?? [] gives the service empty lists rather than null when the check returns
				// nothing.
				var tags = CommonCommands.DetermineTagsWithTextQuotations(SelectedItems.OfType<CoreModel::Tag>().ToList(), false) ?? [];
				var tagGroups = CommonCommands.DetermineTagGroupsWithTextQuotations(SelectedItems.OfType<CoreModel::Groups.TagGroup>().ToList(), false) ?? [];

				// The folder overload is used whenever any folder is present, and the direct tags
				// and groups are passed along with the folders. With no folder, the shorter
				// overload is used.
				if (tags.Any() || tagGroups.Any() || selectedFolders.Any())
				{
					if (selectedFolders.Any())
					{
						RetrievalToolService.Execute(Session, tags, tagGroups, selectedFolders, region, category, UiService);
					}
					else
					{
						RetrievalToolService.Execute(Session, tags, tagGroups, region, category, UiService);
					}
				}
			}
			else if (ContentType == CoreModel::EntityType.Document)
			{
				// Documents are filtered against FilteredDocuments with the flag true; groups are
				// reduced to their searchable members.
				var documents = CommonCommands.DetermineSearchableDocuments(SelectedItems.OfType<CoreModel::Document>().ToList(), Session.Project.FilteredDocuments, true)?.ToList() ?? [];
				var groups = CommonCommands.DetermineSearchableDocumentGroups(SelectedItems.OfType<CoreModel::Groups.DocumentGroup>().ToList(), Session.Project.FilteredDocuments)?.ToList() ?? [];
				
				if (documents.Any() || groups.Any() || selectedFolders.Any())
				{
					if (selectedFolders.Any())
					{
						RetrievalToolService.Execute(Session, documents, groups, selectedFolders, region, category, UiService);
					}
					else
					{
						RetrievalToolService.Execute(Session, documents, groups, region, category, UiService);
					}
				}
			}
		}

		/// <summary>
		/// Unlike retrieval, only one source kind is sent, in the order folders, then groups, then
		/// single entities. For example, a tag folder plus a tag sends only the folder. The
		/// position of each argument picks the slot: folders go sixth, tag groups fifth, tags
		/// fourth, document groups third and documents second.
		/// </summary>
		protected override void OpenAISummary(bool getAll)
		{
			if (SelectedItems == null || !SelectedItems.Any()) return;

			var selectedFolders = SelectedItems.OfType<CoreModel::Folders.Folder>().Where(f => f.ContentType == ContentType).ToList();
			if (ContentType == CoreModel::EntityType.Tag)
			{
				if (selectedFolders.Any())
				{
					// Tag sources use the SelectableProjectEntity mode; the document branch below
					// uses OriginTexts.
					OpenAIToolService<AISummaryStrategy>.Execute(Session, null, null, null, null, selectedFolders, selectMode: AISourceMode.SelectableProjectEntity);
				}
				else
				{
					// Here isAISummary is true, while OpenRetrievalTool runs the same checks with
					// false.
					var tagGroups = CommonCommands.DetermineTagGroupsWithTextQuotations(SelectedItems.OfType<CoreModel::Groups.TagGroup>().ToList(), true);
					if (tagGroups?.Any() == true)
					{
						OpenAIToolService<AISummaryStrategy>.Execute(Session, null, null, null, tagGroups, null, selectMode: AISourceMode.SelectableProjectEntity);
					}
					else
					{
						var tags = CommonCommands.DetermineTagsWithTextQuotations(SelectedItems.OfType<CoreModel::Tag>().ToList(), true);
						if (tags?.Any() == true)
						{
							OpenAIToolService<AISummaryStrategy>.Execute(Session, null, null, tags, null, null, selectMode: AISourceMode.SelectableProjectEntity);
						}
					}
				}
			}
			else if (ContentType == CoreModel::EntityType.Document)
			{
				if (selectedFolders.Any())
				{
					OpenAIToolService<AISummaryStrategy>.Execute(Session, null, null, null, null, selectedFolders, selectMode: AISourceMode.OriginTexts);
				}
				else
				{
					var documentGroups = CommonCommands.DetermineSearchableDocumentGroups(SelectedItems.OfType<CoreModel::Groups.DocumentGroup>().ToList(), Session.Project.FilteredDocuments)?.ToList();
					if (documentGroups?.Any() == true)
					{
						OpenAIToolService<AISummaryStrategy>.Execute(Session, null, documentGroups, null, null, null, selectMode: AISourceMode.OriginTexts);
					}
					else
					{
						var documents = CommonCommands.DetermineSearchableDocuments(SelectedItems.OfType<CoreModel::Document>().ToList(), Session.Project.FilteredDocuments, true)?.ToList();
						if (documents?.Any() == true)
						{
							OpenAIToolService<AISummaryStrategy>.Execute(Session, documents, null, null, null, null, selectMode: AISourceMode.OriginTexts);
						}
					}
				}
			}
		}

		protected override void CreateCommands()
		{
			// The base commands are created first, then the three commands this menu adds.
			base.CreateCommands();
			CreateSmartCodeCommand = new GenericCommand(CreateSmartCode_Execute);
			SetGlobalFilterCommand = new GenericCommand(SetGlobalFilterCommand_Execute);
			ClearGlobalFilterCommand = new GenericCommand(ClearGlobalFilterCommand_Execute);
		}

		/// <summary>
		/// Passes the whole selection, folders and groups included, to the manager that matches
		/// ContentType. Any other content type, including 0, opens nothing.
		/// </summary>
		protected override void OpenManagerCommand_Execute()
		{
			if (SelectedItems == null || !SelectedItems.Any()) return;

			var parameters = new OpenManagerService.Parameters { Entities = SelectedItems.ToList() };

			switch (ContentType)
			{
				case CoreModel::EntityType.Document:
					OpenDocumentsManagerService.Execute(Session, parameters);
					break;
				case CoreModel::EntityType.Memo:
					OpenMemosManagerService.Execute(Session, parameters);
					break;
				case CoreModel::EntityType.NetworkView:
					OpenNetworkViewsManagerService.Execute(Session, parameters);
					break;
				case CoreModel::EntityType.Tag:
					OpenTagsManagerService.Execute(Session, parameters);
					break;
			}
		}

		protected override bool CopyCommand_CanExecute()
		{
			// Copy is enabled for any non-empty selection, whatever its types.
			return SelectedItems?.Any() == true;
		}

		protected override List<CoreModel::Entity> GetEntitiesToCopy()
		{
			// A null selection gives null here, unlike GetWordCruncherEntities, which gives an
			// empty list.
			return SelectedItems?.ToList();
		}

		/// <summary>
		/// Splits the selection into lists of one type each and asks for delete work info for each
		/// list. Delete is allowed if at least one list is valid, and a reason is returned only
		/// when none is. For example, valid folders plus invalid documents give (true, null).
		/// </summary>
		protected override (bool IsValid, string? Reason) CanDelete()
		{
			var selectedItemsList = SelectedItems?.ToList();
			if (selectedItemsList == null || !selectedItemsList.Any())
			{
				// An empty or null selection disables delete without giving a reason.
				return (false, null);
			}

			var entityGroups = GroupEntitiesForDeletion(selectedItemsList);

			bool anyValid = false;
			string firstErrorReason = null;

			foreach (var entityGroup in entityGroups)
			{
				var result = CommonCommands.GetDeleteExecuteWorkInfo(Session, entityGroup, false);
				string innerReason = null;
				// innerReason is filled only by IsValid. When result is null it stays null, and
				// that list adds neither a pass nor a reason.
				if (result != null && result.IsValid(out innerReason))
				{
					anyValid = true;
				}
				else if (innerReason != null)
				{
					// Each later failing list that has a reason replaces the stored one. The
					// reason returned is therefore from the last such list, in the order
					// GroupEntitiesForDeletion builds them.
					firstErrorReason = innerReason;
				}
			}

			return (anyValid, anyValid ? null : firstErrorReason);
		}

		protected override void DeleteCommand_Execute()
		{
			var selectedItemsList = SelectedItems?.ToList();
			if (selectedItemsList == null || !selectedItemsList.Any()) return;

			// The lists are deleted one after another in the grouping order, folders first. Each
			// DeleteEntities call gets its own list.
			var entityGroups = GroupEntitiesForDeletion(selectedItemsList);

			foreach (var entityGroup in entityGroups)
			{
				CommonCommands.DeleteEntities(Session, UiService, entityGroup);
			}
		}
		
		/// <summary>
		/// Returns one list for each entity type present, in a fixed order, and leaves out empty
		/// types. For example, [Tag, Document, Tag] gives [[Tag, Tag], [Document]]. An entity that
		/// is none of the listed types goes into no list and is never deleted.
		/// </summary>
		private static List<List<CoreModel::Entity>> GroupEntitiesForDeletion(List<CoreModel::Entity> entities)
		{
			var result = new List<List<CoreModel::Entity>>();

			// Folders
			var folders = entities.OfType<CoreModel::Folders.Folder>().Cast<CoreModel::Entity>().ToList();
			if (folders.Any()) result.Add(folders);

			// Codes
			var codes = entities.OfType<CoreModel::Tag>().Cast<CoreModel::Entity>().ToList();
			if (codes.Any()) result.Add(codes);

			// Documents
			var documents = entities.OfType<CoreModel::Document>().Cast<CoreModel::Entity>().ToList();
			if (documents.Any()) result.Add(documents);

			// Memos
			var memos = entities.OfType<CoreModel::Memo>().Cast<CoreModel::Entity>().ToList();
			if (memos.Any()) result.Add(memos);

			// NetworkViews
			var networkViews = entities.OfType<CoreModel::NetworkView>().Cast<CoreModel::Entity>().ToList();
			if (networkViews.Any()) result.Add(networkViews);

			// TagGroups
			var tagGroups = entities.OfType<CoreModel::Groups.TagGroup>().Cast<CoreModel::Entity>().ToList();
			if (tagGroups.Any()) result.Add(tagGroups);

			// DocumentGroups
			var documentGroups = entities.OfType<CoreModel::Groups.DocumentGroup>().Cast<CoreModel::Entity>().ToList();
			if (documentGroups.Any()) result.Add(documentGroups);

			// MemoGroups
			var memoGroups = entities.OfType<CoreModel::Groups.MemoGroup>().Cast<CoreModel::Entity>().ToList();
			if (memoGroups.Any()) result.Add(memoGroups);

			// NetworkViewGroups
			var networkViewGroups = entities.OfType<CoreModel::Groups.NetworkViewGroup>().Cast<CoreModel::Entity>().ToList();
			if (networkViewGroups.Any()) result.Add(networkViewGroups);

			return result;
		}

		private MenuItem GetShowInManagerMenuItem()
		{
			// Other content types give null, and GetStandardContextMenu then leaves the entry out.
			return ContentType switch
			{
				CoreModel::EntityType.Tag => MenuItemHelper.CodeShowInManagerMenuItem(OpenManagerCommand),
				CoreModel::EntityType.Document => MenuItemHelper.DocumentShowInManagerMenuItem(OpenManagerCommand),
				CoreModel::EntityType.Memo => MenuItemHelper.MemoShowInManagerMenuItem(OpenManagerCommand),
				CoreModel::EntityType.NetworkView => MenuItemHelper.NetworkShowInManagerMenuItem(OpenManagerCommand),
				_ => null
			};
		}

		private MenuItem GetAnalysisMenuItem()
		{
			var analysisMenuItem = MenuItemHelper.AnalysisMenuItem();

			// The co-occurrence entries appear only for tag content. The entry for co-occurrences
			// between the selected codes also needs HasOpenInCoocTableSync.
			if (ContentType == CoreModel::EntityType.Tag)
			{
				if (HasOpenInCoocTableSync)
				{
					analysisMenuItem.Items.Add(MenuItemHelper.ShowCooccurrencesBetweenSelectedCodesMenuItem(OpenInCoocTableCommand));
				}
				analysisMenuItem.Items.Add(MenuItemHelper.ShowCooccurrencesMenuItem(OpenInCoocTableCommand, CodeCoocurrenceSelectionType.SelectedCodesWithAll));
			}

			analysisMenuItem.Items.Add(MenuItemHelper.ShowCodeDocumentMenuItem(OpenInCodeDocumentTableCommand, false));
			analysisMenuItem.Items.Add(new Separator());
			analysisMenuItem.Items.Add(MenuItemHelper.TextSearchMenuItem(OpenRetrievalToolCommand, false));
			analysisMenuItem.Items.Add(MenuItemHelper.RegularExpressionSearchMenuItem(OpenRetrievalToolCommand, false));
			analysisMenuItem.Items.Add(new Separator());
			analysisMenuItem.Items.Add(MenuItemHelper.NamedEntityRecognitionMenuItem(OpenRetrievalToolCommand, false));
			analysisMenuItem.Items.Add(MenuItemHelper.SentimentAnalysisMenuItem(OpenRetrievalToolCommand, false));
			analysisMenuItem.Items.Add(MenuItemHelper.ConceptsMenuItem(ConceptsCommand, false));
			analysisMenuItem.Items.Add(MenuItemHelper.OpinionMiningMenuItem(OpinionMiningCommand, false));
			analysisMenuItem.Items.Add(new Separator());
			analysisMenuItem.Items.Add(MenuItemHelper.WordFrequenciesMenuItem(WordCruncherCommand, false));

			// The AI summary entry and its separator are added only when CanAISummary(false)
			// allows it.
			if (CanAISummary(false))
			{
				analysisMenuItem.Items.Add(new Separator());
				analysisMenuItem.Items.Add(MenuItemHelper.AISummariesMenuItem(OpenAISummaryCommand, false));
			}

			return analysisMenuItem;
		}

		private void CreateSmartCode_Execute()
		{
			// Only tag content can become a smart code. Tags come from the direct selection and
			// from every selected tag folder.
			if (ContentType != CoreModel::EntityType.Tag || SelectedItems == null) return;

			var tags = new List<CoreModel::Tag>();
			tags.AddRange(SelectedItems.OfType<CoreModel::Tag>());
			var selectedFolders = SelectedItems.OfType<CoreModel::Folders.Folder>().Where(f => f.ContentType == CoreModel::EntityType.Tag).ToList();
			if (selectedFolders.Any())
			{
				tags.AddRange(FolderEntityHelper.CollectEntities<CoreModel::Tag>(selectedFolders));
			}

			// Removes a tag that was picked both directly and through a folder. For example, tags
			// A and B plus a folder holding B and C give [A, B, B, C], then [A, B, C].
			tags = [.. tags.Distinct()];

			if (!tags.Any()) return;

			Query::TermComponent<CoreModel::Quotation> term;
			// One tag becomes a single atomic term. Two or more become a union term over one
			// atomic term per tag, so the smart code matches quotations with any of the tags.
			if (tags.Count == 1)
			{
				term = Query::AtomicTerm<CoreModel::Quotation>.NewElementsTerm(tags[0]);
			}
			else
			{
				var union = new Query::UnionOperator<CoreModel::Quotation>();
				var atomicTerms = tags.Select(t => Query::AtomicTerm<CoreModel::Quotation>.NewElementsTerm(t));
				term = new Query::Term<CoreModel::Quotation>(union, atomicTerms);
			}

			var dialogClient = new RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels.CreateSmartCodeDialogClient(Session, term);
			// GetValueOrDefault treats a null dialog result as false. The code is created only
			// when the dialog returns true and the client reports it is valid.
			if (CreateDialog.Create(UiService, dialogClient).GetValueOrDefault() && dialogClient.IsValid)
			{
				dialogClient.Execute(UiService);
			}
		}

		private void SetGlobalFilterCommand_Execute()
		{
			// Every filter set from this menu uses the And operator.
			var filterOperator = GlobalFilterAction.SimpleOperator.And;

			// Groups are matched by EntryType and folders by ContentType. Plain entities exclude
			// folders and groups so that they are judged only by their own EntityType.
			bool hasGroupsOfType = SelectedItems?.OfType<CoreModel::Groups.Group>().Any(g => g.EntryType == ContentType) == true;
			bool hasEntitiesOfType = SelectedItems?.Any(e => !(e is CoreModel::Folders.Folder) && !(e is CoreModel::Groups.Group) && e.EntityType == ContentType) == true;
			bool hasFoldersOfType = SelectedItems?.OfType<CoreModel::Folders.Folder>().Any(f => f.ContentType == ContentType) == true;
			
			// The group branch and the entity/folder branch are independent. A selection with
			// matching groups and entities runs two filter actions, one after the other.
			if (hasGroupsOfType)
			{
				SetGlobalFilterFromGroups(filterOperator);
			}

			if (hasEntitiesOfType || hasFoldersOfType)
			{
				// Entities and folders together need one combined criterion. A selection of only
				// one kind uses the dedicated action for that kind.
				if (hasEntitiesOfType && hasFoldersOfType)
				{
					SetGlobalFilterFromEntitiesAndFolders(filterOperator);
				}
				else if (hasFoldersOfType)
				{
					SetGlobalFilterFromFolders(filterOperator);
				}
				else
				{
					SetGlobalFilterFromEntities(filterOperator);
				}
			}
		}

		/// <summary>
		/// Sets a folder filter for every selected folder that matches ContentType: a quotation
		/// folder filter for tag content, or a document folder filter for document content.
		/// </summary>
		private void SetGlobalFilterFromFolders(GlobalFilterAction.SimpleOperator filterOperator)
		{
			var selectedFolders = SelectedItems?.OfType<CoreModel::Folders.Folder>().Where(f => f.ContentType == ContentType).ToList();
			if (selectedFolders == null || !selectedFolders.Any()) return;

			if (ContentType == CoreModel::EntityType.Tag)
			{
				var action = new SetQuotationFolderFilterAction(Session, selectedFolders, filterOperator);
				UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Quotation_Filter.UiString(), UiString.Null, UiString.Null,
					UiStrings.Global__Global_Quotation_Filter_Not_Possible.UiString(), wu =>
					{
						action.Execute(wu);
						// The work callback runs the action and returns DeSerialized as its
						// outcome. The same pattern repeats in each filter method below.
						return WorkUnit.WorkOutcome.DeSerialized;
					});
			}
			else if (ContentType == CoreModel::EntityType.Document)
			{
				var action = new SetDocumentFolderFilterAction(Session, selectedFolders, filterOperator);
				UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Document_Filter.UiString(), UiString.Null, UiString.Null,
					UiStrings.Global__Global_Document_Filter_Not_Possible.UiString(), wu =>
					{
						action.Execute(wu);
						return WorkUnit.WorkOutcome.DeSerialized;
					});
			}
		}

		private void SetGlobalFilterFromGroups(GlobalFilterAction.SimpleOperator filterOperator)
		{
			// Keeps only the groups whose EntryType matches, then narrows them to the concrete
			// group class that the action takes.
			var matchingGroups = SelectedItems?.OfType<CoreModel::Groups.Group>().Where(g => g.EntryType == ContentType).ToList();
			if (matchingGroups == null || !matchingGroups.Any()) return;

			if (ContentType == CoreModel::EntityType.Tag)
			{
				var action = new SetTagFilterAction(Session, matchingGroups.OfType<CoreModel::Groups.TagGroup>(), filterOperator);
				UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Code_Filter.UiString(), UiString.Null, UiString.Null,
					UiStrings.Global__Global_Code_Filter_Not_Possible.UiString(), wu =>
					{
						action.Execute(wu);
						return WorkUnit.WorkOutcome.DeSerialized;
					});
			}
			else if (ContentType == CoreModel::EntityType.Document)
			{
				var action = new SetDocumentFilterAction(Session, matchingGroups.OfType<CoreModel::Groups.DocumentGroup>(), filterOperator);
				UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Document_Filter.UiString(), UiString.Null, UiString.Null,
					UiStrings.Global__Global_Document_Filter_Not_Possible.UiString(), wu =>
					{
						action.Execute(wu);
						return WorkUnit.WorkOutcome.DeSerialized;
					});
			}
		}

		private void SetGlobalFilterFromEntities(GlobalFilterAction.SimpleOperator filterOperator)
		{
			if (ContentType == CoreModel::EntityType.Tag)
			{
				// Tags and documents are taken directly, without folders or groups. An empty
				// result leaves the filter unchanged.
				var tags = SelectedItems?.OfType<CoreModel::Tag>().ToList();
				if (tags == null || !tags.Any()) return;

				var action = new SetQuotationFilterAction(Session, tags, filterOperator);
				UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Quotation_Filter.UiString(), UiString.Null, UiString.Null,
					UiStrings.Global__Global_Quotation_Filter_Not_Possible.UiString(), wu =>
					{
						action.Execute(wu);
						return WorkUnit.WorkOutcome.DeSerialized;
					});
			}
			else if (ContentType == CoreModel::EntityType.Document)
			{
				var documents = SelectedItems?.OfType<CoreModel::Document>().ToList();
				if (documents == null || !documents.Any()) return;

				var action = new SetDocumentQuotationFilterAction(Session, documents, filterOperator);
				UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Document_Filter.UiString(), UiString.Null, UiString.Null,
					UiStrings.Global__Global_Document_Filter_Not_Possible.UiString(), wu =>
					{
						action.Execute(wu);
						return WorkUnit.WorkOutcome.DeSerialized;
					});
			}
		}

		private void SetGlobalFilterFromEntitiesAndFolders(GlobalFilterAction.SimpleOperator filterOperator)
		{
			// Folders are judged by ContentType and everything else by EntityType. The result
			// therefore holds matching entities and folders together and is turned into one
			// criterion.
			var selected = SelectedItems?.Where(item => (item is CoreModel::Folders.Folder f ? f.ContentType : item.EntityType) == ContentType).ToList();
			if (selected == null || !selected.Any()) return;

			if (ContentType == CoreModel::EntityType.Tag)
			{
				// The criterion is built before the work unit starts. Only the assignment runs
				// inside the callback.
				var quotationCriterion = GlobalFilterAction.ConstructGlobalFilter<CoreModel::Quotation, CoreModel::Entity>(
					selected,
					CoreModel::EntityType.Quotation,
					filterOperator,
					UiStrings.Global__Filter_quotations_coded_with_Item.UiString(),
					UiStrings.Global__Filter_quotations_coded_with_Operator_any_Operator_of_the.UiString(),
					UiStrings.Global__Filter_quotations_coded_with_Operator_all_Operator_of_the.UiString(),
					true);

				UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Quotation_Filter.UiString(), UiString.Null, UiString.Null,
					UiStrings.Global__Global_Quotation_Filter_Not_Possible.UiString(), wu =>
					{
						// Writes straight into slot 1 of QuotationFilter.Filters for tag content,
						// replacing whatever criterion it held. The document branch uses slot 2.
						Session.Project.QuotationFilter.Filters[1].Criterion = quotationCriterion;
						return WorkUnit.WorkOutcome.DeSerialized;
					});
			}
			else if (ContentType == CoreModel::EntityType.Document)
			{
				var quotationCriterion = GlobalFilterAction.ConstructGlobalFilter<CoreModel::Quotation, CoreModel::Entity>(
					selected,
					CoreModel::EntityType.Quotation,
					filterOperator,
					UiStrings.SetDocumentQuotationFilterAction__Filter_quotations_in_document_〳LessThan〵Item_〳GreaterThan〵.UiString(),
					UiStrings.SetDocumentQuotationFilterAction__Filter_quotations_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_documents_〳LessThan〵ItemList〳GreaterThan〵.UiString(),
					UiStrings.SetDocumentQuotationFilterAction__Filter_quotations_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_documents_〳LessThan〵ItemList〳GreaterThan〵.UiString(),
					false);

				UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Document_Filter.UiString(), UiString.Null, UiString.Null,
					UiStrings.Global__Global_Document_Filter_Not_Possible.UiString(), wu =>
					{
						Session.Project.QuotationFilter.Filters[2].Criterion = quotationCriterion;
						return WorkUnit.WorkOutcome.DeSerialized;
					});
			}
		}

		protected override bool OpenNetworkViewCommand_CanExecute()
		{
			// Showing the selection in a network needs an open transaction as well as a non-empty
			// selection.
			return Session?.State == SessionState.Transaction && SelectedItems?.Any() == true;
		}

		protected override List<CoreModel::Entity> GetEntitiesForNetworkView()
		{
			// A null selection gives null.
			return SelectedItems?.ToList();
		}

		/// <summary>
		/// Clears the quotation filter or the document quotation filter by ContentType, whatever is
		/// selected. Any other content type does nothing.
		/// </summary>
		private void ClearGlobalFilterCommand_Execute()
		{
			if (ContentType == CoreModel::EntityType.Tag)
			{
				var action = new ClearQuotationFilterAction(Session);
				UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Quotation_Filter.UiString(), UiString.Null, UiString.Null,
					UiStrings.Global__Clear_Global_Quotation_Filter_Not_Possible.UiString(), wu =>
					{
						action.Execute(wu);
						return WorkUnit.WorkOutcome.DeSerialized;
					});
			}
			else if (ContentType == CoreModel::EntityType.Document)
			{
				var action = new ClearDocumentQuotationFilterAction(Session);
				UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Document_Filter.UiString(), UiString.Null, UiString.Null,
					UiStrings.Global__Clear_Global_Document_Filter_Not_Possible.UiString(), wu =>
					{
						action.Execute(wu);
						return WorkUnit.WorkOutcome.DeSerialized;
					});
			}
		}

		/// <summary>
		/// Builds a new menu on each call.
		/// </summary>
		protected override ContextMenu GetStandardContextMenu()
		{
			var menu = new ContextMenu();

			// A mixed-type selection gets only the entries that work on any type, and returns
			// early.
			if (IsMixedEntityTypeSelection)
			{
				menu.Items.Add(MenuItemHelper.ShowInNetworkMenuItem(OpenNetworkViewCommand));
				menu.Items.Add(new Separator());
				menu.Items.Add(MenuItemHelper.CopyMenuItem(CopyCommand));
				menu.Items.Add(MenuItemHelper.DeleteMenuItem(DeleteCommand, UiStrings.Global__Delete.UiString(), DeleteDisabledReason));
				return menu;
			}

			// For an unmixed selection the order is: manager entry, network, optional new-folder
			// and smart-code entries, then filter and analysis entries for tag or document content
			// only, and last copy and delete.
			if (HasShowInManager)
			{
				var caller = GetShowInManagerMenuItem();
				if (caller != null)
				{
					menu.Items.Add(caller);
				}
			}
			menu.Items.Add(MenuItemHelper.ShowInNetworkMenuItem(OpenNetworkViewCommand));
			menu.Items.Add(new Separator());

			if (CanCreateFolderFromSelection)
			{
				menu.Items.Add(MenuItemHelper.NewFolderFromSelectionMenuItem(NewFolderFromSelectionCommand));
			}

			if (ContentType == CoreModel::EntityType.Tag)
			{
				menu.Items.Add(MenuItemHelper.CreateSmartCodeMenuItem(CreateSmartCodeCommand));
			}

			menu.Items.Add(new Separator());

			// The filter and analysis entries apply only to tag or document content. For content
			// type 0, the menu holds network, the optional new-folder entry, copy and delete.
			if (ContentType == CoreModel::EntityType.Tag || ContentType == CoreModel::EntityType.Document)
			{
				menu.Items.Add(MenuItemHelper.SetGlobalFilterMenuItem(SetGlobalFilterCommand));
				menu.Items.Add(MenuItemHelper.RemoveGlobalFilterMenuItem(ClearGlobalFilterCommand));
				menu.Items.Add(new Separator());

				var analysisMenuItem = GetAnalysisMenuItem();

				if (analysisMenuItem != null)
				{
					menu.Items.Add(analysisMenuItem);
					menu.Items.Add(new Separator());
				}
			}

			menu.Items.Add(MenuItemHelper.CopyMenuItem(CopyCommand));
			menu.Items.Add(MenuItemHelper.DeleteMenuItem(DeleteCommand, UiStrings.Global__Delete.UiString(), DeleteDisabledReason));

			return menu;
		}

		protected override ContextMenu GetGenericContextMenu()
		{
			// No generic menu is supplied for this selection; the method returns null.
			return null;
		}
	}
}
