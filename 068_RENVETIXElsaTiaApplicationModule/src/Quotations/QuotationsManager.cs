/*
 * Hosts the quotations manager window and acts as the interaction service for its view model:
 * CreateViewModel hands `this` to QuotationsManagerViewModel, which then calls back through the
 * explicit interface members. Those members show dialogs for merge strategy, smart tags and
 * relation type names, run merges as work units, open the word cruncher and coding tool, and
 * scroll ItemsList (quotation rows) or GroupsList (tags). Popover placement is worked out from the
 * first selected row of ItemsList. The report-support methods turn ItemsList rows back into their
 * entities, and the all-items queries also pass them through the global filter. Keyboard shortcuts
 * for the view model's commands are bound on the ribbon once it exists, and static settings keep
 * per-user window position and list layout.
 */
using Fluent;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Tags;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations;
using RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.ElraVan;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using AtlasDialog = RENVETIX.ElsaTia.UI.Controls.AtlasDialog;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations
{
    /// <summary>
    /// Quotation Manager.
    /// </summary>
    public partial class QuotationsManager : Manager, IQuotationsManagerViewModelInteractionService, IPopoverInfo, IRemembersLastWindowPosition, IItemWithHelp
    {
        #region Special/User Settings

        /// <summary>
        /// Per-user, per-project store for the window position; it reaches the base window logic
        /// through IRemembersLastWindowPosition.Setting further down.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new(new SimpleValueDictionarySettingDefinition(new Guid("{E543F139-5432-4E23-88E9-F3D32EABE75A}".NlsNeutral())));

        public static readonly ApplicationSetting<int> OpenOptionSetting = new(new IntegerSettingDefinition(new Guid("{5D517F3F-06B6-4D9C-9895-EB44560D1B64}".NlsNeutral())));

        public static readonly ApplicationSetting<int> AutoOpenOptionSetting = new(new IntegerSettingDefinition(new Guid("{45F83571-07C0-4A81-9FF0-E258B36A6AC0}".NlsNeutral())));

        /// <summary>
        /// Declared as ProjectSetting but built as UserProjectSetting, so each user gets their own
        /// dictionary for the items list details view in each project.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{73C45A96-98BB-4C8D-B88B-2AEB5FDD624E}".NlsNeutral())));

        /// <summary>
        /// Same per-user dictionary arrangement as the items list setting, keyed separately for the
        /// groups list.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> GroupsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{DF577682-02A8-4595-A31A-384BDC139805}".NlsNeutral())));
        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="QuotationsManager"/> class.
        /// </summary>
        public QuotationsManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QuotationsManager"/> class.
        /// </summary>
        public QuotationsManager(ProjectUiSession session)
            : base(session)
        {
            InitializeComponent();

            // Registers the localized quotation report title under the ReportType.Quotation key in
            // the shared ReportTexts table.
            ReportTexts.ReportTitle[ReportType.Quotation.ToString()] = (string)UiStrings.Global__Quotation_Report.UiString();

            var viewModel = this.ViewModel as QuotationsManagerViewModel;
            // GroupsList only gets a callback for showing newly created tags when the view model
            // is a QuotationsManagerViewModel; otherwise ShowEntities is left null.
            this.GroupsList.ShowEntities = viewModel != null ? new Action<IReadOnlyList<Entity>, IReadOnlyList<Entity>>(viewModel.ShowCreatedTags) : null;
        }

        /// <summary>
        /// Creates the specific ViewModel.
        ///
        /// </summary>
        protected override IManagerViewModel CreateViewModel()
        {
            // Passes this manager as the view model's interaction service, so the view model's UI
            // requests come back to the explicit interface members below.
            return new QuotationsManagerViewModel(Session, this);
        }

        #endregion

        /// <summary>
        /// Gets the merge strategy from the interaction service.
        /// </summary>
        MergeQuotationsParameters IQuotationsManagerViewModelInteractionService.PromptForMergeStrategy(IEnumerable<Entity> selectedQuotations)
        {
            var dialog = new MergeQuotationOptionDialog(selectedQuotations.Select(e => e as Quotation));
            // A selection of two or more quotations gets the plural title; a single quotation gets
            // the singular one.
            var title = selectedQuotations.Count() > 1 ? UiStrings.Global__Merge_Quotations.UiString() : UiStrings.MergeQuotationOptionDialog__Merge_Quotation.UiString();
            var uiDialog = AtlasDialog.ContentDefinedDialog(dialog, title);

            // Any dialog result other than true, including null, counts as cancel and returns null
            // parameters.
            return UiService.ShowDialog(uiDialog) == true ? dialog.Parameters : null;
        }

        /// <summary>
        /// Executes the merge of the passed quotation info into the target.
        /// </summary>
        void IQuotationsManagerViewModelInteractionService.ExecuteMerge(MergeQuotationsParameters parameters)
        {
            // Nothing is merged if the parameters, target or sources are missing or the mode is
            // None, for example when the prompt above was cancelled.
            if (parameters?.TargetQuotation == null || parameters.SourceQuotations == null || parameters.MergeStrategy == LocationMergeMode.None)
            {
                return;
            }

            // Sources are copied into an array before the work starts, so the merge works on a
            // fixed snapshot of the selection.
            var mergeAction = new MergeQuotationsAction(Session, parameters.TargetQuotation, parameters.SourceQuotations.ToArray(), parameters.MergeStrategy);
            // The merge runs as a titled work unit. It reports Success whenever Execute returns
            // without throwing.
            UiService.ExecuteWork(false, UiStrings.Global__Merge_Quotations.UiString(), wu =>
            {
                mergeAction.Execute(wu);
                return WorkUnit.WorkOutcome.Success;
            });
        }

        /// <summary>
        /// Opens the word cruncher with the passed quotations.
        /// </summary>
        void IQuotationsManagerViewModelInteractionService.OpenWordCruncher(IEnumerable<Quotation> quotations)
        {
            var mainWindow = Session.MainWindow;
            var activeRegion = mainWindow.PrimaryContent.ActiveRegion;
            // Without an active region in the main window's primary content there is nowhere to
            // open the word cruncher, so the call does nothing.
            if (activeRegion != null)
            {
                var scopeClassification = ScopeClassification.Quotations;
                // Quotations are copied into a List<Entity> because the word cruncher service
                // takes plain entity targets plus a scope classification.
                var targets = new List<Entity>(quotations);
                OpenWordCruncherService.OpenWordCruncher(Session, activeRegion, scopeClassification, targets);
            }
        }

        /// <summary>
        /// Opens the word cruncher with the passed tags.
        /// </summary>
        void IQuotationsManagerViewModelInteractionService.OpenWordCruncher(IEnumerable<Tag> tags)
        {
            var mainWindow = Session.MainWindow;
            var activeRegion = mainWindow.PrimaryContent.ActiveRegion;
            // Same rule as the quotation overload: with no active region nothing opens.
            if (activeRegion != null)
            {
                var scopeClassification = ScopeClassification.Tags;
                var targets = new List<Entity>(tags);
                OpenWordCruncherService.OpenWordCruncher(Session, activeRegion, scopeClassification, targets);
            }
        }

        /// <summary>
        /// Creates a smart tag.
        /// </summary>
        Tag IQuotationsManagerViewModelInteractionService.CreateSmartTag(CreateSmartCodeDialogClient client)
        {
            // The smart tag is only created when the dialog is confirmed and the client is valid.
            // Cancel or invalid input returns null and creates nothing.
            if (CreateDialog.Create(UiService, client) == true && client.IsValid)
            {
                client.Execute(UiService);
                return client.Tag;
            }

            return null;
        }

        RelationTypeDefinition IQuotationsManagerViewModelInteractionService.AskForRelationTypeNames(RelationTypeNamingRule namingRule)
        {
            var dlg = CreateRelationTypeDialog.OpenDialog(UiService, namingRule, Session.Project.ColorDefinitions.ToList());
            // A cancelled dialog does not return null. It returns a definition with an empty name
            // and no color or line type.
            return dlg == null ? new RelationTypeDefinition(string.Empty, null, null) : new RelationTypeDefinition(dlg.RelationTypeName, dlg.SelectedColorDefinition, dlg.SelectedLineType);
        }

        void IQuotationsManagerViewModelInteractionService.OpenCodingTool(List<Quotation> quotations)
        {
            // Uses the popover logic below, which places the tool beside the first selected row;
            // the position may be null when no row is selected or realized.
            var position = ((IPopoverInfo)this).GetFloatingPositionForPopover(CodingToolService.DefaultToolSize, Rect.Empty);
            var parameters = new CodingToolService.Parameters(quotations);
            parameters.FloatingPosition = position;
            // The preview is only turned on when exactly one quotation is passed to the coding
            // tool.
            parameters.HasPreview = quotations.Count == 1;

            CodingToolService.Execute(Session, parameters);
        }

        void IQuotationsManagerViewModelInteractionService.BringIntoView(Quotation quotation)
        {
            // The quotation itself is passed here, while ShowSelectedItem first looks up the row
            // view model that wraps an entity.
            this.ItemsList.ScrollIntoView(quotation);
        }

        /// <summary>
        /// The refresh only happens when GroupsList is backed by a HierarchicalListCollectionView;
        /// any other source is left alone.
        /// </summary>
        void IQuotationsManagerViewModelInteractionService.RefreshGroupList()
        {
            (this.GroupsList.ItemsSource as HierarchicalListCollectionView)?.Refresh();
        }

        void IQuotationsManagerViewModelInteractionService.ShowSelectedTags(Tag tag)
        {
            if (tag != null)
            {
                this.GroupsList.ScrollIntoView(tag);
            }
        }

        /// <summary>
        /// Show the item in the view, making it visible if needed.
        /// </summary>
        public override void ShowSelectedItem(Entity entity)
        {
            if (entity != null)
            {
                QuotationsManagerQuotationViewModel quotationViewModel = null;

                // Rows are QuotationsManagerQuotationViewModel wrappers, so the entity is matched
                // by reference through Entity. If several rows match, the last match is used.
                foreach (QuotationsManagerQuotationViewModel viewModel in this.ItemsList.Items)
                {
                    if (viewModel.Entity == entity)
                    {
                        quotationViewModel = viewModel;
                    }
                }

                if (quotationViewModel != null)
                {
                    this.ItemsList.ScrollIntoView(quotationViewModel);
                }
            }
        }

        FloatingPosition? IPopoverInfo.GetFloatingPositionForPopover(Size desiredSize, Rect relativeToRectangle)
        {
            var itemGenerator = ItemsList.ItemContainerGenerator;
            var selectedItems = ItemsList.SelectedItems;
            // Without a selection there is no row to anchor the popover to.
            if (selectedItems == null || selectedItems.Count < 1)
            {
                return null;
            }

            var selectedItem = selectedItems[0];
            // ContainerFromItem returns null when no container has been generated for the item,
            // for example a virtualized row scrolled out of view, so no position is given.
            if (itemGenerator.ContainerFromItem(selectedItem) is not UIElement listBoxItem)
            {
                return null;
            }

            var rect = new Rect(new Point(), listBoxItem.RenderSize);
            var relativePoint = listBoxItem.TranslatePoint(new Point(), ItemsList);
            var size = ItemsList.RenderSize;

            // Anchor rectangle starts at the list's left edge at the row's vertical offset, is
            // half the list width wide and one row high. Example: a 600-wide list with a row at Y
            // 120 and 30 high gives (0, 120, 300, 30).
            var relativeRect = new Rect(new Point(0, relativePoint.Y), new Size((size.Width / 2), rect.Height));

            try
            {
                // Note: this can result in different error/exceptions.

                // find the most appropriate display location within the relative window
                return FloatingPosition.GetPositionForRelativeWindow(ItemsList, relativeRect, desiredSize, 5);
            }
            catch (Exception)
            {
                // Any exception from the placement calculation is turned into a null position, so
                // callers fall back to having no floating position.
                return null;
            }
        }

        Group IManagerViewModelInteractionService.CreateGroup(IEnumerable<Entity> entities)
        {
            // Null and non-tag entities are removed, so the created group only ever holds tags.
            var tags = entities.ExceptNulls().OfType<Tag>();
            return CreateGroup<TagGroup, Tag>(tags);
        }

        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

        /// <inheritdoc />
        protected override void OnRibbonCreated(Ribbon ribbon)
        {
            base.OnRibbonCreated(ribbon);

            var viewModel = (QuotationsManagerViewModel)ViewModel;

            // These bindings sit on the ribbon, so the shortcuts work wherever the ribbon's input
            // bindings are in effect.
            ribbon.InputBindings.Add(new KeyBinding(viewModel.DeleteGroupsOrItemsCommand, Key.Delete, ModifierKeys.None));
            ribbon.InputBindings.Add(new KeyBinding(viewModel.RenameGroupsOrItemsCommand, Key.F2, ModifierKeys.None));
            ribbon.InputBindings.Add(new KeyBinding(viewModel.EditCommentGroupsOrItemsCommand, Key.M, ModifierKeys.Control | ModifierKeys.Alt));

            ribbon.InputBindings.Add(new KeyBinding(viewModel.CodingCommand, Key.J, ModifierKeys.Control));
            ribbon.InputBindings.Add(new KeyBinding(viewModel.QuickCodingCommand, Key.L, ModifierKeys.Control));
            // Ctrl+Shift+L runs the same full coding command as Ctrl+J, while plain Ctrl+L runs
            // quick coding.
            ribbon.InputBindings.Add(new KeyBinding(viewModel.CodingCommand, Key.L, ModifierKeys.Control | ModifierKeys.Shift));
        }

        string IItemWithHelp.GetHelpTopic()
        {
            return HelpIdHelper.QuotationManagerId;
        }

        #region IModule members

        protected override string FeatureTelemetryKey => "Feature.Manager.Quotations";

        protected override string DurationTelemetryKey => "Duration.Manager.Quotations";

        #endregion

        #region Report support

        /// <summary>
        /// Gets the all items shown in the manager.
        /// </summary>
        public override IEnumerable<Entity> GetAllItems()
        {
            // Rows are mapped back to their entities, and the result is restricted by the global
            // filter. The order is the list's own unsorted enumeration.
            var allItems = ItemsList.GetAllItems<IEntityViewModel>().Select(viewModel => viewModel.Entity);
            return GetGlobalFilteredEntities(allItems);
        }

        /// <summary>
        /// Gets the all items sorted.
        /// </summary>

        public override IReadOnlyCollection<Entity> GetAllItemsSorted()
        {
            var allItems = ItemsList.GetAllItems<IEntityViewModel>(sorted: true).Select(viewModel => viewModel.Entity);
            // Unlike GetAllItems, the filtered result is materialized, so later list changes do
            // not alter the returned collection.
            return GetGlobalFilteredEntities(allItems).ToArray();
        }

        /// <summary>
        /// Gets the number of all selected items.
        /// </summary>

        public override int SelectedItemsCount()
        {
            var items = ItemsList.GetSelectedItems<IEntityViewModel>();
            // A null selection result counts as zero selected items.
            return items?.Count() ?? 0;
        }

        /// <summary>
        /// Gets all selected items.
        /// </summary>

        public IEnumerable<Entity> GetSelectedItems()
        {
            var items = ItemsList.GetSelectedItems<IEntityViewModel>();
            // Materialized as an array so the caller gets a snapshot of the current selection.
            return items.Select(item => item.Entity).ToArray();
        }

        /// <summary>
        /// Gets all selected items sorted.
        /// </summary>

        public override IReadOnlyCollection<Entity> GetSelectedItemsSorted()
        {
            var items = ItemsList.GetSelectedItems<IEntityViewModel>(sorted: true);
            return items.Select(item => item.Entity).ToArray();
        }

        /// <summary>
        /// Gets the number of all filtered items.
        /// </summary>

        public override int FilteredItemsCount()
        {
            var items = ItemsList.GetFilteredItems<IEntityViewModel>();
            return items?.Count() ?? 0;
        }

        /// <summary>
        /// Gets all filtered items.
        /// </summary>

        public IEnumerable<Entity> GetFilteredItems()
        {
            var models = ItemsList.GetFilteredItems<IEntityViewModel>();
            // Entities are copied into a new list, so the caller can change it without affecting
            // ItemsList.
            var results = new List<Entity>();
            foreach (var model in models)
            {
                results.Add(model.Entity);
            }
            return results;
        }

        /// <summary>
        /// Gets all filtered items sorted.
        /// </summary>

        public override IReadOnlyCollection<Entity> GetFilteredItemsSorted()
        {
            var itemsList = ItemsList;
            // Returns an empty array when the list control is not there, instead of querying it.
            if (itemsList == null)
            {
                return Array.Empty<Entity>();
            }

            var items = itemsList.GetFilteredItems<IEntityViewModel>(sorted: true);
            return items.Select(item => item.Entity).ToArray();
        }
        #endregion

        /// <summary>
        /// Shows the form of editng the comment of the specified entity. The entity parameter can reference groups, items and other types of entities.
        /// </summary>
        /// <param name="entity">
        /// The target entity
        /// </param>
        /// <param name="position">
        /// The target position of the form displaying the editing box. The value is optional.
        /// </param>
        public void EditComment(Entity entity, FloatingPosition? position = default)
        {
            CommentaryControl.EditComment(entity, Session, UiService, true, null);
        }

        /// <summary>
        /// Closes this instance.
        /// Called when another item is activated in main window.
        /// </summary>
        public void Close()
        {
        }
    }
}
