/*
 * Drives a manager view over project links, showing either CodeCodeRelation or Category1Relation
 * links, with relation types as the groups. The constructor builds two cached arrays from the
 * project: one of eligible links and one of relation type view models. The selected category
 * filters both caches into the bound Links and RelationTypeViewModels. Project collection change
 * events rebuild the caches on the dispatcher thread. Commands act on the selected links inside UI
 * work units, and Excel export, search criteria and the global tag or quotation filters all switch
 * on the selected category, with nested criterion classes turning project-wide filters into link
 * predicates.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.RelationTypes;
using RENVETIX.ElsaTia.ApplicationModules.Managers.DragAndDrop;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Custom;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ViewModels;

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using DataFormat = RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DataFormat;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Links
{
    public class LinkManagerViewModel : ManagerViewModelBase<Link, RelationTypeViewModel>
    {
        #region Private Fields

        /// <summary>
        /// Stores the user's last chosen Excel export column keys. ExcelExport_Execute reads it to
        /// override the default columns and writes it back only after a successful export. One
        /// setting serves both categories.
        /// </summary>
        private static readonly UserProjectSetting<string[]> CachedDefaults = new(new StringArraySettingDefinition(new Guid(StringExtensions.NlsNeutral("{B0EE68F3-1E64-4620-AC7B-2021B83FBCF4}"))));
        /// <summary>
        /// User setting that backs the DetailsSettings override below.
        /// </summary>
        private static readonly UserProjectSetting<int> DetailsSetting = new(new IntegerSettingDefinition(new Guid(StringExtensions.NlsNeutral("42CD12CF-A994-4A18-BE13-2D7C9A420A5F"))));

        /// <summary>
        /// Every link of either supported category whose relation type, source and target are all
        /// non-null. It is rebuilt by SetupLinks. Links holds the subset for the selected category,
        /// so switching categories filters this cache instead of querying the project again.
        /// </summary>
        private Link[] CodeAndHyperLinks;
        /// <summary>
        /// Relation type view models for both supported categories. RelationTypeViewModels is the
        /// subset matching SelectedRelationCategory, recomputed from this array whenever the
        /// category changes.
        /// </summary>
        private RelationTypeViewModel[] _RelationTypeViewModels;

        #endregion

        /// <summary>
        /// Points the base class at this manager's own details setting instead of a shared one.
        /// </summary>
        protected override UserProjectSetting<int> DetailsSettings => DetailsSetting;

        #region Global Filter Fields

        /// <summary>
        /// Enabled state of the global tag filter criterion, kept on the owner rather than on the
        /// criterion. Each GlobalTag criterion reads it in its constructor and writes it back when
        /// its IsEnabled changes, so a newly created criterion starts with the user's last choice.
        /// </summary>
        private bool IsTagGlobalFilterEnabled = true;
        /// <summary>
        /// Same as the tag flag, but for the GlobalQuotation criteria used in the Category1Relation
        /// view.
        /// </summary>
        private bool IsQuotationGlobalFilterEnabled = true;

        #endregion

        #region Initiatlization

        /// <summary>
        /// The interaction service is stored before SetupRelationTypes runs, because that method
        /// reads InteractionService.UiService. The category is set before SetupLinks and
        /// SetupRelationTypes filter by it. The property default is already CodeCodeRelation, so
        /// this assignment raises no change callback and RelationCategoryChanged does not run
        /// before the caches exist. Both project subscriptions hold this view model until
        /// DeRegisterEvents detaches them.
        /// </summary>
        internal LinkManagerViewModel(ProjectUiSession projectSession, ILinkManagerViewModelInteractionService interactionService)
            : base(projectSession, interactionService)
        {
            // Must come first: SetupRelationTypes below dereferences InteractionService.
            InteractionService = interactionService;
            SelectedRelationCategory = RelationCategory.CodeCodeRelation;
            CreateCommands();
            SetupLinks();
            SetupRelationTypes();
            // Both list modes are offered for the items list.
            IsListModeDetailsAvailable = IsListModeSingleColumnAvailable = true;

            ((INotifyCollectionChanged)Session.Project.Links).CollectionChanged += LinkCollection_Changed;
            Session.Project.RelationTypes.CollectionChanged += RelationCollection_Changed;
        }

        /// <summary>
        /// Text shown in the details area while no link is selected.
        /// </summary>
        protected override void SetNoContentText()
        {
            NoContentText = UiStrings.LinkManagerViewModel__Select_a_link_to_show_its_comment.UiString();
        }

        #region Setup methods

        /// <summary>
        /// Builds view models only for the two supported categories. It replaces both arrays
        /// wholesale, so existing view models are discarded whenever the project's relation types
        /// change. RelationTypeViewModels is then narrowed to the selected category, for example
        /// keeping only CodeCodeRelation types at startup.
        /// </summary>
        private void SetupRelationTypes()
        {
            //Get a list of relationTypes supported by the Link Manager
            var relationTypes = Session.Project.RelationTypes.Where(rt => rt.Category == RelationCategory.CodeCodeRelation || rt.Category == RelationCategory.Category1Relation);

            _RelationTypeViewModels = relationTypes.Select(rt => new RelationTypeViewModel(InteractionService.UiService, rt)).ToArray();
            RelationTypeViewModels = _RelationTypeViewModels.Where(rtvm => rtvm.Relation.Category == SelectedRelationCategory).ToArray();
        }

        /// <summary>
        /// Links missing a relation type, source or target are dropped here. Later code such as
        /// RelationCategoryChanged, ShowEntities and the category filters can therefore read
        /// l.RelationType.Category without a null check. Only CodeCodeRelation and
        /// Category1Relation links are kept, and Links receives those of the selected category.
        /// </summary>
        private void SetupLinks()
        {
            var relationLinks = Session.Project.Links.Where(l => l.RelationType != null && l.Source != null && l.Target != null);

            CodeAndHyperLinks = relationLinks.Where(l => l.RelationType.Category == RelationCategory.CodeCodeRelation || l.RelationType.Category == RelationCategory.Category1Relation).ToArray();

            Links = CodeAndHyperLinks.Where(l => l.RelationType.Category == SelectedRelationCategory).ToArray();
        }

        #endregion Setup methods

        /// <summary>
        /// Detaches the two project handlers attached in the constructor. Without this call, the
        /// project's collections keep this view model alive and keep triggering rebuilds after the
        /// view is gone.
        /// </summary>
        public void DeRegisterEvents()
        {
            ((INotifyCollectionChanged)Session.Project.Links).CollectionChanged -= LinkCollection_Changed;
            Session.Project.RelationTypes.CollectionChanged -= RelationCollection_Changed;
        }

        /// <summary>
        /// The groups (relation types) list is always shown in details mode.
        /// </summary>
        public override ListMode GroupsListMode => ListMode.Details;

        #region manager ribbon

        /// <summary>
        /// Ribbon contents are produced by a separate service that receives the session and this
        /// view model.
        /// </summary>
        protected override ManagerRibbonExtensionResult GetRibbonExtensions()
        {
            return LinkManagerRibbonExtensionService.Execute(Session, this);
        }

        /// <summary>
        /// The three selection-based commands are built with a selector for SelectedItems, so their
        /// can-execute handlers are tied to that property. Each handler enables its command only
        /// when at least one item is selected.
        /// </summary>
        private void CreateCommands()
        {
            SetCategoryCommand = new GenericCommand(SetCategory_Execute);
            CreateRealtionTypeAndLinkCommand = this.CreatePropertyObserverCommand(OpenRelationTypeManagerAndLink_CanExecute, OpenRelationTypeManagerAndLink_Execute, subject => subject.SelectedItems);
            FlipLinksCommand = this.CreatePropertyObserverCommand(FlipLinks_CanExecute, FlipLinks_Execute, subject => subject.SelectedItems);
            ChangeRelationTypeCommand = this.CreatePropertyObserverCommand(ChangeRelationType_CanExecute, ChangeRelationType_Execute, subject => subject.SelectedItems);
            HelpLinkExecuteCommand = new GenericCommand<object[]>(EmptyStatesHelp_Execute);
            OpenRelationTypeManagerCommand = new GenericCommand(OpenRelationTypeManager_Execute);
        }

        /// <summary>
        /// Commands are exposed as dependency properties so XAML bindings see them once
        /// CreateCommands assigns them.
        /// </summary>
        public static readonly DependencyProperty SetCategoryCommandProperty = DependencyProperty.Register(nameof(SetCategoryCommand), typeof(GenericCommand), typeof(LinkManagerViewModel), new PropertyMetadata(null));

        public GenericCommand SetCategoryCommand
        {
            get => (GenericCommand)GetValue(SetCategoryCommandProperty);
            set => SetValue(SetCategoryCommandProperty, value);
        }

        /// <summary>
        /// Toggles between the two categories. Any value other than CodeCodeRelation switches back
        /// to CodeCodeRelation. The setter triggers RelationCategoryChanged, which replaces Links.
        /// Export can-execute is re-queried because ExcelExport_CanExecute depends on whether the
        /// new Links array is empty.
        /// </summary>
        private void SetCategory_Execute()
        {
            if (SelectedRelationCategory == RelationCategory.CodeCodeRelation)
            {
                SelectedRelationCategory = RelationCategory.Category1Relation;
            }
            else
            {
                SelectedRelationCategory = RelationCategory.CodeCodeRelation;
            }
            ExcelExportCommand.OnCanExecuteChanged();
        }

        public static readonly DependencyProperty OpenRelationTypeManagerCommandProperty = DependencyProperty.Register(nameof(OpenRelationTypeManagerCommand), typeof(GenericCommand), typeof(LinkManagerViewModel), new PropertyMetadata(null));

        public GenericCommand OpenRelationTypeManagerCommand
        {
            get => (GenericCommand)GetValue(OpenRelationTypeManagerCommandProperty);
            set => SetValue(OpenRelationTypeManagerCommandProperty, value);
        }

        /// <summary>
        /// Passes the relation types behind the selected group rows to the relation manager. If no
        /// groups are selected, the list is empty.
        /// </summary>
        private void OpenRelationTypeManager_Execute()
        {
            var relationTypes = SelectedGroups.OfType<RelationTypeViewModel>().Select(rtvm => rtvm.Relation).ToList();

            OpenRelationTypeManagerService.Execute(Session, new OpenRelationTypeManagerService.Parameters()
            {
                Caption = UiStrings.Global__Relation_Manager.UiString(),
                IconPath = "UI/Commands/Links/RelationManager".NlsNeutral(),
                RelationTypes = relationTypes
            });
        }

        public static readonly DependencyProperty CreateRealtionTypeAndLinkCommandProperty = DependencyProperty.Register(nameof(CreateRealtionTypeAndLinkCommand), typeof(PropertyObserverCommand), typeof(LinkManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Used when the user wants to change the relation type of the selected links.
        /// It first creates a new relation of the desired relation type and it then
        /// changes all selected links to have this relation type.
        /// </summary>
        public PropertyObserverCommand CreateRealtionTypeAndLinkCommand
        {
            get => (PropertyObserverCommand)GetValue(CreateRealtionTypeAndLinkCommandProperty);
            set => SetValue(CreateRealtionTypeAndLinkCommandProperty, value);
        }

        /// <summary>
        /// Enabled only with a non-empty selection; a null SelectedItems disables it.
        /// </summary>
        private void OpenRelationTypeManagerAndLink_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = SelectedItems != null && SelectedItems.Count > 0;
        }

        /// <summary>
        /// The selection is copied into a new list first, so the work unit acts on the links
        /// selected when the command ran. The category comes from the first link only: a Tag source
        /// gives CodeCodeRelation, and any other source type gives Category1Relation. A null result
        /// from the properties dialog ends the command with nothing changed.
        /// </summary>
        private void OpenRelationTypeManagerAndLink_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var links = new List<Link>();
            links.AddRange(SelectedItems);

            var firstLink = links.FirstOrDefault();
            if (firstLink == null || firstLink.Source == null)
            {
                return;
            }

            // Example: if the first selected link goes from a quotation to a quotation, the source
            // is not a Tag and the new type is created as Category1Relation.
            var category = RelationCategory.Category1Relation;
            if (firstLink.Source.EntityType == EntityType.Tag)
            {
                category = RelationCategory.CodeCodeRelation;
            }

            var namingRule = new RelationTypeNamingRule(Session.Project, category);
            var result = InteractionService.GetRelationTypeProperties(namingRule, Session.Project.ColorDefinitions.ToList());

            // A null result means the dialog produced no properties, so no work unit is started.
            if (result != null)
            {
                InteractionService.UiService.ExecuteWork(false, UiStrings.Global__Change_Relation.UiString(), wu =>
                {
                    var create = new CreateRelationTypeAction(Session, category, result.RelationTypeName);
                    var relationType = create.Execute(wu);
                    // If creation fails, the work ends as Failed before any link is touched, so
                    // the selection keeps its old relation types.
                    if (relationType == null)
                    {
                        return WorkUnit.WorkOutcome.Failed;
                    }

                    // The relation type keeps whatever color it was created with unless the dialog
                    // returned one. Symmetry, by contrast, is always taken from the dialog result.
                    if (result.Color != null)
                    {
                        relationType.ColorDefinition = result.Color;
                    }
                    relationType.IsSymmetric = result.FormalProperty.IsSymmetric;

                    // Every copied link is moved to the new type within the same work unit, and
                    // the outcome is reported as Successful after the loop.
                    foreach (var link in links)
                    {
                        var action = new ChangeLinkRelationTypeAction(Session, link, relationType);
                        action.Execute(wu);
                    }

                    return WorkUnit.WorkOutcome.Successful;
                });
            }
        }

        public static readonly DependencyProperty FlipLinksCommandProperty = DependencyProperty.Register(nameof(FlipLinksCommand), typeof(PropertyObserverCommand), typeof(LinkManagerViewModel), new PropertyMetadata(null));

        public PropertyObserverCommand FlipLinksCommand
        {
            get => (PropertyObserverCommand)GetValue(FlipLinksCommandProperty);
            set => SetValue(FlipLinksCommandProperty, value);
        }

        private void FlipLinks_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = SelectedItems != null && SelectedItems.Count > 0;
        }

        /// <summary>
        /// The selection is materialized into a list before the work starts, so the work iterates a
        /// fixed set. OfType also skips any selected object that is not a Link. Each link gets its
        /// own ReverseLinkAction in one shared work unit.
        /// </summary>
        private void FlipLinks_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            //convert this to list
            var links = SelectedItems.OfType<Link>().ToList();

            InteractionService.UiService.ExecuteWork(false, UiStrings.Global__Reversing_Links.UiString(), wu =>
            {
                foreach (var link in links)
                {
                    var action = new ReverseLinkAction(Session, link);
                    action.Execute(wu);
                }

                return WorkUnit.WorkOutcome.Successful;
            });
        }

        /// <summary>
        /// Mirrors ChangeRelationType's can-execute state as a bindable bool.
        /// ChangeRelationType_CanExecute keeps it in step.
        /// </summary>
        public static readonly DependencyProperty AllowChangeRelationProperty = DependencyProperty.Register(nameof(AllowChangeRelation), typeof(bool), typeof(LinkManagerViewModel), new PropertyMetadata(false));

        public bool AllowChangeRelation
        {
            get => (bool)GetValue(AllowChangeRelationProperty);
            set => SetValue(AllowChangeRelationProperty, value);
        }

        public static readonly DependencyProperty ChangeRelationTypeCommandProperty = DependencyProperty.Register(nameof(ChangeRelationTypeCommand), typeof(PropertyObserverCommand), typeof(LinkManagerViewModel), new PropertyMetadata(null));

        public PropertyObserverCommand ChangeRelationTypeCommand
        {
            get => (PropertyObserverCommand)GetValue(ChangeRelationTypeCommandProperty);
            set => SetValue(ChangeRelationTypeCommandProperty, value);
        }

        private void ChangeRelationType_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Writes the same result to the command and to AllowChangeRelation, so bindings on the
            // flag follow the selection.
            AllowChangeRelation = e.CanExecute = SelectedItems != null && SelectedItems.Count > 0;
        }

        public static readonly DependencyProperty HelpLinkExecuteCommandProperty = DependencyProperty.Register(nameof(HelpLinkExecuteCommand), typeof(GenericCommand<object[]>), typeof(LinkManagerViewModel), new PropertyMetadata(null));

        public GenericCommand<object[]> HelpLinkExecuteCommand
        {
            get { return (GenericCommand<object[]>)GetValue(HelpLinkExecuteCommandProperty); }
            set { SetValue(HelpLinkExecuteCommandProperty, value); }
        }

        /// <summary>
        /// applyToCodes is true when any relation type group is selected. The links sequence is not
        /// materialized, so it is enumerated over SelectedItems whenever the popup reads it.
        /// </summary>
        private void ChangeRelationType_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var links = SelectedItems.OfType<Link>();
            var applyToCodes = SelectedGroupsCount > 0;

            InteractionService.PopupChangeRelationType(links, applyToCodes, SelectedRelationCategory);
        }

        /// <summary>
        /// A reexecution of the filter
        /// </summary>
        public void Refilter()
        {
            // Does nothing if the advanced items filter has not been created yet.
            ItemsAdvancedFilter?.RequestRefresh();
        }

        /// <summary>
        /// Defaults to CodeCodeRelation, matching the constructor's initial value. Changes go
        /// through RelationCategoryChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedRelationCategoryProperty = DependencyProperty.Register(nameof(SelectedRelationCategory), typeof(RelationCategory), typeof(LinkManagerViewModel), new PropertyMetadata(RelationCategory.CodeCodeRelation, RelationCategoryChanged));

        public RelationCategory SelectedRelationCategory
        {
            get => (RelationCategory)GetValue(SelectedRelationCategoryProperty);
            set => SetValue(SelectedRelationCategoryProperty, value);
        }

        /// <summary>
        /// Static WPF callback that forwards to the instance method on the owning view model.
        /// </summary>
        private static void RelationCategoryChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var lmvm = (LinkManagerViewModel)d;
            lmvm.RelationCategoryChanged();
        }

        /// <summary>
        /// Recomputes both visible arrays from the cached full arrays. The caches must exist before
        /// any category change, which the constructor guarantees by running SetupLinks and
        /// SetupRelationTypes first. Global filters are swapped last so the criteria match the
        /// category now shown.
        /// </summary>
        public void RelationCategoryChanged()
        {
            //Only show relation types which match the selected category
            RelationTypeViewModels = _RelationTypeViewModels.Where(rtvm => rtvm.Relation.Category == SelectedRelationCategory).ToArray();

            //Only show links which match the selected category
            Links = CodeAndHyperLinks.Where(l => l.RelationType.Category == SelectedRelationCategory).ToArray();

            // Replaces the global filter of the other category with the one for the new category.
            AddItemsGlobalFilters();
        }

        /// <summary>
        /// Builds the change-relation-type submenu: one item per visible relation type, sorted by
        /// name. An item is checked when at least one selected link already uses its type, so a
        /// mixed selection checks several items. All items share one command instance and differ
        /// only in their parameter. A separator and a create-relation item follow the type items.
        /// </summary>
        internal List<object> CreateRelationTypeSubMenu()
        {
            var relationTypesOfSelectedLinks = GetRelationTypesForSelectedLinks();
            List<object> options = [];
            var relationTypesSorted = RelationTypeViewModels.Select(rtvm => rtvm.Relation).OrderBy(rt => rt.Name);
            var replaceRelationTypeCommand = ReplaceRelationTypeCommands.CreateReplaceRelationTypeCommand();
            MenuItem item = null;
            // Deferred sequence over SelectedItems. It is stored in every item's parameter without
            // being materialized.
            var links = SelectedItems.OfType<Link>();
            // When groups are selected, the replace command is asked to refilter after changing
            // types.
            var refilter = SelectedGroupsCount > 0;

            foreach (var relationType in relationTypesSorted)
            {
                // Reuses the item variable declared above the loop. It is also reused for the
                // final create entry.
                item = new RelationTypeMenuItem(relationType);
                var commandParam = new ReplaceRelationTypeParameters
                {
                    Model = this,
                    Session = Session,
                    UiService = InteractionService.UiService,
                    Links = links,
                    ReFilter = refilter,
                    Type = relationType
                };
                item.CommandParameter = commandParam;
                item.Command = replaceRelationTypeCommand;
                item.IsChecked = relationTypesOfSelectedLinks.Contains(relationType);
                options.Add(item);
            }

            options.Add(new Separator());
            // The create-relation entry runs the command that creates a new relation type and
            // assigns it to the selected links.
            item = new MenuItem()
            {
                Header = UiStrings.Global__Create_Relation.UiString(),
                Command = CreateRealtionTypeAndLinkCommand
            };
            options.Add(item);

            return options;
        }

        /// <summary>
        /// Collects each distinct relation type among the selected items, in first-seen order.
        /// Example: three links typed A, B, A yield [A, B]. The foreach casts every selected item
        /// to Link, so the selection must contain only links. A null selection gives an empty list.
        /// </summary>
        private List<RelationType> GetRelationTypesForSelectedLinks()
        {
            List<RelationType> relations = [];

            if (SelectedItems != null)
            {
                foreach (Link selectedLink in SelectedItems)
                {
                    // Contains makes this quadratic in the number of distinct types, but
                    // duplicates are never added.
                    if (!relations.Contains(selectedLink.RelationType))
                    {
                        relations.Add(selectedLink.RelationType);
                    }
                }
            }

            return relations;
        }

        #endregion manager ribbon

        public ILinkManagerViewModelInteractionService InteractionService { get; }

        /// <summary>
        /// The collection view model binds to the Links property by name, so renaming that property
        /// must keep nameof in sync.
        /// </summary>
        protected override CollectionViewModelBase<Link> CreateItemsCollectionViewModel()
        {
            return new CollectionViewModel<Link>(this, nameof(Links), true, 1, 3);
        }

        public static readonly DependencyProperty LinksProperty = DependencyProperty.Register(nameof(Links), typeof(Link[]), typeof(LinkManagerViewModel), new PropertyMetadata(null));

        public Link[] Links
        {
            get => (Link[])GetValue(LinksProperty);
            set => SetValue(LinksProperty, value);
        }

        /// <summary>
        /// Groups are bound by name to RelationTypeViewModels, the category-filtered array.
        /// </summary>
        protected override CollectionViewModelBase<RelationTypeViewModel> CreateGroupsCollectionViewModel()
        {
            return new CollectionViewModel<RelationTypeViewModel>(this, nameof(RelationTypeViewModels), true, 1, 3);
        }

        public static readonly DependencyProperty RelationTypeViewModelsProperty = DependencyProperty.Register(nameof(RelationTypeViewModels), typeof(RelationTypeViewModel[]), typeof(LinkManagerViewModel), new PropertyMetadata(null));

        public RelationTypeViewModel[] RelationTypeViewModels
        {
            get => (RelationTypeViewModel[])GetValue(RelationTypeViewModelsProperty);
            set => SetValue(RelationTypeViewModelsProperty, value);
        }

        protected override bool IsItem(object value) => value is Link;

        /// <summary>
        /// A link belongs to a group only when its relation type is the exact object wrapped by
        /// that group's view model. A null group or a non-Link value is never a member.
        /// </summary>
        protected internal override Func<object, RelationTypeViewModel, bool> ItemInGroupPredicate
            => (linkEntity, rtvm) =>
            {
                var link = linkEntity as Link;

                return rtvm != null && link != null && link.RelationType == rtvm.Relation;
            };

        /// <summary>
        /// Copying a link copies its two endpoints, not the link itself. Each link contributes
        /// source then target, without removing duplicates. Example: links A→B and B→C give [A, B,
        /// B, C]. Each item is cast to Entity first, so selected items must be entities; an entity
        /// that is not a Link is skipped.
        /// </summary>
        internal override IReadOnlyList<Entity> GetSelectedEntitiesToCopy()
        {
            if (SelectedItems == null || SelectedItems.Count == 0)
            {
                return Array.Empty<Entity>();
            }

            var entities = new List<Entity>();
            foreach (var item in SelectedItems)
            {
                var link = ((Entity)item) as Link;
                if (link != null)
                {
                    entities.Add(link.Source);
                    entities.Add(link.Target);
                }
            }

            return entities.ToArray();
        }

        /// <summary>
        /// This method is called with the entities which need to be shown
        /// </summary>
        public override void ShowEntities(IEnumerable<Entity> entities)
        {
            // Returns early when the items collection is not yet available.
            if (Items == null)
            {
                return;
            }

            // entities is enumerated several times below (Count, First, the loop and
            // FirstOrDefault), so the sequence must yield the same elements each time.
            if (entities.Count() == 0)
            {
                return;
            }

            // If the first entity is not a Link, nothing is shown, even when later entities are
            // links.
            if (entities.First() is not Link link)
            {
                return;
            }

            // The category comes from the first link only. Any category other than
            // CodeCodeRelation switches to Category1Relation. This runs before matching, so
            // Items.Source is read after the category change.
            if (link.RelationType.Category == RelationCategory.CodeCodeRelation)
            {
                SelectedRelationCategory = RelationCategory.CodeCodeRelation;
            }
            else
            {
                SelectedRelationCategory = RelationCategory.Category1Relation;
            }

            // Items.Source is cast to a sequence of links; the lookup below matches by Id, not by
            // reference.
            var source = (IEnumerable<Link>)Items.Source;

            var links = new List<Link>();

            // Entities with no matching Id in the current source are skipped silently. Each lookup
            // scans the whole source, so the cost grows with the number of entities times the
            // number of links.
            foreach (var entity in entities)
            {
                var qvm = source.FirstOrDefault(vmc => vmc.Id == entity.Id);
                if (qvm != null)
                {
                    links.Add(qvm);
                }
            }

            // Replaces the selection with the matched links. The interaction service is then told
            // about the first requested entity, even if that entity had no match.
            SelectedItems = links.ToArray();
            InteractionService.ShowSelectedItem(entities.FirstOrDefault());
        }

        #endregion Initialization

        #region Events

        /// <summary>
        /// Project links can change off the UI thread. The handler updates directly when it already
        /// has dispatcher access, otherwise it queues the update at Normal priority and returns
        /// before it runs.
        /// </summary>
        private void LinkCollection_Changed(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Dispatcher.CheckAccess())
            {
                UpdateLinkCollection();
            }
            else
            {
                Dispatcher.InvokeAsync(UpdateLinkCollection, System.Windows.Threading.DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Rebuilds the link cache and visible links from the project, then refreshes the empty
        /// state and each visible relation type's explicit entries. Export can-execute is
        /// re-queried last because it depends on the new Links length.
        /// </summary>
        private void UpdateLinkCollection()
        {
            SetupLinks();
            CheckEmptyStates();

            foreach (var rtvvm in RelationTypeViewModels)
            {
                rtvvm.UpdateExplicitEntries();
            }

            ExcelExportCommand.OnCanExecuteChanged();
        }

        /// <summary>
        /// Only writes IsItemsEmptyStateVisible when it differs from what Links implies. Repeated
        /// updates with the same count therefore cause no property change.
        /// </summary>
        private void CheckEmptyStates()
        {
            if (Links.Count() > 0 && IsItemsEmptyStateVisible)
            {
                IsItemsEmptyStateVisible = false;
            }
            else if (Links.Count() == 0 && !IsItemsEmptyStateVisible)
            {
                IsItemsEmptyStateVisible = true;
            }
        }

        /// <summary>
        /// Same dispatcher handling as for links. Only the relation type arrays are rebuilt; cached
        /// links are not recomputed here.
        /// </summary>
        private void RelationCollection_Changed(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Dispatcher.CheckAccess())
            {
                SetupRelationTypes();
            }
            else
            {
                _ = Dispatcher.InvokeAsync(SetupRelationTypes, System.Windows.Threading.DispatcherPriority.Normal);
            }
        }

        #endregion

        #region Excel export

        /// <summary>
        /// Export is available only when the current category shows at least one link. Links must
        /// be non-null, which SetupLinks guarantees from construction on.
        /// </summary>
        protected override bool ExcelExport_CanExecute() => Links.Length != 0;

        /// <summary>
        /// The default column keys depend on the category: CodeCodeRelation uses five, and
        /// Category1Relation adds SourceId and TargetId for seven. A stored column choice replaces
        /// either default. The columns the export returns are saved only when it succeeds, so a
        /// failed or cancelled export keeps the previous choice.
        /// </summary>
        protected override void ExcelExport_Execute()
        {
            var columns = new[] { "Source".NlsNeutral(), "Relation".NlsNeutral(), "Target".NlsNeutral(), "Comment".NlsNeutral(), "Owner".NlsNeutral() };
            if (SelectedRelationCategory == RelationCategory.Category1Relation)
            {
                columns = new[] { "SourceId".NlsNeutral(), "Source".NlsNeutral(), "Relation".NlsNeutral(), "TargetId".NlsNeutral(), "Target".NlsNeutral(), "Comment".NlsNeutral(), "Owner".NlsNeutral() };
            }

            if (Session.HasSetting<string[]>(CachedDefaults))
            {
                columns = Session.GetSetting<string[]>(CachedDefaults);
            }

            // Title and manager name default to the CodeCodeRelation strings and are replaced for
            // Category1Relation.
            var title = UiStrings.Global__Code〳EnDash〵Code_Links_Excel_Export.UiString();
            var managerName = UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion_GlobalQuotationSingleItemCriterion_GlobalQuotationMultipleItemsCriterion__Code〳EnDash〵Code_Link_Manager.UiString();
            if (SelectedRelationCategory == RelationCategory.Category1Relation)
            {
                title = UiStrings.Global__Hyperlinks_Excel_Export.UiString();
                managerName = UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion_GlobalQuotationSingleItemCriterion_GlobalQuotationMultipleItemsCriterion__Hyperlink_Manager.UiString();
            }

            var result = ExportExcel(columns, managerName, title);
            if (result.Success)
            {
                Session.SetSetting<string[]>(CachedDefaults, result.Columns);
            }
        }

        /// <summary>
        /// Category-specific columns come first and the shared definitions are appended after them.
        /// The keys produced here are what the column lists in ExcelExport_Execute refer to.
        /// </summary>
        protected override List<ExcelExportColumnDefinition> GetExcelExportDefinitions()
        {
            List<ExcelExportColumnDefinition> definitions;
            if (SelectedRelationCategory == RelationCategory.CodeCodeRelation)
            {
                definitions = GetCodeCodeLinksExcelExportDefinitions();
            }
            else
            {
                definitions = GetHyperLinksExcelExportDefinitions();
            }

            definitions.AddRange(GetCommonExcelExportDefinitions());
            return definitions;
        }

        /// <summary>
        /// Creation time is the local clock at the moment the metadata is built. The title follows
        /// the selected category.
        /// </summary>
        protected override ExcelExportMetaData GetExcelExportMetaData()
        {
            var metaData = new ExcelExportMetaData
            {
                Project = Session.Project,
                Creator = Session.CurrentUser,
                CreationDate = DateTime.Now
            };

            if (SelectedRelationCategory == RelationCategory.CodeCodeRelation)
            {
                metaData.Title = (string)UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion_GlobalQuotationSingleItemCriterion_GlobalQuotationMultipleItemsCriterion__Code〳Hyphen〵Code_Links_Report.UiString();
            }
            else
            {
                metaData.Title = (string)UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion_GlobalQuotationSingleItemCriterion_GlobalQuotationMultipleItemsCriterion__Hyperlinks_Report.UiString();
            }

            return metaData;
        }

        /// <summary>
        /// Source and target cells show code names only when the endpoint is a Tag. Other endpoints
        /// give an empty cell and a transparent color. Text color follows the endpoint's foreground
        /// color, and the relation column uses the relation type's color.
        /// </summary>
        private List<ExcelExportColumnDefinition> GetCodeCodeLinksExcelExportDefinitions()
        {
            var definitions = new List<ExcelExportColumnDefinition>();

            definitions.Add(new ExcelExportColumnDefinition("Source".NlsNeutral(), (string)UiStrings.Global__Source.UiString(), GetSourceCodeName, DataFormat.WrappedText, 40d, HorizontalOrientation.Left)
            {
                GetColorFunction = e => e is Link link && link.Source != null && link.SourceType == EntityType.Tag ? GetForegroundColor(link.Source as Tag) : Color.Transparent
            });

            definitions.Add(new ExcelExportColumnDefinition("Relation".NlsNeutral(), (string)UiStrings.Global__Relation.UiString(), GetRelationName, DataFormat.Text, 20d, HorizontalOrientation.Left)
            {
                GetColorFunction = GetRelationColor
            });

            definitions.Add(new ExcelExportColumnDefinition("Target".NlsNeutral(), (string)UiStrings.Global__Target.UiString(), GetTargetCodeName, DataFormat.WrappedText, 40d, HorizontalOrientation.Left)
            {
                GetColorFunction = e => e is Link link && link.Target != null && link.TargetType == EntityType.Tag ? GetForegroundColor(link.Target as Tag) : Color.Transparent
            });

            definitions.Add(GetCommentDefinition());
            return definitions;
        }

        /// <summary>
        /// Each endpoint gets an ID column (right-aligned, width 10) and a content column (wrapped,
        /// width 40). Both resolve the endpoint as a Quotation. When an endpoint is not a
        /// quotation, both of its cells are empty strings.
        /// </summary>
        private List<ExcelExportColumnDefinition> GetHyperLinksExcelExportDefinitions()
        {
            var definitions = new List<ExcelExportColumnDefinition>();

            definitions.Add(new ExcelExportColumnDefinition("SourceId".NlsNeutral(), (string)UiStrings.Global__ID.UiString(), e => GetQuotationNumber(GetSourceQuotation(e)), DataFormat.Text, 10d, HorizontalOrientation.Right));
            definitions.Add(new ExcelExportColumnDefinition("Source".NlsNeutral(), (string)UiStrings.Global__Source.UiString(), e => GetQuotationContent(GetSourceQuotation(e)), DataFormat.WrappedText, 40d, HorizontalOrientation.Left));

            definitions.Add(new ExcelExportColumnDefinition("Relation".NlsNeutral(), (string)UiStrings.Global__Relation.UiString(), GetRelationName, DataFormat.Text, 20d, HorizontalOrientation.Left)
            {
                GetColorFunction = GetRelationColor
            });

            definitions.Add(new ExcelExportColumnDefinition("TargetId".NlsNeutral(), (string)UiStrings.Global__ID.UiString(), e => GetQuotationNumber(GetTargetQuotation(e)), DataFormat.Text, 10d, HorizontalOrientation.Right));
            definitions.Add(new ExcelExportColumnDefinition("Target".NlsNeutral(), (string)UiStrings.Global__Target.UiString(), e => GetQuotationContent(GetTargetQuotation(e)), DataFormat.WrappedText, 40d, HorizontalOrientation.Left));

            definitions.Add(GetCommentDefinition());
            return definitions;
        }

        /// <summary>
        /// Returns an empty string for a non-Link, a missing source or a source that is not a Tag.
        /// Otherwise it returns the source's name.
        /// </summary>
        private static object GetSourceCodeName(Entity entity)
        {
            var link = entity as Link;
            if (link == null || link.Source == null || link.SourceType != EntityType.Tag)
            {
                return string.Empty;
            }

            return link.Source.Name;
        }

        /// <summary>
        /// Mirror of GetSourceCodeName for the target endpoint.
        /// </summary>
        private static object GetTargetCodeName(Entity entity)
        {
            var link = entity as Link;
            if (link == null || link.Target == null || link.TargetType != EntityType.Tag)
            {
                return string.Empty;
            }

            return link.Target.Name;
        }

        /// <summary>
        /// Returns an empty string when the entity is not a link or has no relation type.
        /// </summary>
        private static object GetRelationName(Entity entity)
        {
            var link = entity as Link;
            if (link == null || link.RelationType == null)
            {
                return string.Empty;
            }

            return link.RelationType.Name;
        }

        /// <summary>
        /// Transparent when there is no link or relation type. Otherwise it returns the relation
        /// type's foreground color.
        /// </summary>
        private static Color GetRelationColor(Entity entity)
        {
            var link = entity as Link;
            if (link == null || link.RelationType == null)
            {
                return Color.Transparent;
            }

            return GetForegroundColor(link.RelationType);
        }

        /// <summary>
        /// A missing entity or color definition gives Color.Transparent. Otherwise the foreground
        /// value becomes an opaque color, because the three-argument Color.FromArgb sets alpha to
        /// 255. Each component must lie in 0 to 255, or FromArgb throws. Example: red 200, green
        /// 30, blue 0 gives an opaque dark orange.
        /// </summary>
        private static Color GetForegroundColor(Entity entity)
        {
            var colorDefinition = entity?.ColorDefinition;
            if (colorDefinition == null)
            {
                return Color.Transparent;
            }

            var colorValue = colorDefinition.ForgroundColorValue;
            return Color.FromArgb((int)colorValue.Red, (int)colorValue.Green, (int)colorValue.Blue);
        }

        /// <summary>
        /// Returns null unless the link's source is a Quotation. Callers turn that null into an
        /// empty cell.
        /// </summary>
        private static Quotation GetSourceQuotation(Entity entity)
        {
            var link = entity as Link;
            if (link == null || link.Source == null || link.SourceType != EntityType.Quotation)
            {
                return null;
            }

            return link.Source as Quotation;
        }

        /// <summary>
        /// Same as GetSourceQuotation, for the target endpoint.
        /// </summary>
        private static Quotation GetTargetQuotation(Entity entity)
        {
            var link = entity as Link;
            if (link == null || link.Target == null || link.TargetType != EntityType.Quotation)
            {
                return null;
            }

            return link.Target as Quotation;
        }

        /// <summary>
        /// A missing quotation exports as an empty string; otherwise the cell holds its display
        /// number.
        /// </summary>
        private static object GetQuotationNumber(Quotation quotation)
        {
            if (quotation == null)
            {
                return string.Empty;
            }

            return quotation.DisplayNumber;
        }

        /// <summary>
        /// Non-text quotations export their DisplayName. Text quotations export the actual text
        /// within the quotation's location. If no iterator is produced, the DisplayName is used
        /// instead. The service call blocks on Result, so each text quotation cell waits for
        /// iteration during the export.
        /// </summary>
        private object GetQuotationContent(Quotation quotation)
        {
            if (quotation == null)
            {
                return string.Empty;
            }

            if (!IsTextQuotation(quotation))
            {
                return quotation.DisplayName;
            }

            var parameters = new TextualContentIteratorService.Parameters
            {
                LimitingLocation = quotation.Location,
                Medium = quotation.Document.Medium
            };
            // Synchronous wait on the service result; this runs once per text quotation cell.
            var iterator = TextualContentIteratorService.Execute(Session, parameters).Result;
            if (iterator == null)
            {
                return quotation.DisplayName;
            }

            return iterator.UpToEnd();
        }

        /// <summary>
        /// A quotation without a document counts as non-text. GetQuotationContent therefore never
        /// reads Document.Medium when Document is null.
        /// </summary>
        private bool IsTextQuotation(Quotation quotation)
        {
            var document = quotation.Document;
            if (document == null)
            {
                return false;
            }

            return document.HasTextualContent;
        }

        #endregion

        #region Filtering

        /// <summary>
        /// The free-text search for items matches links through LinkNameCriterion.
        /// </summary>
        protected override FilterCriterionViewModel CreateSearchForItemsCriterion() => new LinkNameCriterion(UiStrings.Global__Search_Links.UiString());

        /// <summary>
        /// A single selected group becomes a one-element relation type criterion. The multi-group
        /// overload below uses the same criterion class.
        /// </summary>
        protected override FilterCriterionViewModel GetCriterionForSingleGroupFilter(RelationTypeViewModel group)
        {
            return new LinkRelationTypeVmCriterion(new[] { group });
        }

        protected override FilterCriterionViewModel GetCriterionForMultipleGroupsFilter(IReadOnlyList<RelationTypeViewModel> groups)
        {
            return new LinkRelationTypeVmCriterion(groups);
        }

        /// <summary>
        /// Updates the existing criterion in place. Its RelationTypes setter regenerates the text
        /// and requests a refresh. The criterion must be a LinkRelationTypeVmCriterion, as created
        /// by the Get methods above.
        /// </summary>
        protected override void UpdateCriterionForSingleGroupFilter(FilterCriterionViewModel criterion, RelationTypeViewModel group)
        {
            ((LinkRelationTypeVmCriterion)criterion).RelationTypes = new[] { group };
        }

        protected override void UpdateCriterionForMultipleGroupsFilter(FilterCriterionViewModel criterion, IReadOnlyList<RelationTypeViewModel> groups)
        {
            ((LinkRelationTypeVmCriterion)criterion).RelationTypes = groups;
        }

        /// <summary>
        /// Four quick filters get link-specific criteria and texts; any other filter type falls
        /// back to the base implementation.
        /// </summary>
        protected override FilterCriterionViewModel GetCriterionForManagerFilter(ManagerFilterType filterType)
        {
            switch (filterType)
            {
                case ManagerFilterType.Today:
                    return new IsEntityCreatedOrModifiedTodayCriterion(UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_created_or_modified_today.UiString(), UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_not_created_or_modified_today.UiString());
                case ManagerFilterType.ThisWeek:
                    return new IsEntityCreatedOrModifiedThisWeekCriterion(UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_modified_this_week.UiString(), UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_not_modified_this_week.UiString());
                case ManagerFilterType.OnlyMine:
                    return new IsEntityCreatedOrModifiedByUserCriterion(UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵.UiString(), UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵.UiString(), Session?.CurrentUser);
                case ManagerFilterType.Commented:
                    return new IsEntityCommentedCriterion(UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_with_comments.UiString(), UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_without_comments.UiString());
            }

            return base.GetCriterionForManagerFilter(filterType);
        }

        /// <summary>
        /// Relation type search is a case-insensitive substring match using the current culture.
        /// Example: "sup" matches "Supports". An empty search text matches every name, because
        /// IndexOf returns 0 for an empty string.
        /// </summary>
        protected override FilterCriterionViewModel CreateSearchForGroupsCriterion()
        {
            return new GenericSimpleTextCriterion<RelationTypeViewModel>(UiStrings.Global__Search_Relations.UiString(), (obj, text) => obj.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1);
        }

        /// <summary>
        /// Keeps only one project-wide filter attached: the tag filter for CodeCodeRelation, the
        /// quotation filter otherwise. The other category's filter is removed first so switching
        /// back and forth never leaves both attached. Each filter gets a factory that turns its
        /// current criterion into a link criterion.
        /// </summary>
        protected override void AddItemsGlobalFilters()
        {
            if (SelectedRelationCategory == RelationCategory.CodeCodeRelation)
            {
                ItemsAdvancedFilter.RemoveGlobalFilterCriteria(Session.Project.QuotationFilter);
                ItemsAdvancedFilter.AddGlobalFilterCriteria(Session.Project.TagFilter, CreateTagCriterionFilterViewModel);
            }
            else
            {
                ItemsAdvancedFilter.RemoveGlobalFilterCriteria(Session.Project.TagFilter);
                ItemsAdvancedFilter.AddGlobalFilterCriteria(Session.Project.QuotationFilter, CreateHyperlinkCriterionFilterViewModel);
            }
        }

        /// <summary>
        /// Maps the project tag filter's criterion to a link criterion by its kind: single item,
        /// multiple items or empty set. A filter with no criterion, or one of another kind, yields
        /// null.
        /// </summary>
        private FilterCriterionViewModel CreateTagCriterionFilterViewModel(Filter<Tag> filter)
        {
            if (filter.Criterion == null)
            {
                return null;
            }

            if (filter.Criterion is SingleItemCriterion<Tag> singleItemTagCriterion)
            {
                return new GlobalTagSingleItemCriterion(this, singleItemTagCriterion);
            }
            else if (filter.Criterion is MultipleItemsCriterion<Tag> multipleItemsTagCriterion)
            {
                return new GlobalTagMultipleItemsCriterion(this, multipleItemsTagCriterion);
            }
            else if (filter.Criterion is EmptySetCriterion<Tag> emptySetLinkCriterion)
            {
                return new GlobalEmptyCriterion<Tag>(emptySetLinkCriterion);
            }
            return null;
        }

        /// <summary>
        /// Quotation counterpart of CreateTagCriterionFilterViewModel, with the same kinds and the
        /// same null cases.
        /// </summary>
        private FilterCriterionViewModel CreateHyperlinkCriterionFilterViewModel(Filter<Quotation> filter)
        {
            if (filter.Criterion == null)
            {
                return null;
            }

            if (filter.Criterion is SingleItemCriterion<Quotation> singleItemQuotationCriterion)
            {
                return new GlobalQuotationSingleItemCriterion(this, singleItemQuotationCriterion);
            }
            else if (filter.Criterion is MultipleItemsCriterion<Quotation> multipleItemsQuotationCriterion)
            {
                return new GlobalQuotationMultipleItemsCriterion(this, multipleItemsQuotationCriterion);
            }
            else if (filter.Criterion is EmptySetCriterion<Quotation> emptySetLinkCriterion)
            {
                return new GlobalEmptyCriterion<Quotation>(emptySetLinkCriterion);
            }
            return null;
        }

        /// <summary>
        /// Filters links to those whose relation type is wrapped by one of the given view models.
        /// The constructor sets DisplayMember before RelationTypes, so the display member is
        /// already in place when the first assignment triggers text generation.
        /// </summary>
        private class LinkRelationTypeVmCriterion : SingleItemCriterionViewModelBase
        {
            #region RelationTypes Property
            public static readonly DependencyProperty RelationTypesProperty = DependencyProperty.Register(nameof(RelationTypes), typeof(IEnumerable<RelationTypeViewModel>), typeof(LinkRelationTypeVmCriterion), new PropertyMetadata(null, RelationTypesChanged));

            public IEnumerable<RelationTypeViewModel> RelationTypes
            {
                get { return (IEnumerable<RelationTypeViewModel>)GetValue(RelationTypesProperty); }
                set { SetValue(RelationTypesProperty, value); }
            }

            private static void RelationTypesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
                var criterion = (LinkRelationTypeVmCriterion)d;
                criterion.RelationTypesChanged((IEnumerable<RelationTypeViewModel>)e.OldValue, (IEnumerable<RelationTypeViewModel>)e.NewValue);
            }

            /// <summary>
            /// Any change of the relation type set rewrites the criterion text and asks the filter
            /// to re-evaluate. Both values are ignored; only the current RelationTypes is read.
            /// </summary>
            private void RelationTypesChanged(IEnumerable<RelationTypeViewModel> oldValue, IEnumerable<RelationTypeViewModel> newValue)
            {
                GenerateText();
                RequestRefresh();
            }
            #endregion

            #region Constructor

            public LinkRelationTypeVmCriterion(IEnumerable<RelationTypeViewModel> relationTypes)
            {
                DisplayMember = nameof(RelationTypeViewModel.Name);
                RelationTypes = relationTypes;
            }

            #endregion

            #region Methods

            /// <summary>
            /// The localized template contains ItemList markup elements. ParseText hands each
            /// element to EnhanceMarkup to render.
            /// </summary>
            protected override void GenerateText()
            {
                var highlightedCriterionText = UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_with_relation_type_〳LessThan〵ItemList〳GreaterThan〵_or_〳LessThan〵_ItemList〳GreaterThan〵.UiString();
                Text = ItemsFilterCriterionViewModel.ParseText(highlightedCriterionText, EnhanceMarkup);
            }

            /// <summary>
            /// For ItemList, names are joined with ", ", but the separator before the last name is
            /// the element's own text when that text is non-empty. Example: names A, B, C with text
            /// " or " render as bold A, ", ", bold B, " or ", bold C. Blank names are dropped
            /// before joining. Any other element is added as plain text.
            /// </summary>
            private void EnhanceMarkup(Span span, string element, string text)
            {
                if (element == "ItemList".NlsNeutral())
                {
                    var items = RelationTypes?.OfType<object>() ?? Array.Empty<object>();
                    var names = items.Select(item => DisplayMemberResolver.GetDisplayString(item)).Where(name => !string.IsNullOrWhiteSpace(name)).ToArray();
                    for (int i = 0; i < names.Length; i++)
                    {
                        if (i > 0)
                        {
                            if (i == names.Length - 1 && !string.IsNullOrEmpty(text))
                            {
                                span.Inlines.Add(text);
                            }
                            else
                            {
                                span.Inlines.Add(", ".NlsNeutral());
                            }
                        }
                        span.Inlines.Add(new Bold(new Run(names[i])));
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(text))
                        span.Inlines.Add(text);
                }
            }

            private string GetDescription(object item) => DisplayMemberResolver.GetDisplayString(item);

            /// <summary>
            /// Returns no predicate when RelationTypes is null. Otherwise the set is copied to an
            /// array when the predicate is built. Non-Link objects never match, and a link matches
            /// when its relation type is one of the wrapped relations.
            /// </summary>
            protected internal override Predicate<object> GetPredicate()
            {
                var items = RelationTypes?.ToArray();
                if (items == null)
                {
                    return null;
                }

                return obj =>
                {
                    var link = obj as Link;

                    if (link == null)
                    {
                        return false;
                    }

                    return items.Any(item => link.RelationType == item.Relation);
                };
            }

            /// <summary>
            /// Applies to Link and any type derived from it.
            /// </summary>
            public override bool AffectsType(Type type)
            {
                return typeof(Link).IsAssignableFrom(type);
            }

            #endregion
        }

        /// <summary>
        /// Exposes the project's single-tag filter inside the link list. A link passes when its
        /// source or its target is a Tag accepted by that filter; quotation endpoints never count.
        /// Removing the criterion clears the project filter term itself, and toggling it updates
        /// the owner's shared enabled flag.
        /// </summary>
        private class GlobalTagSingleItemCriterion : SingleItemCriterionViewModel<ProjectLibraryObject, Link>
        {
            private readonly SingleItemCriterion<Tag> Criterion;

            private readonly LinkManagerViewModel OwnerViewModel;

            public override bool IsGlobal => true;

            public GlobalTagSingleItemCriterion(LinkManagerViewModel owner, SingleItemCriterion<Tag> criterion)
            {
                // Both arguments are required; the owner supplies the stored enabled state and
                // receives changes to it.
                Contract.RequiresNotNull(owner, nameof(owner));
                Contract.RequiresNotNull(criterion, nameof(criterion));

                CanEnableOrDisable = true;
                DisplayMember = nameof(Entity.Name);
                Criterion = criterion;

                OwnerViewModel = owner;

                Heading = UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion__Showing_links_whose_source_or_target_is_in_code.UiString();
                Item = criterion.Item;
                IsEnabled = owner.IsTagGlobalFilterEnabled;
            }

            /// <summary>
            /// If the tag criterion yields no predicate, none is returned here either. Example: a
            /// link from code X to code Y passes when the filter accepts X or Y.
            /// </summary>
            protected override Predicate<Link> GetCandidatePredicate()
            {
                var tagPredicate = Criterion.GetPredicate();
                if (tagPredicate == null)
                {
                    return null;
                }

                return (link) =>
                {
                    var source = link.Source as Tag;
                    var target = link.Target as Tag;

                    return (source != null && tagPredicate(source)) || (target != null && tagPredicate(target));
                };
            }

            /// <summary>
            /// Clears the term on the underlying project filter rather than only this view model.
            /// </summary>
            protected override void Remove_Execute()
            {
                Criterion?.Filter?.ClearFilterTerm();
            }

            /// <inheritdoc />
            protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
            {
                base.OnPropertyChanged(e);
                if (e.Property == IsEnabledProperty)
                {
                    OwnerViewModel.IsTagGlobalFilterEnabled = IsEnabled;
                }
            }
        }

        /// <summary>
        /// Multi-tag version of the global tag criterion. The tag predicate only decides whether a
        /// predicate is returned at all. Matching then checks whether the link's source or target
        /// tag is among the usage's query elements.
        /// </summary>
        private class GlobalTagMultipleItemsCriterion : MultipleItemsCriterionViewModel<ProjectLibraryObject, Link>
        {
            private readonly MultipleItemsCriterion<Tag> Criterion;

            private readonly LinkManagerViewModel OwnerViewModel;

            public override bool IsGlobal => true;

            public GlobalTagMultipleItemsCriterion(LinkManagerViewModel owner, MultipleItemsCriterion<Tag> criterion)
            {
                Contract.RequiresNotNull(owner, nameof(owner));
                Contract.RequiresNotNull(criterion, nameof(criterion));

                CanEnableOrDisable = true;
                DisplayMember = nameof(Entity.Name);
                UnionHeading = UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion__Showing_links_whose_source_or_target_is_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵.UiString();
                IntersectionHeading = UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion__Showing_links_whose_source_or_target_is_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵.UiString();
                Items = criterion.Items;

                OwnerViewModel = owner;
                Criterion = criterion;
                IsEnabled = owner.IsTagGlobalFilterEnabled;
            }

            protected override void Remove_Execute()
            {
                Criterion?.Filter?.ClearFilterTerm();
            }

            /// <summary>
            /// A usage that is not a tag query context never matches. Example: with query elements
            /// {X}, a link X→Y passes, and so does a link from a quotation to X.
            /// </summary>
            protected override Func<Link, ProjectLibraryObject, bool> GetCandidatePredicate()
            {
                var tagPredicate = Criterion.GetPredicate();
                if (tagPredicate == null)
                {
                    return null;
                }

                return (candidate, usage) =>
                {
                    if (!(usage is IQueryContext<Tag> queryContext))
                    {
                        return false;
                    }

                    var link = candidate;
                    if (link == null)
                    {
                        return false;
                    }
                    var source = link.Source as Tag;
                    var target = link.Target as Tag;

                    return (source != null && queryContext.AllQueryElements.Contains(source)) || (target != null && queryContext.AllQueryElements.Contains(target));
                };
            }

            /// <summary>
            /// A null option is read as Or. When it differs from the criterion's current operation,
            /// the project filter's criterion is replaced with the alternative built by
            /// CreateAlternativeAction. The method returns without change if there is no factory or
            /// no filter.
            /// </summary>
            protected override void SelectedOptionChanged(DisplayOption<FilterSetOperation> oldValue, DisplayOption<FilterSetOperation> newValue)
            {
                if (Criterion == null)
                {
                    return;
                }

                var newOption = newValue?.Option ?? FilterSetOperation.Or;

                if (Criterion.FilterSetOperation == newOption)
                {
                    return;
                }

                if (Criterion.CreateAlternativeAction == null)
                {
                    return;
                }

                if (Criterion.Filter == null)
                {
                    return;
                }

                var secondarySearchCriterion = Criterion.CreateAlternativeAction();
                Criterion.Filter.Criterion = secondarySearchCriterion;
            }

            /// <inheritdoc />
            protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
            {
                base.OnPropertyChanged(e);
                if (e.Property == IsEnabledProperty)
                {
                    OwnerViewModel.IsTagGlobalFilterEnabled = IsEnabled;
                }
            }
        }

        /// <summary>
        /// Quotation counterpart of GlobalTagSingleItemCriterion, used while Category1Relation
        /// links are shown. A link passes when either endpoint is a Quotation accepted by the
        /// project quotation filter.
        /// </summary>
        private class GlobalQuotationSingleItemCriterion : SingleItemCriterionViewModel<ProjectLibraryObject, Link>
        {
            private readonly SingleItemCriterion<Quotation> Criterion;

            private readonly LinkManagerViewModel OwnerViewModel;

            public override bool IsGlobal => true;

            public GlobalQuotationSingleItemCriterion(LinkManagerViewModel owner, SingleItemCriterion<Quotation> criterion)
            {
                Contract.RequiresNotNull(owner, nameof(owner));
                Contract.RequiresNotNull(criterion, nameof(criterion));

                OwnerViewModel = owner;

                CanEnableOrDisable = true;
                DisplayMember = nameof(Entity.Name);
                Criterion = criterion;

                Heading = UiStrings.Global__Filter_quotations_coded_with_Item.UiString();
                Item = criterion.Item;
                IsEnabled = owner.IsQuotationGlobalFilterEnabled;
            }

            /// <summary>
            /// The local is named tagPredicate but holds the quotation criterion's predicate. Tag
            /// endpoints never match here.
            /// </summary>
            protected override Predicate<Link> GetCandidatePredicate()
            {
                var tagPredicate = Criterion.GetPredicate();
                if (tagPredicate == null)
                {
                    return null;
                }

                return (link) =>
                {
                    var source = link.Source as Quotation;
                    var target = link.Target as Quotation;

                    return (source != null && tagPredicate(source)) || (target != null && tagPredicate(target));
                };
            }

            /// <summary>
            /// Clears the term on the underlying project quotation filter.
            /// </summary>
            protected override void Remove_Execute()
            {
                Criterion?.Filter?.ClearFilterTerm();
            }

            /// <inheritdoc />
            protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
            {
                base.OnPropertyChanged(e);
                if (e.Property == IsEnabledProperty)
                {
                    OwnerViewModel.IsQuotationGlobalFilterEnabled = IsEnabled;
                }
            }
        }

        /// <summary>
        /// Multi-quotation version. As with tags, matching uses the usage's query elements, and the
        /// quotation predicate only decides whether a predicate is returned.
        /// </summary>
        private class GlobalQuotationMultipleItemsCriterion : MultipleItemsCriterionViewModel<ProjectLibraryObject, Link>
        {
            private readonly MultipleItemsCriterion<Quotation> Criterion;

            private readonly LinkManagerViewModel OwnerViewModel;

            public override bool IsGlobal => true;

            public GlobalQuotationMultipleItemsCriterion(LinkManagerViewModel owner, MultipleItemsCriterion<Quotation> criterion)
            {
                Contract.RequiresNotNull(owner, nameof(owner));
                Contract.RequiresNotNull(criterion, nameof(criterion));

                CanEnableOrDisable = true;
                DisplayMember = nameof(Entity.Name);
                UnionHeading = UiStrings.Global__Filter_quotations_coded_with_Operator_all_Operator_of_the.UiString();
                IntersectionHeading = UiStrings.LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion_GlobalQuotationSingleItemCriterion_GlobalQuotationMultipleItemsCriterion__Showing_links_whose_source_or_target_is_coded_with.UiString();
                Items = criterion.Items;

                OwnerViewModel = owner;
                Criterion = criterion;
                IsEnabled = owner.IsQuotationGlobalFilterEnabled;
            }

            protected override void Remove_Execute()
            {
                Criterion?.Filter?.ClearFilterTerm();
            }

            /// <summary>
            /// A usage that is not a quotation query context gives false, as does a null candidate.
            /// A link passes if either endpoint quotation is among the query elements.
            /// </summary>
            protected override Func<Link, ProjectLibraryObject, bool> GetCandidatePredicate()
            {
                var tagPredicate = Criterion.GetPredicate();
                if (tagPredicate == null)
                {
                    return null;
                }

                return (candidate, usage) =>
                {
                    if (!(usage is IQueryContext<Quotation> queryContext))
                    {
                        return false;
                    }

                    var link = candidate as Link;
                    if (link == null)
                    {
                        return false;
                    }
                    var source = link.Source as Quotation;
                    var target = link.Target as Quotation;

                    return (source != null && queryContext.AllQueryElements.Contains(source)) || (target != null && queryContext.AllQueryElements.Contains(target));
                };
            }

            /// <summary>
            /// Same rule as the tag version: a null option is read as Or, and the project filter's
            /// criterion is swapped for the alternative only when the operation actually differs
            /// and both the factory and the filter exist.
            /// </summary>
            protected override void SelectedOptionChanged(DisplayOption<FilterSetOperation> oldValue, DisplayOption<FilterSetOperation> newValue)
            {
                if (Criterion == null)
                {
                    return;
                }

                var newOption = newValue?.Option ?? FilterSetOperation.Or;

                if (Criterion.FilterSetOperation == newOption)
                {
                    return;
                }

                if (Criterion.CreateAlternativeAction == null)
                {
                    return;
                }

                if (Criterion.Filter == null)
                {
                    return;
                }

                var secondarySearchCriterion = Criterion.CreateAlternativeAction();
                Criterion.Filter.Criterion = secondarySearchCriterion;
            }

            /// <inheritdoc />
            protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
            {
                base.OnPropertyChanged(e);
                if (e.Property == IsEnabledProperty)
                {
                    OwnerViewModel.IsQuotationGlobalFilterEnabled = IsEnabled;
                }
            }
        }
        #endregion
    }
}
