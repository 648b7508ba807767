/*
 * Backs the document manager screen: it exposes commands for adding, creating, duplicating,
 * renumbering, exporting and auto-coding documents, and it supplies the base manager with
 * groupings, Excel columns, filter criteria and rename and delete work. The constructor sets the
 * default flags and then calls CreateCommands, which stores each command in a dependency property
 * or a plain property. Observer commands re-evaluate CanExecute when SelectedItems,
 * SelectedGroups, Items or SingleSelectedItem changes. Most handlers read that selection state and
 * then either delegate to InteractionService or wrap an action in a UiService work unit.
 * GetDocuments sets the shared precedence: selected items first, otherwise every document in the
 * current list view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Filter;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.ElraVan;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using ReportType = RENVETIX.ElsaTia.ElraVan.ReportType;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Filter;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DocumentGroups;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls;
using RENVETIX.ElsaTia.ProjectTransfer;
using RENVETIX.ElsaTia.UI.Utilities;
using static RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Text;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.ApplicationModules.Managers;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Documents
{
	/// <summary>
	/// The manager's items are Document entities and its groups are DocumentGroup entities; IsItem,
	/// IsGroup and the path expressions near the end of the class enforce this.
	/// </summary>
	public class DocumentsManagerViewModel : LegacyManagerViewModel
	{

        #region properties

        /// <summary>
        /// The flags are set before CreateCommands runs. Because
        /// MultipleSelectedDocumentsForExportAllowed starts as true, the export command accepts any
        /// number of selected documents unless a caller later sets it to false.
        /// </summary>
        public DocumentsManagerViewModel(ProjectUiSession session, IDocumentsManagerViewModelInteractionService interactionService)
			: base(session, interactionService)
		{
            ShowPreview = true;
            ExportDocumentContentButtonVisible = true;
			MultipleSelectedDocumentsForExportAllowed = true;

            // The interaction service is also passed to the base constructor, but this class keeps
            // its own typed reference so it can reach the document-specific dialogs.
            InteractionService = interactionService;
			CreateCommands();
		}

		/// <summary>
		/// These two commands use plain backing fields and raise OnPropertyChanged themselves,
		/// unlike the other commands, which live in dependency properties.
		/// </summary>
		private ObserverCommand _SetGlobalDocumentFilterCommand;

		private GenericCommand _ClearGlobalDocumentFilterCommand;
		/// <summary>
		/// Holds, per user and project, the column keys chosen in the last successful Excel export.
		/// ExcelExport_Execute reads it before the export and writes it only when the export
		/// succeeds.
		/// </summary>
		private static readonly UserProjectSetting<string[]> CachedDefaults = new UserProjectSetting<string[]>
			(new StringArraySettingDefinition(new Guid("{5F2D9739-ACC5-4B5A-81D6-ECF7CED8F166}".NlsNeutral())));

		#endregion

		#region commands

		/// <summary>
		/// The ribbon contents for this manager are built outside the class; the session and this
		/// view model are the only inputs.
		/// </summary>
		protected override ManagerRibbonExtensionResult GetRibbonExtensions()
		{
			return DocumentsManagerRibbonExtensionService.Execute(Session, this);
		}
		
        public IDocumentsManagerViewModelInteractionService InteractionService
        { get; }

		/// <summary>
		/// Each grouping pairs a display label with two property paths. The first entry has empty
		/// paths and so applies no grouping. The Author and Creator entries keep a plain key but
		/// group by the nested Name path, so documents by the same user fall together.
		/// </summary>
		internal override void CreateGroupingList()
		{
			_GroupingList = new List<ListViewGrouping>();

			_GroupingList.Add(new ListViewGrouping(DocumentsManagerViewModel__CreateGroupingList.UiString(), string.Empty, string.Empty));
			_GroupingList.Add(
				new ListViewGrouping(DocumentsManagerViewModel__CreateGroupingList2.UiString(), "Medium.MediaType".NlsPropertyPath(),
									 "Medium.MediaType".NlsPropertyPath()));
			_GroupingList.Add(
				new ListViewGrouping(DocumentsManagerViewModel__CreateGroupingList3.UiString(), "Grounding".NlsNeutral(), "Grounding".NlsNeutral()));
			_GroupingList.Add(
				new ListViewGrouping(DocumentsManagerViewModel__CreateGroupingList4.UiString(),"Author".NlsNeutral(), "Author.Name".NlsPropertyPath())
				);
			_GroupingList.Add(
				new ListViewGrouping(DocumentsManagerViewModel__CreateGroupingList5.UiString(),"Creator".NlsNeutral(), "Creator.Name".NlsPropertyPath())
				);
			_GroupingList.Add(
				new ListViewGrouping(DocumentsManagerViewModel__CreateGroupingList6.UiString(), "CreationTimestamp".NlsNeutral(),
									 "CreationTimestamp".NlsNeutral()));
			_GroupingList.Add(
				new ListViewGrouping(DocumentsManagerViewModel__CreateGroupingList7.UiString(), "ModificationTimestamp".NlsNeutral(),
									 "ModificationTimestamp".NlsNeutral()));
        }
        
        /// <summary>
        /// The lambda passed to each CreatePropertyObserverCommand names the property whose change
        /// triggers a new CanExecute check. GenericCommand instances have no such link, so
        /// OutputListOfDocumentsCommand is refreshed by hand in OnItemsCollectionChanged.
        /// </summary>
        private void CreateCommands()
		{
            WordCountCommand = this.CreatePropertyObserverCommand(WordCountCommand_CanExecute, WordCountCommand_Execute, subject => subject.SelectedItems);
            WordListCommand = this.CreatePropertyObserverCommand(WordListCommand_CanExecute, WordListCommand_Execute, subject => subject.SelectedItems);
            AutoCodingCommand = this.CreatePropertyObserverCommand(AutoCodingCommand_CanExecute, AutoCodingCommand_Execute, subject => subject.SelectedItems);
            FocusGroupAutoCodingCommand = this.CreatePropertyObserverCommand(FocusGroupAutoCodingCommand_CanExecute, FocusGroupAutoCodingCommand_Execute, subject => subject.SelectedItems);
            // This command observes Items even though its CanExecute always returns true.
            RenumberDocumentsCommand = this.CreatePropertyObserverCommand(RenumberDocumentsCommand_CanExecute, RenumberDocumentsCommand_Execute, subject => subject.Items);
            RenumberQuotationsCommand = this.CreatePropertyObserverCommand(RenumberQuotationsCommand_CanExecute, RenumberQuotationsCommand_Execute, subject => subject.SelectedItems);
            OutputListOfDocumentsCommand = new GenericCommand(OutputListOfDocuments_CanExecute, OutputListOfDocuments_Execute);
            AddFileDocumentsCommand = new GenericCommand(AddFileDocuments_Execute);
            AddFolderDocumentsCommand = new GenericCommand(AddFolderDocuments_Execute);
            AddUrlDocumentsCommand = new GenericCommand(AddUrlDocuments_Execute);
			CreateTextDocumentCommand = new GenericCommand(CreateTextDocument_Execute);
			CreateGISDocumentCommand = new GenericCommand(CreateGISDocument_Execute);
			AddLinkedVideosCommand = new GenericCommand(AddLinkedVideosCommand_Execute);
            DuplicateDocumentCommand = this.CreatePropertyObserverCommand(DuplicateDocument_CanExecute, DuplicateDocument_Execute, subject => subject.SelectedItems);
            EntityWordCountCommand = this.CreatePropertyObserverCommand(EntityWordCountCommandProperty_CanExecute, EntityWordCountCommandProperty_Execute, subject => subject.SelectedItems);
            GroupWordCountCommand = this.CreatePropertyObserverCommand(GroupWordCountCommand_CanExecute, GroupWordCountCommand_Execute, subject => subject.SelectedGroups);
            GroupWordListCommand = this.CreatePropertyObserverCommand(GroupWordListCommand_CanExecute, GroupWordListCommand_Execute, subject => subject.SelectedGroups);
			GroupAutoCodingCommand = this.CreatePropertyObserverCommand(GroupAutoCoding_CanExecute, GroupAutoCoding_Execute, subject => subject.SelectedGroups);
			GroupFocusGroupAutoCodingCommand = this.CreatePropertyObserverCommand(GroupFocusGroupAutoCodingCommand_CanExecute, GroupFocusGroupAutoCodingCommand_Execute, subject => subject.SelectedGroups);
			// RepairLinkedSource, BrowseGeoLocation and ExportDocumentContent watch
			// SingleSelectedItem instead of SelectedItems.
			RepairLinkedSourceCommand = this.CreatePropertyObserverCommand(RepairLinkedSource_CanExecute, RepairLinkedSource_Execute, subject => subject.SingleSelectedItem);
			BrowseGeoLocationCommand = this.CreatePropertyObserverCommand(BrowseGeoLocation_CanExecute, BrowseGeoLocation_Execute, subject => subject.SingleSelectedItem);
			OpenManagerCommand = new GenericCommand(OpenManager_Execute);
			SetGlobalDocumentFilterCommand = this.CreatePropertyObserverCommand(SetGlobalDocumentFilter_CanExecute, SetGlobalDocumentFilter_Execute, subject => subject.SelectedGroups);
			ClearGlobalDocumentFilterCommand = new GenericCommand(ClearGlobalDocumentFilter_Execute);
			DeleteCodingsCommand = this.CreatePropertyObserverCommand(DeleteCodingsCommand_CanExecute, DeleteCodingsCommand_Execute, subject => subject.SelectedItems);
			ExportDocumentContentCommand = this.CreatePropertyObserverCommand(ExportDocumentContentCommand_CanExecute, ExportDocumentContentCommand_Execute, subject => subject.SingleSelectedItem);

        }


        #region AddFileDocumentsCommand

        public GenericCommand AddFileDocumentsCommand
        {
            get { return (GenericCommand)GetValue(AddFileDocumentsCommandProperty); }
            set { SetValue(AddFileDocumentsCommandProperty, value); }
        }

        /// <summary>
        /// Document import from files is handled entirely by the interaction service; this view
        /// model does not see the new documents.
        /// </summary>
        private void AddFileDocuments_Execute()
		{
            InteractionService.AddDocumentsFromFile();
        }
        public static readonly DependencyProperty AddFileDocumentsCommandProperty = DependencyProperty.Register("AddFileDocumentsCommand", typeof(GenericCommand), typeof(DocumentsManagerViewModel));

        #endregion

        #region AddFolderDocumentsCommand

        public GenericCommand AddFolderDocumentsCommand
        {
            get { return (GenericCommand)GetValue(AddFolderDocumentsCommandProperty); }
            set { SetValue(AddFolderDocumentsCommandProperty, value); }
        }

        private void AddFolderDocuments_Execute()
		{
            InteractionService.AddDocumentsFromFolder();
        }
        public static readonly DependencyProperty AddFolderDocumentsCommandProperty = DependencyProperty.Register("AddFolderDocumentsCommand", typeof(GenericCommand), typeof(DocumentsManagerViewModel));

        #endregion

        #region AddUrlDocumentsCommand

        public GenericCommand AddUrlDocumentsCommand
        {
            get { return (GenericCommand)GetValue(AddUrlDocumentsCommandProperty); }
            set { SetValue(AddUrlDocumentsCommandProperty, value); }
        }

        private void AddUrlDocuments_Execute()
		{
            InteractionService.AddDocumentsFromUrl();
        }
        public static readonly DependencyProperty AddUrlDocumentsCommandProperty = DependencyProperty.Register("AddUrlDocumentsCommand", typeof(GenericCommand), typeof(DocumentsManagerViewModel));

        #endregion

        #region AddTextDocumentCommand

        public GenericCommand CreateTextDocumentCommand
		{
			get { return (GenericCommand)GetValue(CreateTextDocumentCommandProperty); }
			set { SetValue(CreateTextDocumentCommandProperty, value); }
		}

		/// <summary>
		/// The lambda assigns the captured doc variable, which is read only after ExecuteWork
		/// returns. The new document opens only if the action produced one and the work unit had
		/// assigned it by then; a null result opens nothing.
		/// </summary>
		private void CreateTextDocument_Execute()
		{
			Document doc = null;
			CreateNewTextDocumentAction action = new CreateNewTextDocumentAction(Session);
			InteractionService.UiService.ExecuteWork(true, DocumentsManagerViewModel__CreateTextDocument_Execute.UiString(), DocumentsManagerViewModel__CreateTextDocument_Execute2.UiString()
			, DocumentsManagerViewModel__CreateTextDocument_Execute3.UiString(), UiString.Null, UiString.Null, DocumentsManagerViewModel__CreateTextDocument_Execute4.UiString(),
				wu =>
				{
					
					doc = action.Execute(wu);
					return Model.Core.WorkUnit.WorkOutcome.Success;
				});
			if (doc != null)
			{
				InteractionService.OpenNewDocument(doc);
			}
		}
		public static readonly DependencyProperty CreateTextDocumentCommandProperty = DependencyProperty.Register("CreateTextDocumentCommand", typeof(GenericCommand), typeof(DocumentsManagerViewModel));

		#endregion

		#region CreateGISDocumentCommand

		public GenericCommand CreateGISDocumentCommand
		{
			get { return (GenericCommand)GetValue(CreateGISDocumentCommandProperty); }
			set { SetValue(CreateGISDocumentCommandProperty, value); }
		}

		/// <summary>
		/// Follows the same steps as CreateTextDocument_Execute but uses the GIS creation action
		/// and its own progress texts.
		/// </summary>
		private void CreateGISDocument_Execute()
		{
			Document doc = null;
			CreateNewGISDocumentAction action = new CreateNewGISDocumentAction(Session);
			InteractionService.UiService.ExecuteWork(true, DocumentsManagerViewModel__CreateGISDocument_Execute.UiString(), DocumentsManagerViewModel__CreateGISDocument_Execute2.UiString()
			, DocumentsManagerViewModel__CreateGISDocument_Execute3.UiString(), UiString.Null, UiString.Null, DocumentsManagerViewModel__CreateGISDocument_Execute4.UiString(),
				wu =>
				{

					doc = action.Execute(wu);
					return Model.Core.WorkUnit.WorkOutcome.Success;
				});
			if (doc != null)
			{
				InteractionService.OpenNewDocument(doc);
			}
		}
		public static readonly DependencyProperty CreateGISDocumentCommandProperty = DependencyProperty.Register("CreateGISDocumentCommand", typeof(GenericCommand), typeof(DocumentsManagerViewModel));

		#endregion

		#region AddLinkedVideosCommand

		public GenericCommand AddLinkedVideosCommand
        {
            get { return (GenericCommand)GetValue(AddLinkedVideosCommandProperty); }
            set { SetValue(AddLinkedVideosCommandProperty, value); }
        }

        private void AddLinkedVideosCommand_Execute()
		{
            InteractionService.AddLinkedVideoDocuments();
        }
        public static readonly DependencyProperty AddLinkedVideosCommandProperty = DependencyProperty.Register("AddLinkedVideosCommand", typeof(GenericCommand), typeof(DocumentsManagerViewModel));

        #endregion

        #region DuplicateDocumentCommand

        public ObserverCommand DuplicateDocumentCommand
        {
            get { return (ObserverCommand)GetValue(DuplicateDocumentCommandProperty); }
            set { SetValue(DuplicateDocumentCommandProperty, value); }
        }

        /// <summary>
        /// The selection is copied into a list before the work starts, so the action duplicates the
        /// documents that were selected when the command ran, even if the selection changes while
        /// the work unit runs.
        /// </summary>
        private void DuplicateDocument_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
            if (!IsSessionValid()) return;

            var selectedDocuments = SelectedItems.Cast<Document>().ToList();

            InteractionService.UiService.ExecuteWork(false, DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_undoTitle.UiString(), DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_caption.UiString(), UiString.Empty, DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_successMessage.UiString(), UiString.Empty, UiString.Empty,
                workUnit =>
                {
                    var action = new DuplicateDocumentAction(Session, selectedDocuments);
                    action.Execute(workUnit);
                    return Model.Core.WorkUnit.WorkOutcome.Success;
                });

        }

        /// <summary>
        /// Enabled for any non-empty selection; the count is not restricted to documents.
        /// </summary>
        private void DuplicateDocument_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = SelectedItems.Count > 0;
        }
		public static readonly DependencyProperty DuplicateDocumentCommandProperty = DependencyProperty.Register(nameof(DuplicateDocumentCommandProperty), typeof(ObserverCommand), typeof(DocumentsManagerViewModel));

		#endregion

		#region OpenCommand

		/// <summary>
		/// Opens the document groups manager; null is passed as the second argument.
		/// </summary>
		protected override void OpenManager_Execute()
		{
			ManagerHelper.OpenDocumentGroupsManager(Session, null);
		}

		#endregion

		#region OutputListOfDocumentsCommand

		/// <summary>
		/// The base handler runs first. The list command is then told to re-query, because a
		/// GenericCommand has no property observer. The null-conditional call skips the refresh
		/// while the command has not yet been created.
		/// </summary>
		protected override void OnItemsCollectionChanged()
		{
			base.OnItemsCollectionChanged();

			OutputListOfDocumentsCommand?.OnCanExecuteChanged();
		}

		public GenericCommand OutputListOfDocumentsCommand
        {
            get { return (GenericCommand)GetValue(OutputListOfDocumentsCommandProperty); }
            set { SetValue(OutputListOfDocumentsCommandProperty, value); }
        }

        /// <summary>
        /// Checks the whole project document collection, not the filtered list, so the report stays
        /// available while a filter hides every document.
        /// </summary>
        private bool OutputListOfDocuments_CanExecute()
        {
            return Session.Project.Documents.Any();
        }

        private void OutputListOfDocuments_Execute()
		{
            InteractionService.CreateAndOpenReport(ReportType.ExcelDocuments);
        }
        public static readonly DependencyProperty OutputListOfDocumentsCommandProperty = DependencyProperty.Register(nameof(OutputListOfDocumentsCommand), typeof(GenericCommand), typeof(DocumentsManagerViewModel));
        
        protected override bool ExcelExport_CanExecute()
		{
			return Session.Project.Documents.Count > 0;
		}

		/// <summary>
		/// Starts from the built-in column keys and replaces them with the cached choice if one
		/// exists. The cache is updated only when result.Success is true, so a cancelled or failed
		/// export keeps the earlier choice.
		/// </summary>
		protected override void ExcelExport_Execute()
		{
			var columns = new[] { "Number".NlsNeutral(), "Name".NlsNeutral(), "Comment".NlsNeutral(), "Groups".NlsNeutral(), "Count".NlsNeutral(), "Owner".NlsNeutral() };
			if(Session.HasSetting(CachedDefaults))
			{
				columns = Session.GetSetting(CachedDefaults);
			}
			UiString caption = DocumentsManagerViewModel__ExcelExport_Execute__result.UiString();
			UiString reportTitle = DocumentsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport.UiString();
			ExcelExportResult result = ExportExcel(columns, reportTitle, caption);
			if(result.Success) Session.SetSetting(CachedDefaults, result.Columns);
		}

		/// <summary>
		/// Builds the ordered column catalogue for the Excel export. Each definition holds a key, a
		/// header, a value getter, a data format, a width and an alignment. Number, for example, is
		/// an integer column of width 6 aligned right. Name and comment come from base helpers, and
		/// the common definitions are appended last.
		/// </summary>
		protected override List<ExcelExportColumnDefinition> GetExcelExportDefinitions()
		{
			List<ExcelExportColumnDefinition> definitions = new List<ExcelExportColumnDefinition>();
			Func<Entity, object> definition = (e) => ((Document)e).Number;

			ExcelExportColumnDefinition def =
				new ExcelExportColumnDefinition("Number".NlsNeutral(), DocumentsManagerViewModel__ExcelExport_Execute__key.UiString(), definition, DataFormat.Integer, 6, HorizontalOrientation.Right);
			definitions.Add(def);

			definitions.Add(GetNameDefinition(DocumentsManagerViewModel__ExcelExport_Execute__key2.UiString()));

			// Documents without a Medium produce an empty cell instead of a media type.
			definition = (e) =>
			{
				Document doc = e as Document;

				if (doc == null || doc.Medium == null) return string.Empty;

				return DocumentMediaTypeConverter.GetMediumType(doc);
			};
			def = new ExcelExportColumnDefinition("MediaType".NlsNeutral(), DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition.UiString(), definition, DataFormat.Text, 12, HorizontalOrientation.Left);
			definitions.Add(def);

			definitions.Add(GetCommentDefinition());

			definition = (e) =>
			{
				Document doc = e as Document;

				if (doc == null || doc.Medium == null) return string.Empty;

				return DocumentMediaLocationConverter.Location(doc);
			};
			def = new ExcelExportColumnDefinition("Location".NlsNeutral(), DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2.UiString(), definition, DataFormat.Text, 20, HorizontalOrientation.Left);
			definitions.Add(def);

			// Writes one group name per line and trims the result, which removes the trailing
			// newline. A document in groups A and B yields "A", a newline, then "B"; a document in
			// no group yields an empty string.
			definition = (e) =>
			{
				Document doc = e as Document;
				if (doc == null) return string.Empty;

				string groups = string.Empty;

				using (StringWriter writer = new StringWriter())
				{
					foreach (DocumentGroup grp in doc.Groups())
					{
						writer.WriteLine(grp.Name);
					}

					groups = writer.ToString().Trim();
				}
				return groups;
			};
			def = new ExcelExportColumnDefinition("Groups".NlsNeutral(), DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3.UiString(), definition, DataFormat.BlockText, 40, HorizontalOrientation.Left);
			definitions.Add(def);

			// Lists the names of the codes found by GetCodesCodingDocument, one per line, using
			// the same trimming as the groups column.
			definition = (e) =>
			{
				Document doc = e as Document;
				if (doc == null) return string.Empty;

				string codes = string.Empty;

				List<Tag> uc = GetCodesCodingDocument(doc);

				using (StringWriter writer = new StringWriter())
				{
					foreach (Tag code in uc)
					{
						writer.WriteLine(code.Name);
					}

					codes = writer.ToString().Trim();
				}
				return codes;
			};
			def = new ExcelExportColumnDefinition("UsedCodes".NlsNeutral(), DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4.UiString(), definition, DataFormat.BlockText, 40, HorizontalOrientation.Left);
			definitions.Add(def);

			// Counts quotations in the active layer only and reports 0 when the cast fails or no
			// active layer exists. Quotations in other layers are not included in this column.
			definition = (e) =>
			{
				Document doc = e as Document;
				if (doc == null) return 0;

				Layer layer = doc.ActiveLayer();
				if (layer == null) return 0;

				return layer.Quotations.Count;
			};
			def = new ExcelExportColumnDefinition("Count".NlsNeutral(), DocumentsManagerViewModel__ExcelExport_Execute__key4.UiString(), definition, DataFormat.Integer, 12, HorizontalOrientation.Right);
			definitions.Add(def);


			definitions.AddRange(GetCommonExcelExportDefinitions());
			return definitions;
		}

		/// <summary>
		/// Walks every layer, not just the active one, and collects each tag that is the source of
		/// an incoming link to a quotation. Tags appear in the order first met, and Contains drops
		/// duplicates. A tag that codes five quotations is therefore listed once.
		/// </summary>
		private List<Tag> GetCodesCodingDocument(Document document)
		{
			List<Tag> tags = new List<Tag>();

			foreach (var layer in document.Layers)
			{
				foreach (var quotation in layer.Quotations)
				{
					foreach (var link in quotation.IncomingLinks)
					{
						if (link.Source != null && link.SourceType == EntityType.Tag)
						{
							Tag tag = link.Source as Tag;
							if (tag != null && !tags.Contains(tag)) tags.Add(tag);
						}
					}
				}
			}

			return tags;
		}

		/// <summary>
		/// The creation date uses local time at the moment the export metadata is built.
		/// </summary>
		protected override ExcelExportMetaData GetExcelExportMetaData()
		{
			ExcelExportMetaData metaData = new ExcelExportMetaData();
			metaData.Project = Session.Project;
			metaData.Title = DocumentsManagerViewModel__GetExcelExportMetaData__meta_Title.UiString();
			metaData.Creator = Session.CurrentUser;
			metaData.CreationDate = System.DateTime.Now;

			return metaData;
		}

		#endregion

		#region RepairLinkedSourceCommand

		public PropertyObserverCommand RepairLinkedSourceCommand
		{
			get { return (PropertyObserverCommand)GetValue(RepairLinkedSourceCommandProperty); }
			set { SetValue(RepairLinkedSourceCommandProperty, value); }
		}

		/// <summary>
		/// The same candidate test decides both whether the command is enabled and whether it runs.
		/// </summary>
		private void RepairLinkedSource_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			Document doc = SingleSelectedItem as Document;
			e.CanExecute = RepairLinkedDocumentSourceAction.IsCandidateForRepair(doc, Session);
		}

		/// <summary>
		/// The candidate test is repeated at execution time because the document's state can change
		/// after CanExecute ran. After a successful repair the command re-queries, since the
		/// document may no longer need repair.
		/// </summary>
		private void RepairLinkedSource_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			Document doc = SingleSelectedItem as Document;

			if (!RepairLinkedDocumentSourceAction.IsCandidateForRepair(doc, Session)) return;

			bool result = InteractionService.AskForDocumentSourceReplacementFileAndRepair(doc);
			if (result)
			{
				RepairLinkedSourceCommand.OnCanExecuteChanged();
			}
		}
		public static readonly DependencyProperty RepairLinkedSourceCommandProperty = DependencyProperty.Register(nameof(RepairLinkedSourceCommand), typeof(PropertyObserverCommand), typeof(DocumentsManagerViewModel));
		#endregion

		#region BrowseGeoLocationCommand

		public PropertyObserverCommand BrowseGeoLocationCommand
		{
			get { return (PropertyObserverCommand)GetValue(BrowseGeoLocationCommandProperty); }
			set { SetValue(BrowseGeoLocationCommandProperty, value); }
		}

		/// <summary>
		/// Enabled only when a single document is selected and its media metadata reports a geo
		/// position. Any other selection, or missing metadata, leaves the command disabled.
		/// </summary>
		private void BrowseGeoLocation_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			Document doc = SingleSelectedItem as Document;
			bool canExecute = false;
			if (doc != null)
			{
				var mediaMetaData = MediaMetaDataService.GetMediaMetaData(doc, Session);
				canExecute = mediaMetaData != null && ((IMediaGeoMetaData)mediaMetaData).HasGeoPosition();
			}
			e.CanExecute = canExecute;
		}

		/// <summary>
		/// Builds a map query from the document's coordinates and opens it in the default handler.
		/// It returns quietly if either coordinate is missing.
		/// </summary>
		private void BrowseGeoLocation_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			Document doc = SingleSelectedItem as Document;
			if (doc == null) return;
			IMediaGeoMetaData mediaMetaData = MediaMetaDataService.GetMediaMetaData(doc, Session);
			if (mediaMetaData == null)
			{
				return;
			}
			var lat = mediaMetaData.GetLatitude();
			var lng = mediaMetaData.GetLongitude();
			if (!lat.HasValue || !lng.HasValue)
			{
				return;
			}
			// "F7" with the invariant culture gives seven decimals and a dot separator on every
			// locale; 52.52 becomes 52.5200000, never "52,5200000".
			var latitude = lat.Value.ToString("F7".NlsNeutral(), CultureInfo.InvariantCulture);
			var longitude = lng.Value.ToString("F7".NlsNeutral(), CultureInfo.InvariantCulture);
			var zoom = 18;
			// The query uses the two formatted coordinates and a zoom level of 18.
			var url = string.Format("http://maps.google.de/maps?q={0},{1}&z={2}&t=h&hl=en".NlsNeutral(), latitude, (longitude), zoom);

			// Process.Start hands the URL to the shell's default handler. Any exception is
			// swallowed, so a missing handler leaves the command doing nothing visible.
			try
			{
				System.Diagnostics.Process.Start(url);
			}
			catch (Exception) { }
		}
		public static readonly DependencyProperty BrowseGeoLocationCommandProperty = DependencyProperty.Register(nameof(BrowseGeoLocationCommand), typeof(PropertyObserverCommand), typeof(DocumentsManagerViewModel));
		#endregion

		#region WordCountCommand

		public PropertyObserverCommand WordCountCommand
		{
			get { return (PropertyObserverCommand)GetValue(WordCountCommandProperty); }
			set { SetValue(WordCountCommandProperty, value); }
		}

		/// <summary>
		/// Enabled if the documents GetDocuments(true) yields (the selection, or every listed
		/// document) include a text or PDF document, or if any selected group holds such a document
		/// within the project filter.
		/// </summary>
		private void WordCountCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = AnyTextDocument(true) || AnyTextDocumentInGroups();
		}

		/// <summary>
		/// Precedence: a document selection wins, then a group selection, then all listed
		/// documents. The first and last branches make the same call, because GetDocuments(true)
		/// already falls back to the whole list when nothing is selected.
		/// </summary>
		private void WordCountCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			if (HasSelection()) OpenWordCloud(GetDocuments(true));
			else if (HasGroupSelection()) OpenWordCloud(GetTextDocumentGroups());
			else OpenWordCloud(GetDocuments(true));
		}
		public static readonly DependencyProperty WordCountCommandProperty = DependencyProperty.Register(nameof(WordCountCommand), typeof(PropertyObserverCommand), typeof(DocumentsManagerViewModel));

		#endregion

		#region EntityWordCountCommand

		public PropertyObserverCommand EntityWordCountCommand
		{
			get { return (PropertyObserverCommand)GetValue(EntityWordCountCommandProperty); }
			set { SetValue(EntityWordCountCommandProperty, value); }
		}

		/// <summary>
		/// Uses the same enabling rule as WordCountCommand, but execution ignores group selection
		/// and always opens the word cloud for the documents from GetDocuments(true).
		/// </summary>
		private void EntityWordCountCommandProperty_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = AnyTextDocument(true) || AnyTextDocumentInGroups();
		}

		private void EntityWordCountCommandProperty_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			OpenWordCloud(GetDocuments(true));
		}
		public static readonly DependencyProperty EntityWordCountCommandProperty = DependencyProperty.Register(nameof(EntityWordCountCommand), typeof(PropertyObserverCommand), typeof(DocumentsManagerViewModel));
		#endregion

		#region GroupWordCountCommand

		public PropertyObserverCommand GroupWordCountCommand
		{
			get { return (PropertyObserverCommand)GetValue(GroupWordCountCommandProperty); }
			set { SetValue(GroupWordCountCommandProperty, value); }
		}

		/// <summary>
		/// Enabled only from the group side: at least one selected group must contain a text or PDF
		/// document that passes the project filter.
		/// </summary>
		private void GroupWordCountCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = AnyTextDocumentInGroups();
		}

		private void GroupWordCountCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			OpenWordCloud(GetTextDocumentGroups());
		}

		/// <summary>
		/// Count() enumerates the sequence once just to skip an empty request; the service is
		/// called only with at least one document.
		/// </summary>
		private void OpenWordCloud(IEnumerable<Document> documents)
		{
			if (documents.Count() == 0) return;
			InteractionService.OpenWordCloud(documents);
		}

		/// <summary>
		/// The group overload follows the same rule: nothing opens for an empty group list.
		/// </summary>
		private void OpenWordCloud(IEnumerable<DocumentGroup> groups)
		{
			if (groups.Count() == 0) return;
			InteractionService.OpenWordCloud(groups);
		}
		public static readonly DependencyProperty GroupWordCountCommandProperty = DependencyProperty.Register(nameof(GroupWordCountCommand), typeof(PropertyObserverCommand), typeof(DocumentsManagerViewModel));
		#endregion

		#region WordListCommand

		public PropertyObserverCommand WordListCommand
        {
            get { return (PropertyObserverCommand)GetValue(WordListCommandProperty); }
            set { SetValue(WordListCommandProperty, value); }
        }

        private void WordListCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = AnyTextDocument(true) || AnyTextDocumentInGroups();
        }

        /// <summary>
        /// Uses the same precedence as WordCountCommand_Execute: selected documents, then selected
        /// groups, then every listed document.
        /// </summary>
        private void WordListCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
			if (HasSelection()) OpenWordList(GetDocuments(true));
			else if (HasGroupSelection()) OpenWordList(GetTextDocumentGroups());
			else OpenWordList(GetDocuments(true));
		}
		public static readonly DependencyProperty WordListCommandProperty = DependencyProperty.Register(nameof(WordListCommand), typeof(PropertyObserverCommand), typeof(DocumentsManagerViewModel));
		#endregion

		#region GroupWordListCommand

		/// <summary>
		/// The getter and setter use GroupListCountCommandProperty, which is registered under the
		/// name GroupWordListCommand.
		/// </summary>
		public PropertyObserverCommand GroupWordListCommand
		{
			get { return (PropertyObserverCommand)GetValue(GroupListCountCommandProperty); }
			set { SetValue(GroupListCountCommandProperty, value); }
		}

		private void GroupWordListCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = AnyTextDocumentInGroups();
		}

		private void GroupWordListCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			OpenWordList(GetTextDocumentGroups());
		}

		/// <summary>
		/// Both OpenWordList overloads return without calling the service when their sequence is
		/// empty.
		/// </summary>
		private void OpenWordList(IEnumerable<Document> documents)
		{
			if (documents.Count() == 0) return;
			InteractionService.OpenWordList(documents);
        }

		private void OpenWordList(IEnumerable<DocumentGroup> documentGroups)
		{
			if (documentGroups.Count() == 0) return;
			InteractionService.OpenWordList(documentGroups);
        }

		/// <summary>
		/// Picks a caption from the current selection. With one selected item or group, that
		/// entity's name is formatted into the label. With several, a fixed plural label is used.
		/// With nothing selected, a generic label is returned. Item selection is checked before
		/// group selection.
		/// </summary>
		private string WordCruncherTitle()
		{
			string label = string.Empty;

			if (HasSelection())
			{
				if (SelectedItems.Count == 1)
				{
					label = string.Format(DocumentsManagerViewModel__WordCruncherTitle__label, SelectedItems.First().Name);
				}
				else
				{
					label = DocumentsManagerViewModel__WordCruncherTitle__label2.UiString();
				}
			}
			else if (HasGroupSelection())
			{
				if (SelectedGroups.Count == 1)
				{
					label = string.Format(DocumentsManagerViewModel__WordCruncherTitle__label3, SelectedGroups.First().Name);
				}
				else
				{
					label = DocumentsManagerViewModel__WordCruncherTitle__label4.UiString();
				}
			}
			else
			{
				label = DocumentsManagerViewModel__WordCruncherTitle__label5.UiString();
			}
			
			return label;
        }
		public static readonly DependencyProperty GroupListCountCommandProperty = DependencyProperty.Register(nameof(GroupWordListCommand), typeof(PropertyObserverCommand), typeof(DocumentsManagerViewModel));
		
		#endregion
		
		#region GroupFocusGroupAutoCodingCommand

		public PropertyObserverCommand GroupFocusGroupAutoCodingCommand
		{
			get { return (PropertyObserverCommand)GetValue(GroupFocusGroupAutoCodingCommandProperty); }
			set { SetValue(GroupFocusGroupAutoCodingCommandProperty, value); }
		}

		/// <summary>
		/// Checks only documents from GetDocuments(true), the selection or the whole list, and
		/// passes false so PDFs do not count; at least one plain-text document is required.
		/// </summary>
		private void GroupFocusGroupAutoCodingCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = AnyTextDocument(false);
		}

		/// <summary>
		/// The same steps as FocusGroupAutoCodingCommand_Execute: it takes the selected or listed
		/// documents, stops when there are none, and otherwise opens the focus-group dialog.
		/// </summary>
		private void GroupFocusGroupAutoCodingCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			var documents = GetDocuments(true).ToList();
			if (documents.Count == 0)
			{
				return;
			}
			PerformFocusGroupAutoCoding(documents);

		}
		public static readonly DependencyProperty GroupFocusGroupAutoCodingCommandProperty = DependencyProperty.Register(nameof(GroupFocusGroupAutoCodingCommand), typeof(PropertyObserverCommand), typeof(DocumentsManagerViewModel));
		#endregion

		#region FocusGroupAutoCodingCommand

		public PropertyObserverCommand FocusGroupAutoCodingCommand
		{
			get { return (PropertyObserverCommand)GetValue(FocusGroupAutoCodingCommandProperty); }
			set { SetValue(FocusGroupAutoCodingCommandProperty, value); }
		}

		private void FocusGroupAutoCodingCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = AnyTextDocument(false);
		}

		private void FocusGroupAutoCodingCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			var documents = GetDocuments(true).ToList();
			if (documents.Count == 0)
			{
				return;
			}
			PerformFocusGroupAutoCoding(documents);
		}



		/// <summary>
		/// Only plain-text documents reach the dialog's view model; PDFs and other media are
		/// filtered out here even if they were selected. The dialog is shown modally through the
		/// main window's UI service, not through InteractionService.
		/// </summary>
		private void PerformFocusGroupAutoCoding(List<Document> documents)
		{
			var uiService = Session.MainWindow.UiService;
			var viewModel = new Controls.FocusGroupdataAutoCoding.ViewModels.FocusGroupdataAutoCodingViewModel(Session, uiService);
			viewModel.Documents = documents.Where(doc => doc.Medium.MediaType == MediaContentType.PlainText).ToList();
			var dialog = new Controls.FocusGroupdataAutoCoding.Views.FocusGroupdataAutoCodingDialog(viewModel);
			if (dialog != null)
			{
				uiService.ShowDialog(RENVETIX.ElsaTia.UI.Controls.AtlasDialog.ModalDialog(dialog, global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Focus_Group_Coding.UiString(), null));
			}
		}


		public static readonly DependencyProperty FocusGroupAutoCodingCommandProperty = DependencyProperty.Register(nameof(FocusGroupAutoCodingCommand), typeof(PropertyObserverCommand), typeof(DocumentsManagerViewModel));
        #endregion

        #region AutoCodingCommand

        public PropertyObserverCommand AutoCodingCommand
        {
            get { return (PropertyObserverCommand)GetValue(AutoCodingCommandProperty); }
            set { SetValue(AutoCodingCommandProperty, value); }
        }

        /// <summary>
        /// Unlike the focus-group commands, this one counts PDFs as text documents.
        /// </summary>
        private void AutoCodingCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = AnyTextDocument(true);
		}

        /// <summary>
        /// All selected or listed documents are passed on unfiltered. PerformAutoCoding handles the
        /// empty case and the user dialog.
        /// </summary>
        private void AutoCodingCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var documents = GetDocuments(true).ToList();
			PerformAutoCoding(documents);
        }
        public static readonly DependencyProperty AutoCodingCommandProperty = DependencyProperty.Register(nameof(AutoCodingCommand), typeof(PropertyObserverCommand), typeof(DocumentsManagerViewModel));
        #endregion

		#region GroupAutoCodingCommand

		public PropertyObserverCommand GroupAutoCodingCommand
		{
			get { return (PropertyObserverCommand)GetValue(GroupAutoCodingCommandProperty); }
			set { SetValue(GroupAutoCodingCommandProperty, value); }
		}

		private void GroupAutoCoding_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = AnyTextDocumentInGroups();
		}

		/// <summary>
		/// The documents come from the selected groups, limited to text or PDF documents that pass
		/// the project filter, and each appears only once.
		/// </summary>
		private void GroupAutoCoding_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			var documents = GetGroupTextDocuments().ToList();
			PerformAutoCoding(documents);
		}

		/// <summary>
		/// One coordinator exists per session. If a confirm-as-you-go run is already open, the user
		/// is informed and that control is brought back instead of starting a second run. This
		/// check comes before the empty test, so it also applies when no documents were passed.
		/// After that, an empty list or a cancelled search dialog ends the method.
		/// </summary>
		private void PerformAutoCoding(List<Document> documents)
		{
			AutoCodingCoordinator coordinator = AutoCodingCoordinator.GetCoordinator(Session);
			if (coordinator.AutoCodingConfirmInProcess)
			{
				InteractionService.UiService.Inform(DocumentsManagerViewModel__PerformAutoCoding__Inform_text.UiString(), DocumentsManagerViewModel__PerformAutoCoding__Inform_caption.UiString());
				coordinator.ShowControl();
				return;
			}
			if (documents.Count() == 0)
			{
				
				return;
			}
			AutoCodingSearchContext context;
			string searchContent;
			if(!InteractionService.AskAutoCoding(out searchContent,out context))
			{
				return;
			}
			// With confirmation on, the confirm control appears only when the helper finds a first
			// document with matches; otherwise this method shows nothing. Without confirmation,
			// codings are created directly for every match.
			if (context.ConfirmMatches)
			{
				var helper = new AutoCodingHelper(documents, context, Session);
				var firstDoc = helper.FindDocumentWithMatches(InteractionService.UiService);
				if (firstDoc != null)
				{
					var confirmControl = new AutoCodingConfirmControl(helper, InteractionService.UiService, searchContent,Session);
					confirmControl.Icon = ImageLoader.Load("/Images/Small/Codes/AutoCodingdialog/autocoding.png".NlsNeutral());
					confirmControl.Show();
				}
			}
			else
			{
				var helper = new AutoCodingHelper(documents, context, Session);
				helper.CreateCodings(InteractionService.UiService, searchContent);
			}
		}



		public static readonly DependencyProperty GroupAutoCodingCommandProperty = DependencyProperty.Register(nameof(GroupAutoCodingCommand), typeof(PropertyObserverCommand), typeof(DocumentsManagerViewModel));
		#endregion

		#region SetSourceFilterCommand

		/// <summary>
		/// A property change is raised only when a different command instance is assigned;
		/// assigning the same instance again stays silent.
		/// </summary>
		public ObserverCommand SetGlobalDocumentFilterCommand
		{
			get { return _SetGlobalDocumentFilterCommand; }
			set
			{
				bool isDifferentCommand = !ReferenceEquals(_SetGlobalDocumentFilterCommand, value);
				_SetGlobalDocumentFilterCommand = value;
				if (isDifferentCommand)
				{
					this.OnPropertyChanged("SetGlobalDocumentFilterCommand");
				}
			}
		}

		/// <summary>
		/// The manager's Or setting maps to a union of the selected groups, and any other setting
		/// maps to an intersection. The action runs transactionless. After the work call returns,
		/// the manager's own group filter is cleared.
		/// </summary>
		private void SetGlobalDocumentFilter_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			List<DocumentGroup> groups = new List<DocumentGroup>();
			groups.AddRange(SelectedGroups);

			var globalfilter = FilterSetOperation == FilterSetOperation.Or
                ? GlobalFilterAction.SimpleOperator.Union
				: GlobalFilterAction.SimpleOperator.Intersection;
			SetDocumentFilterAction action = new SetDocumentFilterAction(Session, groups, globalfilter);

			InteractionService.UiService.ExecuteWorkTransactionless(false,
			DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_undoTitle.UiString(),
			DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_savingChangesText.UiString(),
			DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_successMessage.UiString(),
			DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_cancelMessage.UiString(),
			wu =>

			{
				action.Execute(wu);
				return Model.Core.WorkUnit.WorkOutcome.Success;
			});
			ClearGroupFilter();

		}

		/// <summary>
		/// Requires at least one selected group; a null collection also disables the command.
		/// </summary>
		private void SetGlobalDocumentFilter_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			e.CanExecute = SelectedGroups != null && SelectedGroups.Count > 0;
		}
		#endregion

		#region ClearSourceFilterCommand

		public GenericCommand ClearGlobalDocumentFilterCommand
		{
			get { return _ClearGlobalDocumentFilterCommand; }
			set
			{
				bool isDifferentCommand = !ReferenceEquals(_ClearGlobalDocumentFilterCommand, value);
				_ClearGlobalDocumentFilterCommand = value;
				if (isDifferentCommand)
				{
					this.OnPropertyChanged("ClearGlobalDocumentFilterCommand");
				}
			}
		}

		/// <summary>
		/// Removes the project-wide document filter in a transactionless work unit. The manager's
		/// local group filter is not touched here.
		/// </summary>
		private void ClearGlobalDocumentFilter_Execute()
		{
			ClearDocumentFilterAction action = new ClearDocumentFilterAction(Session);

			InteractionService.UiService.ExecuteWorkTransactionless(false,
	DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_undoTitle.UiString(),
			DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_savingChangesText.UiString(),
			DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_successMessage.UiString(),
			DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_cancelMessage.UiString(),
			wu =>
			{
				action.Execute(wu);
				return Model.Core.WorkUnit.WorkOutcome.Success;
			});
		}
		
		#endregion
		#endregion

		#region methods


		/// <summary>
		/// Only DocumentGroup instances count as groups for this manager; null and any other group
		/// type return false.
		/// </summary>
		protected override bool IsGroup(Group value)
        {
            if (value == null)
            {
                return false;
            }
            return value is DocumentGroup;
        }

        /// <summary>
        /// Renaming is offered only when exactly one group is selected and that group is a
        /// DocumentGroup; otherwise null is returned.
        /// </summary>
        protected override RenameDialogClient GetRenameGroupDialogClient()
        {
            if (SelectedGroupsCount != 1)
            {
                return null;
            }
            
            var documentGroup = SelectedGroup as DocumentGroup;
            return documentGroup == null
                ? null
                : new RenameDocumentGroupDialogClient(Session, documentGroup);
        }

        /// <summary>
        /// Non-document groups in the selection are ignored. If none remain, null is returned and
        /// no work is built.
        /// </summary>
        protected override ExecuteWorkInfo GetDeleteGroupItemsExecuteWorkInfo()
        {
            var selection = SelectedGroups.OfType<DocumentGroup>().ToArray();
            if (selection.Length == 0)
            {
                return null;
            }

            var action = new DeleteDocumentGroupsAction(Session, selection);

            var undoText = DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText.UiString();
            var caption = DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption.UiString();
            var success = DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success.UiString();

            return ExecuteWorkInfo.Create(action, undoText, caption, success);

        }

        /// <summary>
        /// Requires a selected DocumentGroup and at least one selected document; otherwise null is
        /// returned. Singular or plural texts are chosen by the number of documents, so one
        /// document gives the singular undo, caption and success texts.
        /// </summary>
        protected override ExecuteWorkInfo GetRemoveItemsFromGroupExecuteWorkInfo()
        {
            var group = SelectedGroup as DocumentGroup;
            if (group == null)
            {
                return null;
            }

            var items = SelectedItems.OfType<Document>().ToArray();
            if (items.Length == 0)
            {
                return null;
            }

            var action = new RemoveDocumentsFromDocumentGroupAction(Session, group);
            action.Items = items;

            var undoText = items.Length == 1 ? DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText.UiString() : DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2.UiString();
            var caption = items.Length == 1 ? DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption.UiString() : DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2.UiString();
            var success = items.Length == 1 ? DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success.UiString() : DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2.UiString();

            return ExecuteWorkInfo.Create(action, undoText, caption, success);

        }

		/// <summary>
		/// Group selection changes are passed to SetGroupChangedEvents with both the old and the
		/// new list.
		/// </summary>
		protected override void OnSelectedGroupsChanged(IReadOnlyList<Entity> oldValue, IReadOnlyList<Entity> newValue)
		{
			SetGroupChangedEvents(oldValue, newValue);
		}

		/// <summary>
		/// Groups flagged IsSmart are skipped. For each remaining group, only selected documents
		/// that are explicit entries of that group are removed, and groups with no overlap are left
		/// out of the mapping. Example: groups G1{a,b} and G2{c} with selection {a,c} map G1 to [a]
		/// and G2 to [c]; both removals then run in one work unit. The texts are chosen by the
		/// count of non-smart groups, including groups later left out of the mapping.
		/// </summary>
		protected override void RemoveFromGroup_Execute()
		{
            var groups = SelectedGroups.OfType<DocumentGroup>().Where(g => g.IsSmart == false).ToList();
            var documents = SelectedItems.OfType<Document>().ToList();
            var mapping = new Dictionary<DocumentGroup, Document[]>();
            if (groups.Any() && documents.Any())
            {
                foreach (DocumentGroup currentGroup in groups)
                {
                    var select = currentGroup.ExplicitEntries.Intersect(documents).ToArray();
                    if (select.Length != 0)
                        mapping[currentGroup] = select;
                }
                var undoText = groups.Count == 1 ? DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText.UiString() : DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2.UiString();
                var caption = groups.Count == 1 ? DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption.UiString() : DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2.UiString();
                var success = groups.Count == 1 ? DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success.UiString() : DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2.UiString();

                InteractionService.UiService.ExecuteWork(false, undoText, caption, success,
                    wu =>
                    {
                        foreach (var currentGroup in mapping)
                        {
                            DocumentGroup group = currentGroup.Key;
                            var action = new RemoveDocumentsFromDocumentGroupAction(Session, group);
                            action.Items = currentGroup.Value;
                            action.Execute(wu);
                        }

                        return Model.Core.WorkUnit.WorkOutcome.Success;
                    });
            }
		}

        public bool ExportDocumentContentButtonVisible
        {
            get { return (bool)GetValue(ExportDocumentContentButtonVisibleProperty); }
            set { SetValue(ExportDocumentContentButtonVisibleProperty, value); }
        }

		/// <summary>
		/// A plain property with no change notification, read by both the CanExecute and Execute
		/// handlers of the export command.
		/// </summary>
		public bool MultipleSelectedDocumentsForExportAllowed { get; set; }

		#region ExportDocumentContentCommand
		public static readonly DependencyProperty ExportDocumentContentButtonVisibleProperty = DependencyProperty.Register(nameof(ExportDocumentContentButtonVisible), typeof(bool), typeof(DocumentsManagerViewModel));
		public static readonly DependencyProperty ExportDocumentContentProperty = DependencyProperty.Register(nameof(ExportDocumentContentCommand), typeof(PropertyObserverCommand), typeof(DocumentsManagerViewModel));

		public PropertyObserverCommand ExportDocumentContentCommand
		{
			get { return (PropertyObserverCommand)GetValue(ExportDocumentContentProperty); }
			set { SetValue(ExportDocumentContentProperty, value); }
		}

		/// <summary>
		/// Only Document items count. In multi mode any number from one upward enables export; the
		/// Count() &lt; 1 test cannot fail once Any() is true. In single mode exactly one document
		/// is required.
		/// </summary>
		private void ExportDocumentContentCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			var documents = SelectedItems.OfType<Document>();
			e.CanExecute = false;
			if (MultipleSelectedDocumentsForExportAllowed)
			{
				if (documents.Any() && !(documents.Count() < 1))
				{
					e.CanExecute = true;
				}
			}
			else
			{
				if (documents.Any() && (documents.Count() == 1))
				{
					e.CanExecute = true;
				}
			}
		}

		/// <summary>
		/// Multi mode exports the whole document selection. Single mode exports the first selected
		/// document, which CanExecute guarantees is the only one.
		/// </summary>
		private void ExportDocumentContentCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			var documents = SelectedItems.OfType<Document>();
			if (MultipleSelectedDocumentsForExportAllowed)
			{
				ExportDocumentsContent(documents);
			}
			else
			{
				ExportDocumentContent(documents.First());
			}
		}

		/// <summary>
		/// The previous folder is offered as the suggestion. A cancelled dialog returns before
		/// lastUsedExportFolder changes. The chosen folder is stored before the export runs, so it
		/// is kept even if the export fails.
		/// </summary>
		private void ExportDocumentContent(Document document)
		{
			string saveFolder;
			if (!InteractionService.AskForExportDocumentContentSavePath(document, out saveFolder, lastUsedExportFolder))
			{
				return;
			}

			lastUsedExportFolder = saveFolder;
			ExportDocumentContentAction action = new ExportDocumentContentAction(Session, document, saveFolder);
			InteractionService.UiService.ExecuteWork(false, UiString.Empty,
				wu =>
				{
					wu.AsyncClient.StatusText = DocumentsManagerViewModel__ExportDocumentContent__wu_AsyncClient_StatusText__Execute_caption.UiString();
					action.Execute(wu);
					return Model.Core.WorkUnit.WorkOutcome.Success;
				});
		}

		/// <summary>
		/// Follows the same folder-prompt and remember rules as the single export, but passes the
		/// whole document sequence to one action and one work unit.
		/// </summary>
		private void ExportDocumentsContent(IEnumerable<Document> documents)
		{
			string saveFolder;
			if (!InteractionService.AskForExportDocumentsContentSavePath(documents, out saveFolder, lastUsedExportFolder))
			{
				return;
			}

			lastUsedExportFolder = saveFolder;
			ExportDocumentsContentAction action = new ExportDocumentsContentAction(Session, documents, saveFolder);
			Action<IWorker, Exception> errorCallback = (worker, exception) => ExportDocument_Error(worker, exception);

			InteractionService.UiService.ExecuteWork(false, UiString.Empty,
				wu =>
				{
					wu.AsyncClient.StatusText = DocumentsManagerViewModel__ExportDocumentsContent__wu_AsyncClient_StatusText__Execute_caption.UiString();
					action.Execute(wu);
					return Model.Core.WorkUnit.WorkOutcome.Success;
				});
		}

		/// <summary>
		/// Starts empty and is shared by the single and multi export paths for the life of this
		/// view model. ExportDocument_Error also reads it to name the target in its messages.
		/// </summary>
		private string lastUsedExportFolder = string.Empty;

		/// <summary>
		/// Gives HandleIOExceptions the first chance to report the failure as a write-access
		/// problem on the last export folder. Only if that returns false is the generic message
		/// shown, with the folder formatted into it.
		/// </summary>
		private void ExportDocument_Error(IWorker worker, Exception exception)
		{
			UiString caption = DocumentsManagerViewModel__ExportDocument_Error__title.UiString();

			ExceptionInformation info = new ExceptionInformation
			{
				DesiredFileOrDirectoryName = lastUsedExportFolder,
				IsForFile = true,
				DialogTitle = caption,
				AccessType = AccessType.Write,
			};
			if (!Session.MainWindow.UiService.HandleIOExceptions(exception, info))
			{
				UiString message = DocumentsManagerViewModel__ExportDocument_Error__message.UiString(); ;
				message = (UiString)string.Format(message, lastUsedExportFolder);
				Session.MainWindow.UiService.Error(message, caption);
			}
		}
		#endregion

		#region DeleteCodingsCommand

		public PropertyObserverCommand DeleteCodingsCommand
		{
			get { return (PropertyObserverCommand)GetValue(DeleteCodingsCommandProperty); }
			set { SetValue(DeleteCodingsCommandProperty, value); }
		}

		/// <summary>
		/// Builds a throw-away action only to ask IsValid. This runs on every selection change, and
		/// a selection with no documents disables the command without building an action.
		/// </summary>
		private void DeleteCodingsCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
		{
			var docs = SelectedItems.OfType<Document>();
			if (docs.Any())
			{
				DeleteCodingLinksAction action = new DeleteCodingLinksAction(Session, docs);
				e.CanExecute = action.IsValid();
			}
			else
			{
				e.CanExecute = false;
			}
		}

		/// <summary>
		/// A new action is built from the current selection, so what CanExecute checked is not
		/// reused.
		/// </summary>
		private void DeleteCodingsCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
		{
			var action = new DeleteCodingLinksAction(Session, SelectedItems.OfType<Document>());

			InteractionService.UiService.ExecuteWork(false, DocumentsManagerViewModel__DeleteCodingsCommand_Execute__Execute_undoTitle.UiString(),
				wu =>
				{
					action.Execute(wu);
					return Model.Core.WorkUnit.WorkOutcome.Success;
				});
		}
		public static readonly DependencyProperty DeleteCodingsCommandProperty = DependencyProperty.Register(nameof(DeleteCodingsCommand), typeof(PropertyObserverCommand), typeof(DocumentsManagerViewModel));
		#endregion

        #region RenumberDocumentsCommand

        public PropertyObserverCommand RenumberDocumentsCommand
        {
            get { return (PropertyObserverCommand)GetValue(RenumberDocumentsCommandProperty); }
            set { SetValue(RenumberDocumentsCommandProperty, value); }
        }

        private void RenumberDocumentsCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// A null start number means the prompt was cancelled. The documents are taken in
        /// Items.View order, so the list's current sort and filter decide which documents the
        /// action receives and in what sequence. Each view item is cast directly to Document.
        /// </summary>
        private void RenumberDocumentsCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            int? startNumber = InteractionService.AskRenumberDocumentsStartNumber();
            if (!startNumber.HasValue) return;
            List<Document> documents = new List<Document>();
            foreach (object item in this.Items.View)
            {
                documents.Add((Document)item);
            }

            var action = new RenumberAllDocumentsAction(Session);
            action.StartNumber = startNumber.Value;
            action.Documents = documents;
            InteractionService.Execute(ExecuteWorkInfo.Create(action, DocumentsManagerViewModel__RenumberDocumentsCommand_Execute.UiString(), DocumentsManagerViewModel__RenumberDocumentsCommand_Execute2.UiString(), DocumentsManagerViewModel__RenumberDocumentsCommand_Execute3.UiString()));

        }
        public static readonly DependencyProperty RenumberDocumentsCommandProperty = DependencyProperty.Register(nameof(RenumberDocumentsCommand), typeof(PropertyObserverCommand), typeof(DocumentsManagerViewModel));
        #endregion

        #region RenumberQuotationsCommand

        public PropertyObserverCommand RenumberQuotationsCommand
        {
            get { return (PropertyObserverCommand)GetValue(RenumberQuotationsCommandProperty); }
            set { SetValue(RenumberQuotationsCommandProperty, value); }
        }

        /// <summary>
        /// Enabled only with a selection, because the execute handler passes false to GetDocuments
        /// and would otherwise get an empty list.
        /// </summary>
        private void RenumberQuotationsCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = HasSelection();
        }

        /// <summary>
        /// Only the selected documents are passed, never the whole list.
        /// </summary>
        private void RenumberQuotationsCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var action = new RenumberAllQuotationsAction(Session, GetDocuments(false));
            InteractionService.Execute(ExecuteWorkInfo.Create(action, DocumentsManagerViewModel__RenumberQuotationsCommand_Execute.UiString(), DocumentsManagerViewModel__RenumberQuotationsCommand_Execute2.UiString(), DocumentsManagerViewModel__RenumberQuotationsCommand_Execute3.UiString()));
        }
        public static readonly DependencyProperty RenumberQuotationsCommandProperty = DependencyProperty.Register(nameof(RenumberQuotationsCommand), typeof(PropertyObserverCommand), typeof(DocumentsManagerViewModel));
        #endregion

        /// <summary>
        /// Text search in this manager covers documents only and uses the document classification.
        /// </summary>
        public override void CreateTextSearchConfiguration()
        {
            TextSearchConfiguration = new TextSearchConfiguration();
            TextSearchConfiguration.Documents = true;
            TextSearchConfiguration.Classification = EntityTypeClassification.Document;
        }
        protected override bool IsItem(Entity value)
        {
            return value is Document;
        }

        /// <summary>
        /// Rename is offered only for a single selected Document; anything else returns null.
        /// </summary>
        protected override RenameDialogClient GetRenameItemDialogClient()
        {
            var document = SingleSelectedItem as Document;
            return document == null
                ? null
                : new RenameDocumentRenameDialogClient(Session, document);
        }

        /// <summary>
        /// Non-document items are ignored. An empty result returns null, and the singular or plural
        /// texts follow the selection count, one versus more.
        /// </summary>
        protected override ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo()
        {
            var selection = SelectedItems.OfType<Document>().ToArray();
            if (selection.Length == 0)
            {
                return null;
            }

            var action = new DeleteDocumentsAction(Session, selection);

            var undoText = selection.Length == 1 ? DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText.UiString() : DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2.UiString();
            var caption = selection.Length == 1 ? DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption.UiString() : DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2.UiString();
            var success = selection.Length == 1 ? DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success.UiString() : DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2.UiString();

            return ExecuteWorkInfo.Create(action, undoText, caption, success);
        }

        /// <summary>
        /// Checks only the explicit selection, counting PDFs as text, with no fallback to the whole
        /// list.
        /// </summary>
        private bool AnyTextDocumentSelected()
        {
            var documents = SelectedItems.OfType<Document>().ToList();
            return documents.Any(d => IsTextDocument(d, true));
        }

        /// <summary>
        /// Uses GetDocuments(true), so with nothing selected every listed document is checked.
        /// includesPDF decides whether a PDF counts.
        /// </summary>
        private bool AnyTextDocument(bool includesPDF)
        {
            var documents = GetDocuments(true).ToList();
            return documents.Any(d => IsTextDocument(d, includesPDF));
        }
        /// <summary>
        /// True only if at least one document is selected and every selected document is plain
        /// text. An empty selection returns false, and one PDF among the selection also returns
        /// false.
        /// </summary>
        private bool OnlyNonPDFTextDocumentSelected()
        {
            var result = false;
            var documents = SelectedItems.OfType<Document>().ToList();
            foreach (var doc in documents)
            {
                if (doc.Medium.MediaType != MediaContentType.PlainText)
                {
                    return false;
                };
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns on the first selected group that holds a text or PDF document within the project
        /// filter. Each selected group is cast to DocumentGroup.
        /// </summary>
        private bool AnyTextDocumentInGroups()
        {
            
            if(SelectedGroupsCount == 0 )
            {
                return false;
            }
            IEnumerable<Document> filteredDocs = Session.Project.FilteredDocuments;
            foreach (Group group in SelectedGroups)
            {
                IEnumerable<Document> availableDocs = AvailableDocuments((DocumentGroup)group, filteredDocs);
                if (availableDocs.Any(d => IsTextDocument(d, true)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Groups that are not an IQueryContext&lt;Document&gt; yield an empty list. Otherwise the
        /// group's query elements are intersected with the filtered set; Intersect is lazy and
        /// drops duplicates, so the result is evaluated when enumerated.
        /// </summary>
        private IEnumerable<Document> AvailableDocuments(DocumentGroup group, IEnumerable<Document> filtered)
        {
            var all = group as IQueryContext<Document>;

            if (all == null)
            {
                return new List<Document>();
            }
            var docs = all.AllQueryElements;
            return docs.Intersect(filtered);
        }


        /// <summary>
        /// Plain text always counts. A PDF counts only when includesPDF is true, so a PDF returns
        /// true for (doc, true) and false for (doc, false). Every other media type returns false.
        /// </summary>
        private bool IsTextDocument(Document document, bool includesPDF)
        {
            var doc = document.Medium;
            if (doc.MediaType == MediaContentType.PlainText) return true;
            return includesPDF ? doc.MediaType == MediaContentType.Pdf : false;
        }

        /// <summary>
        /// The base manager uses these expressions as the roots of all groups and all items; here
        /// they are the project's document groups and documents.
        /// </summary>
        protected override System.Linq.Expressions.Expression<Func<ManagerViewModelBase<Entity, Entity>, IEnumerable<Entity>>> AllGroupsPathExpression => source => source.Session.Project.DocumentGroups;

        protected override System.Linq.Expressions.Expression<Func<ManagerViewModelBase<Entity, Entity>, IEnumerable<Entity>>> AllItemsPathExpression => source => source.Session.Project.Documents;

        /// <summary>
        /// A document belongs to a group when the group, seen as an IQueryContext&lt;Document&gt;,
        /// lists it among its query elements. Any other group type never matches.
        /// </summary>
        protected internal override Func<object, Entity, bool> ItemInGroupPredicate => (document, group) =>
                                                                                       {
                                                                                           var q = group as IQueryContext<Document>;
                                                                                           if (q == null)
                                                                                           {
                                                                                               return false;
                                                                                           }

                                                                                           return q.AllQueryElements.Contains(document);
                                                                                       };



        /// <summary>
        /// A selection always wins, and its non-document items are skipped. Without a selection,
        /// getAll decides between every document in the list view and an empty list. Callers such
        /// as RenumberQuotations pass false to act on the selection only.
        /// </summary>
        public IEnumerable<Document> GetDocuments(bool getAll)
		{
			List<Document> documents = new List<Document>();

            if (HasSelection())
			{
				foreach (object item in SelectedItems)
				{
					Document document = item as Document;
					if (document != null)
					{
                        documents.Add(document);
					}
				}
			}
			else
			{
				if (getAll)
				{
					foreach (object entity in Items.View)
					{
						Document document = entity as Document;
						if (document != null)
						{
							documents.Add(document);
						}
					}
				}
			}

			return documents;
		}

		/// <summary>
		/// Collects text and PDF documents from every selected group within the project filter. A
		/// document shared by two groups is added once, in the order first met.
		/// </summary>
		private IEnumerable<Document> GetGroupTextDocuments()
		{
			List<Document> documents = new List<Document>();
			IEnumerable<Document> filteredDocs = Session.Project.FilteredDocuments;

			foreach (DocumentGroup group in SelectedGroups)
			{
				var availableDocs = AvailableDocuments(group, filteredDocs);
				availableDocs = availableDocs.Where(d => IsTextDocument(d, true));
				foreach (var doc in availableDocs)
				{
					if (!documents.Contains(doc))
					{
						documents.Add(doc);
					}
				}
			}

			return documents;
		}

		/// <summary>
		/// Keeps only the selected groups that hold at least one text or PDF document within the
		/// filter, each group listed once.
		/// </summary>
		private IEnumerable<DocumentGroup> GetTextDocumentGroups()
		{
			IEnumerable<Document> filteredDocs = Session.Project.FilteredDocuments;
			List<DocumentGroup> groups = new List<DocumentGroup>();
			foreach (DocumentGroup group in SelectedGroups)
			{
				IEnumerable<Document> availableDocs = AvailableDocuments(group, filteredDocs);
				if (availableDocs.Any(d => IsTextDocument(d, true)))
				{
					if (!groups.Contains(group))
					{
						groups.Add(group);
					}
				}
			}

			return groups;
		}

        /// <summary>
        /// Returns the first non-null author in sequence order, or the session's current user when
        /// none has an author or the sequence is empty.
        /// </summary>
        private User GetAuthor(IEnumerable<Document> documents)
        {
            foreach (var document in documents)
            {
               if(document.Author != null)
                {
                    return document.Author;
                }
            }
            return Session.CurrentUser;
        }

        /// <summary>
        /// Applies the same first-author rule to groups, with the current user as the fallback.
        /// </summary>
        private User GetAuthor(IEnumerable<DocumentGroup> groups)
        {
            foreach (var group in groups)
            {
                if (group.Author != null)
                {
                    return group.Author;
                }
            }
            return Session.CurrentUser;
        }

		protected override bool CanCreateGroupFromSelected
		{
			get { return true; }
		}
		protected override bool CanCreateSmartGroupFromSelectedGroups
		{
			get { return true; }
		}

		/// <summary>
		/// Only DocumentGroup instances from the selection are passed to the smart-group dialog,
		/// together with the default query operator.
		/// </summary>
		protected override CreateGroupDialogClient GetCreateSmartGroupFromSelectedGroupsDialogClient(DefaultQueryOperator defaultOperator)
		{
			return new CreateSmartDocumentGroupDialogClient(Session, SelectedGroups.OfType<DocumentGroup>().ToArray(), defaultOperator);
		}

        /// <summary>
        /// A null sequence and an empty sequence get different titles. One entity gets its name
        /// formatted in. Several get their names concatenated by ManagerHelper, which receives 120
        /// as its second argument.
        /// </summary>
        protected override UiString CreateHitListTitle(IEnumerable<Entity> entities)
        {
            if (entities == null)
                return DocumentsManagerViewModel__CreateHitListTitle.UiString();
            else {
                var entity = entities.FirstOrDefault();
                if (entity == null)
                    return ManagerViewModel__TextSearch_Execute__parameters_Caption.UiString();
                else if (entities.Count() == 1)
                    return String.Format(DocumentsManagerViewModel__CreateHitListTitle2, entity.Name).UiString();
                else
                    return String.Format(DocumentsManagerViewModel__CreateHitListTitle3, ManagerHelper.ConcatenateEntityNames(entities.ToArray(), 120)).UiString();
            }
        }

        protected override FilterCriterionViewModel CreateSearchForItemsCriterion()
		{
			return new EntityNameCriterion(DocumentsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion.UiString());
		}

		protected override UiString SingleGroupFilterHeading
		{
			get
			{
				return DocumentsManagerViewModel__get_SingleGroupFilterHeading.UiString();
			}
		}

		protected override UiString MultipleGroupsUnionFilterHeading
		{
			get
			{
				return DocumentsManagerViewModel__get_MultipleGroupsUnionFilterHeading.UiString();
			}
		}

		protected override UiString MultipleGroupsIntersectionFilterHeading
		{
			get
			{
				return DocumentsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading.UiString();
			}
		}
		
		/// <summary>
		/// The four quick filters map to created-or-modified-today, this-week, by-current-user and
		/// commented criteria. Any other filter type falls back to the base implementation.
		/// Session?.CurrentUser passes null when there is no session.
		/// </summary>
		protected override FilterCriterionViewModel GetCriterionForManagerFilter(ManagerFilterType filterType)
		{
			switch (filterType)
			{
				case ManagerFilterType.Today:
					return new IsEntityCreatedOrModifiedTodayCriterion(DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion.UiString(), DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2.UiString());
				case ManagerFilterType.ThisWeek:
					return new IsEntityCreatedOrModifiedThisWeekCriterion(DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion.UiString(), DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2.UiString());
				case ManagerFilterType.OnlyMine:
					return new IsEntityCreatedOrModifiedByUserCriterion(DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion.UiString(), DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2.UiString(), Session?.CurrentUser);
				case ManagerFilterType.Commented:
					return new IsEntityCommentedCriterion(DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion.UiString(), DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2.UiString());
				default:
					return base.GetCriterionForManagerFilter(filterType);
			}
		}

		/// <summary>
		/// The project's global document filter is added to the item filter, so the manager list
		/// follows the same filter as the rest of the project.
		/// </summary>
		protected override void AddItemsGlobalFilters()
		{
			ItemsAdvancedFilter.AddGlobalFilterCriteria(Session.Project.DocumentFilter);
		}

		protected override FilterCriterionViewModel CreateSearchForGroupsCriterion()
		{
			return new EntityNameCriterion(DocumentsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion.UiString());
		}
		#endregion
	}
}
