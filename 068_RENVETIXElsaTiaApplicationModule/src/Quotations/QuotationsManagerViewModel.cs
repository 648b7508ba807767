using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations
{
    /// <summary>
    /// View model of the quotation manager: the project's quotations are the items, its codes
    /// (in their folders and hierarchy) are the groups, and a quotation belongs to a code when it
    /// is coded with it.
    /// </summary>
    public class QuotationsManagerViewModel : ManagerViewModel<Quotation, Tag, QuotationsManagerQuotationViewModel, QuotationsManagerTagViewModel>
    {
        private ManagerModelViewModelFactory<Quotation, QuotationsManagerQuotationViewModel> _quotationViewModelFactory;
        private ManagerModelViewModelFactory<Tag, QuotationsManagerTagViewModel> _tagViewModelFactory;
        private FolderViewModelCache _folderCache;

        /// <summary>
        /// Initializes a new instance of the <see cref="QuotationsManagerViewModel"/> class.
        /// </summary>
        /// <param name="session">The project session.</param>
        /// <param name="interactionService">The manager that shows this view model.</param>
        public QuotationsManagerViewModel(ProjectUiSession session, IQuotationsManagerViewModelInteractionService interactionService)
            : base(session, interactionService)
        {
            InteractionService = interactionService;

            CodingCommand = new ObserverCommand(CodingCommand_CanExecute, CodingCommand_Execute);
            QuickCodingCommand = new ObserverCommand(QuickCodingCommand_CanExecute, QuickCodingCommand_Execute);
        }

        /// <summary>
        /// The quotation manager that shows this view model.
        /// </summary>
        public new IQuotationsManagerViewModelInteractionService InteractionService { get; }

        /// <summary>
        /// Opens the coding tool for the selected quotations.
        /// </summary>
        public ObserverCommand CodingCommand { get; }

        /// <summary>
        /// Codes the selected quotations with the codes used last.
        /// </summary>
        public ObserverCommand QuickCodingCommand { get; }

        /// <summary>
        /// The selected quotations.
        /// </summary>
        public List<Quotation> SelectedQuotations => SelectedItems.Select(vm => vm.Model).Where(q => q != null).ToList();

        #region Lists

        /// <inheritdoc />
        public override void CreateTextSearchConfiguration()
        {
            TextSearchConfiguration = new TextSearchConfiguration();
            TextSearchConfiguration.Quotations = true;
            TextSearchConfiguration.Classification = EntityTypeClassification.Quotation;
        }

        /// <inheritdoc />
        protected override CollectionViewModelBase<QuotationsManagerQuotationViewModel> CreateItemsCollectionViewModel()
        {
            _quotationViewModelFactory ??= new ManagerModelViewModelFactory<Quotation, QuotationsManagerQuotationViewModel>(quotation => new QuotationsManagerQuotationViewModel(this, quotation));

            return new QuotationCollectionViewModel(_quotationViewModelFactory, ((IQueryContext<Quotation>)Session.Project).AllQueryElements, true);
        }

        /// <inheritdoc />
        protected override CollectionViewModelBase<QuotationsManagerTagViewModel> CreateGroupsCollectionViewModel()
        {
            _folderCache = new FolderViewModelCache(Session);
            _folderCache.Populate(EntityType.Tag);

            _tagViewModelFactory ??= new ManagerModelViewModelFactory<Tag, QuotationsManagerTagViewModel>(tag => new QuotationsManagerTagViewModel(this, tag));

            return new TagCollectionViewModel(_tagViewModelFactory, this, this.ExpressionPath(source => source.Session.Project.Tags), true);
        }

        /// <inheritdoc />
        protected internal override Func<object, QuotationsManagerTagViewModel, bool> ItemInGroupPredicate => IsQuotationCodedWith;

        private bool IsQuotationCodedWith(object item, QuotationsManagerTagViewModel tagViewModel)
        {
            var quotation = (item as QuotationsManagerQuotationViewModel)?.Model ?? item as Quotation;
            return quotation != null && GetItemInGroupPredicateCache(tagViewModel).Contains(quotation);
        }

        /// <summary>
        /// The view model of a code folder, as the code list shows it.
        /// </summary>
        public IHierarchicalItem GetFolderModel(Folder folder)
        {
            return folder == null ? null : _folderCache?.GetFolderModel(folder);
        }

        /// <summary>
        /// The view model of a code, as the code list shows it; null for no code.
        /// </summary>
        public IHierarchicalItem GetTagModel(Tag tag)
        {
            return tag == null ? null : _tagViewModelFactory?.GetViewModel(tag);
        }

        /// <summary>
        /// A code's neighbours changed: the quotations shown for the selected codes are filtered
        /// again.
        /// </summary>
        public void TagNeighboursChanged(QuotationsManagerTagViewModel tagViewModel)
        {
            if (SelectedGroups.Contains(tagViewModel))
            {
                Dispatcher.InvokeAsync(() => ItemsAdvancedFilter?.RequestRefresh(), DispatcherPriority.Background);
            }
        }

        /// <summary>
        /// Shows codes that were created from the code list: the list is refreshed and the codes
        /// are selected.
        /// </summary>
        public void ShowCreatedTags(IReadOnlyList<Entity> entities, IReadOnlyList<Entity> selected)
        {
            var tags = (selected ?? entities)?.OfType<Tag>().ToList();
            if (tags == null || tags.Count == 0)
            {
                return;
            }

            InteractionService.RefreshGroupList();
            SelectedGroups = tags.Select(tag => _tagViewModelFactory?.GetViewModel(tag)).Where(vm => vm != null).ToArray();
            InteractionService.ShowSelectedTags(tags[0]);
        }

        #endregion

        #region Filters

        /// <inheritdoc />
        protected override UiString SingleGroupFilterHeading => I18N.I18N.UiStrings.QuotationsManagerViewModel__get_SingleGroupFilterHeading.UiString();

        /// <inheritdoc />
        protected override UiString MultipleGroupsUnionFilterHeading => I18N.I18N.UiStrings.QuotationsManagerViewModel__get_MultipleGroupsUnionFilterHeading.UiString();

        /// <inheritdoc />
        protected override UiString MultipleGroupsIntersectionFilterHeading => I18N.I18N.UiStrings.QuotationsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading.UiString();

        #endregion

        #region Codes and coding

        /// <summary>
        /// Lets the user enter new codes and creates them; the new codes are shown in the code
        /// list. Returns the names of the new codes.
        /// </summary>
        public string[] CreateFreeCodes()
        {
            if (InteractionService.UiService is not IUiService uiService)
            {
                return Array.Empty<string>();
            }

            var tags = ApplicationModules.Common.Tags.TagHelper.CreateCodes(Session, uiService, (validationService, parentTag) => ApplicationModules.Common.Dialogs.CreateFreeCodesDialog.PromptCodes(uiService, validationService, parentTag));
            if (tags.Any())
            {
                ShowCreatedTags(tags.ToList(), tags.ToList());
            }

            return tags.Select(tag => tag.Name).ToArray();
        }

        private void CodingCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = HasSelection();
        }

        private void CodingCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var quotations = SelectedQuotations;
            if (quotations.Count > 0)
            {
                InteractionService.OpenCodingTool(quotations);
            }
        }

        private void QuickCodingCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = HasSelection() && Session.LastUsedTags.Any();
        }

        private void QuickCodingCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var contexts = SelectedQuotations.Select(quotation => new LocationContext(quotation)).ToList();
            if (contexts.Count == 0 || !Session.LastUsedTags.Any())
            {
                return;
            }

            var action = ApplyCodesAction.QuickCodingAction(Session, contexts);
            UiService.ExecuteWork(
                false,
                I18N.I18N.UiStrings.QuotationsManagerViewModel__QuickCodingCommand_Execute.UiString(),
                I18N.I18N.UiStrings.QuotationsManagerViewModel__QuickCodingCommand_Execute.UiString(),
                I18N.I18N.UiStrings.QuotationsManagerViewModel__QuickCodingCommand_Execute__Execute_savingChangesText.UiString(),
                workUnit =>
                {
                    action.Execute(workUnit);
                    return WorkUnit.WorkOutcome.Success;
                });
        }

        #endregion
    }
}
