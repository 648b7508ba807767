/*
 * Keeps the list of relation types of one chosen category, either code or co-occurrence, for a
 * manager view, and runs the commands that create, rename, duplicate, delete, recolour, comment on
 * and export those types. The list is a fresh set of RelationTypeViewModel objects built from a
 * deferred query over the project's RelationTypes whenever the category changes or that collection
 * raises CollectionChanged. Link changes only refresh the existing view models. Handlers for both
 * project collections are attached in the constructor and stay attached until DeRegisterEvents is
 * called. Changes to the project go through InteractionService.UiService.ExecuteWork, with a
 * delegate that reports success.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Helpers;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.ApplicationModules.Managers;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.RelationTypes
{
    /// <summary>
    /// View model of the manager for code and co-occurrence relation types.
    /// </summary>
    public class RelationTypeManagerViewModel : ManagerViewModelBase<RelationTypeViewModel, RelationCategoryViewModel>
    {
        #region Static Fields

        /// <summary>
        /// Per user and project setting, keyed by a fixed Guid, that stores the Excel export column
        /// keys. ExcelExport_Execute reads it before the export dialog opens and writes it back
        /// only after a successful export.
        /// </summary>
        private static readonly UserProjectSetting<string[]> CachedDefaults =
            new UserProjectSetting<string[]>(new StringArraySettingDefinition(new Guid("{83F9A2DF-3392-48C9-98CB-1F651022B1A1}".NlsNeutral())));

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RelationTypeManagerViewModel"/> class.
        /// </summary>
        /// <param name="session">The <see cref="ProjectUiSession"/> to be used in this instance.</param>
        public RelationTypeManagerViewModel(ProjectUiSession session, IRelationTypeManagerViewModelInteractionService interactionService)
            : base(session, interactionService)
        {
            // Relation types are not grouped here. RelationCategories stays an empty array, so the
            // groups list is turned off.
            ShowPreview = true;
            ShowGroupsList = false;

            // Must be assigned before SetupRelationtypes, whose Select creates each view model
            // from InteractionService.UiService when ToList runs.
            InteractionService = interactionService;


            // Builds the first list before the handlers are attached, so a collection change can
            // only rebuild an existing list.
            SetupRelationtypes();

            // Both handlers keep this instance reachable from the project collections until
            // DeRegisterEvents removes them.
            Session.Project.Links.CollectionChanged += LinkCollection_Changed;
            Session.Project.RelationTypes.CollectionChanged += RelationCollection_Changed;

            // The commands are created last, so the list they read already exists.
            CreateCommands();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Undoes the two subscriptions made in the constructor. Without this call the project
        /// collections keep this view model alive and keep rebuilding its list.
        /// </summary>
        public void DeRegisterEvents()
        {
            Session.Project.RelationTypes.CollectionChanged -= RelationCollection_Changed;
            Session.Project.Links.CollectionChanged -= LinkCollection_Changed;

        }

        /// <summary>
        /// The category starts as CodeCategory before the list is filtered by it, so the first list
        /// shows code relation types.
        /// </summary>
        private void SetupRelationtypes()
        {
            // Stays empty for the whole lifetime of the instance, so AllGroupsPathExpression
            // always yields no groups.
            _RelationCategories = new RelationCategoryViewModel[0];

            SelectedRelationCategory = RelationCategory.CodeCategory;

            // Deferred query: it is run again at each enumeration, so later filters see the
            // project's current relation types in these two categories.
            _RelationTypes = Session.Project.RelationTypes.Where(rt => rt.Category == RelationCategory.CodeCategory || rt.Category == RelationCategory.CoOccurrenceCategory);

            // ToList runs the query once and builds new view models. SelectedRelationCategory is
            // read at that moment.
            RelationTypes = _RelationTypes
                .Where(rt => rt.Category == SelectedRelationCategory)
                .Select(rt => new RelationTypeViewModel(InteractionService.UiService, rt))
                .ToList();
        }

        /// <summary>
        /// Ribbon entries come from RelationTypeManagerRibbonExtensionService, which is given the
        /// session and this instance.
        /// </summary>
        protected override ManagerRibbonExtensionResult GetRibbonExtensions()
        {
            return RelationTypeManagerRibbonExtensionService.Execute(Session, this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Replaced as a whole, never changed in place. Each rebuild assigns a new list, and the
        /// dependency property tells bindings about it.
        /// </summary>
        public List<RelationTypeViewModel> RelationTypes
        {
            get { return (List<RelationTypeViewModel>)GetValue(RelationTypesProperty); }
            set { SetValue(RelationTypesProperty, value); }
        }

        public static readonly DependencyProperty RelationTypesProperty =
            DependencyProperty.Register("RelationTypes", typeof(List<RelationTypeViewModel>), typeof(RelationTypeManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Dependency property that defaults to true.
        /// </summary>
        public bool SelectedRelationTypeCanBeSafelyDeleted
        {
            get { return (bool)GetValue(SelectedRelationTypeCanBeSafelyDeletedProperty); }
            set { SetValue(SelectedRelationTypeCanBeSafelyDeletedProperty, value); }
        }
        public static readonly DependencyProperty SelectedRelationTypeCanBeSafelyDeletedProperty =
            DependencyProperty.Register("SelectedRelationTypeCanBeSafelyDeleted", typeof(bool), typeof(RelationTypeManagerViewModel), new PropertyMetadata(true));



        /// <summary>
        /// Defaults to CodeCategory, the same category SetupRelationtypes selects. Changing it
        /// alone does not filter the list; SetCategory_Execute does that.
        /// </summary>
        public RelationCategory SelectedRelationCategory
        {
            get { return (RelationCategory)GetValue(SelectedRelationCategoryProperty); }
            set { SetValue(SelectedRelationCategoryProperty, value); }
        }
        public static readonly DependencyProperty SelectedRelationCategoryProperty =
            DependencyProperty.Register("SelectedRelationCategory", typeof(RelationCategory), typeof(RelationTypeManagerViewModel), new PropertyMetadata(RelationCategory.CodeCategory));



        public bool RelationTypeAvailable
        {
            get { return (bool)GetValue(RelationTypeAvailableProperty); }
            set { SetValue(RelationTypeAvailableProperty, value); }
        }
        public static readonly DependencyProperty RelationTypeAvailableProperty =
            DependencyProperty.Register("RelationTypeAvailable", typeof(bool), typeof(RelationTypeManagerViewModel), new PropertyMetadata(true));

        /// <summary>
        /// Line widths offered for selection: eight values from 1 to 10. Each read returns a new
        /// array.
        /// </summary>
        public int[] LineWidthItems { get { return new int[] { 1, 2, 3, 4, 5, 6, 8, 10 }; } }

        public RelationTypeDashStyle[] LineStyles { get { return new[] { RelationTypeDashStyle.Solid, RelationTypeDashStyle.Dashed }; } }

        /// <summary>
        /// Three line kinds built from two flags. Each read creates new LineTypeItem instances.
        /// </summary>
        public LineTypeItem[] LineTypes
        {
            get
            {
                return new[] {
                        new LineTypeItem(true, false),
                        new LineTypeItem(false, true),
                        new LineTypeItem(false, false)
                    };
            }
        }

        /// <summary>
        /// Its change callback passes the chosen flags on to the single selected relation type.
        /// </summary>
        public LineTypeItem SelectedLineType
        {
            get { return (LineTypeItem)GetValue(SelectedLineTypeProperty); }
            set { SetValue(SelectedLineTypeProperty, value); }
        }
        public static readonly DependencyProperty SelectedLineTypeProperty =
            DependencyProperty.Register("SelectedLineType", typeof(LineTypeItem), typeof(RelationTypeManagerViewModel), new PropertyMetadata(null, SelectedLineTypeChanged));

        /// <summary>
        /// WPF calls this static callback. It forwards to the instance method of the same name.
        /// </summary>
        private static void SelectedLineTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RelationTypeManagerViewModel)d).SelectedLineTypeChanged();
        }

        /// <summary>
        /// Last flags taken from SelectedLineType, kept between selections.
        /// </summary>
        bool CurrentRelationIsTransitive;
        bool CurrentRelationIssymmetric;

        /// <summary>
        /// Copies the chosen line type's flags and applies them to the single selected item, if
        /// there is one.
        /// </summary>
        public void SelectedLineTypeChanged()
        {
            CurrentRelationIsTransitive = SelectedLineType.IsTransitive;
            CurrentRelationIssymmetric = SelectedLineType.IsSymmetric;

            var r = SingleSelectedItem;
            if (r != null)
            {
                r.IsTransitive = CurrentRelationIsTransitive;
                // A transitive relation is never stored as symmetric. For example, an item with
                // IsTransitive true leaves IsSymmetric false, even if the item's own IsSymmetric
                // is true.
                if (CurrentRelationIsTransitive)
                    r.IsSymmetric = false;
                else
                    r.IsSymmetric = CurrentRelationIssymmetric;
            }
        }

        #endregion

        #region SetCategory

        /// <summary>
        /// Called once from the constructor. The commands read the list and the selection that
        /// exist by then.
        /// </summary>
        private void CreateCommands()
        {
            SetCategoryCommand = new GenericCommand<RelationCategory>(SetCategory_Execute);
            CreateNewRelationCommand = new GenericCommand(CreateNewRelation_Execute);

            // Observer command given SelectedItems as its observed path, so
            // DuplicateRelationType_CanExecute is checked against the current selection.
            DuplicateRelationTypeCommand = this.CreatePropertyObserverCommand(DuplicateRelationType_CanExecute, DuplicateRelationType_Execute, subject => subject.SelectedItems);
            RemoveColorCommand = new GenericCommand(RemoveColorCommand_Execute);
            SetToLastSelectedColorCommand = new GenericCommand(ChangeColor_Execute);
        }

        public GenericCommand<RelationCategory> SetCategoryCommand
        {
            get { return (GenericCommand<RelationCategory>)GetValue(SetCategoryCommandProperty); }
            set { SetValue(SetCategoryCommandProperty, value); }
        }
        public static readonly DependencyProperty SetCategoryCommandProperty =
            DependencyProperty.Register("SetCategoryCommand", typeof(GenericCommand<RelationCategory>), typeof(RelationTypeManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Filters the deferred query again with the new category and replaces RelationTypes with
        /// new view models. Earlier view model instances are not reused.
        /// </summary>
        private void SetCategory_Execute(RelationCategory category)
        {
            SelectedRelationCategory = category;
            RelationTypes = _RelationTypes
                .Where(rt => rt.Category == SelectedRelationCategory)
                .Select(rt => new RelationTypeViewModel(InteractionService.UiService, rt)).ToList();

            // The export command's CanExecute depends on RelationTypes.Count, so it has to be
            // re-queried after each rebuild.
            ExcelExportCommand.OnCanExecuteChanged();
        }

        public GenericCommand CreateNewRelationCommand
        {
            get { return (GenericCommand)GetValue(CreateNewRelationCommandProperty); }
            set { SetValue(CreateNewRelationCommandProperty, value); }
        }

        public static readonly DependencyProperty CreateNewRelationCommandProperty =
            DependencyProperty.Register("CreateNewRelationCommand", typeof(GenericCommand), typeof(RelationTypeManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Creates a relation type in the selected category. The category is read once, so the
        /// dialog and the action use the same one.
        /// </summary>
        private void CreateNewRelation_Execute()
        {
            var category = SelectedRelationCategory;
            var namingRule = new RelationTypeNamingRule(Session.Project, category) { Name = (string)UiStrings.RelationTypeManagerViewModel__CreateNewRelation_Execute__namingRule_Name.UiString() };
            // The naming rule starts from a localized default name and makes it unique among the
            // project's relation types of that category before the dialog shows it.
            namingRule.EnsureNameToBeUnique();

            var result = InteractionService.AskForRelationTypeNames(namingRule);
            // Only a reply of exactly three names leads to an action. Any other length creates
            // nothing. The three names are passed in order to CreateRelationTypeAction.
            if (result.Length == 3)
            {
                var action = new CreateRelationTypeAction(Session, category, result[0], result[1], result[2]);

                // The list is not rebuilt here. A rebuild happens in RelationCollection_Changed
                // when the project's RelationTypes collection raises CollectionChanged.
                InteractionService.UiService.ExecuteWork(false,
                    UiStrings.RelationTypeManagerViewModel__CreateNewRelation_Execute.UiString(),
                    UiStrings.RelationTypeManagerViewModel__CreateNewRelation_Execute2.UiString(),
                    UiStrings.RelationTypeManagerViewModel__CreateNewRelation_Execute3.UiString(),
                    workUnit =>
                    {
                        action.Execute(workUnit);
                        return WorkUnit.WorkOutcome.Success;
                    });
            }
        }

        #endregion

        #region RenameItem

        /// <summary>
        /// Adds nothing to the base check.
        /// </summary>
        protected override void RenameItemCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            base.RenameItemCommand_CanExecute(sender, e);
        }

        /// <summary>
        /// Renames through the three-name dialog instead of the base rename dialog, which
        /// GetRenameItemDialogClient turns off by returning null.
        /// </summary>
        protected override void RenameItemCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var relation = SelectedItem;
            if (relation == null)
                return;

            var relationType = relation.Relation;
            var result = InteractionService.AskForRelationTypeNames(relationType);

            // Same three-name rule as in CreateNewRelation_Execute. Any other reply length leaves
            // the relation type unchanged.
            if (result.Length == 3)
            {
                var action = new RenameRelationTypeAction(Session, relationType, result[0], result[1], result[2]);

                // Only an action that IsValid accepts is run. Otherwise the names are dropped
                // without a message.
                if (action.IsValid())
                {
                    InteractionService.UiService.ExecuteWork(false,
                        UiStrings.RelationTypeManagerViewModel__RenameItemCommand_Execute.UiString(),
                        UiStrings.RelationTypeManagerViewModel__RenameItemCommand_Execute2.UiString(),
                        UiStrings.RelationTypeManagerViewModel__RenameItemCommand_Execute3.UiString(),
                        workUnit =>
                        {
                            action.Execute(workUnit);
                            return WorkUnit.WorkOutcome.Success;
                    });
                }
            }
        }

        #endregion

        #region DuplicateRelationType

        public ObserverCommand DuplicateRelationTypeCommand
        {
            get { return (ObserverCommand)GetValue(DuplicateRelationTypeCommandProperty); }
            set { SetValue(DuplicateRelationTypeCommandProperty, value); }
        }

        public static readonly DependencyProperty DuplicateRelationTypeCommandProperty =
            DependencyProperty.Register("DuplicateRelationTypeCommand", typeof(ObserverCommand), typeof(RelationTypeManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// No selection disables the command. A single selection needs a non-empty name. Two or
        /// more selected items always enable it; unnamed ones are filtered out in
        /// DuplicateRelationType_Execute.
        /// </summary>
        private void DuplicateRelationType_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            var selectedItems = SelectedItems.Select(rtvm => rtvm.Relation);

            if (!selectedItems.Any())
                e.CanExecute = false;
            else if (selectedItems.Count() == 1)
            {
                var relationType = selectedItems.First();
                e.CanExecute = !string.IsNullOrEmpty(relationType.Name);
            }
            else
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Duplicates each selected relation type that has a name, one DublicateRelationTypeAction
        /// each, all in one work unit.
        /// </summary>
        private void DuplicateRelationType_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var relationTypes = SelectedItems.Select(rtvm => rtvm.Relation);
            // Deferred: the selection is read once for the label count and again when the work
            // delegate loops.
            relationTypes = relationTypes.Where(rtvm => !string.IsNullOrEmpty(rtvm.Name));

            var label = UiStrings.RelationTypeManagerViewModel__DuplicateRelationType_Execute__label.UiString();

            // Plural label for two or more. For example, three selected items with one unnamed
            // give two duplicates and the plural label.
            if (relationTypes.Count() > 1)
                label = UiStrings.RelationTypeManagerViewModel__DuplicateRelationType_Execute__label2.UiString();

            InteractionService.UiService.ExecuteWork(false, label, workUnit =>
            {
                foreach (var relationType in relationTypes)
                {
                    var action = new DublicateRelationTypeAction(Session, relationType);
                    action.Execute(workUnit);
                }
                return WorkUnit.WorkOutcome.Success;
            });
        }

        #endregion

        #region EditCommentCommand

        /// <summary>
        /// Passes the model relation type of the single selected item to the interaction service's
        /// comment editor.
        /// </summary>
        protected override void EditCommentCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            InteractionService.EditComment(SingleSelectedItem.Relation);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Plain property set once in CreateCommands during construction. It raises no change
        /// notification.
        /// </summary>
        public GenericCommand SetToLastSelectedColorCommand { get; private set; }

        #endregion

        #region LastSelectedColor

        /// <summary>
        /// Applies LastSelectedColor to the single selected item through its LineColor property. It
        /// returns early if there is no single selection, no stored colour, or the relation already
        /// has that colour.
        /// </summary>
        private void ChangeColor_Execute()
        {
            var selectedRelationVM = SingleSelectedItem;
            if (selectedRelationVM == null)
                return;

            var colorDef = LastSelectedColor;
            if (colorDef == null)
                return;

            // Uses the == operator of ColorDefinition. The same colour is not assigned a second
            // time.
            if (selectedRelationVM.Relation.ColorDefinition == colorDef)
                return;

            selectedRelationVM.LineColor = colorDef;
        }

        public ColorDefinition LastSelectedColor
        {
            get { return (ColorDefinition)GetValue(LastSelectedColorProperty); }
            set { SetValue(LastSelectedColorProperty, value); }
        }
        public static readonly DependencyProperty LastSelectedColorProperty =
            DependencyProperty.Register("LastSelectedColor", typeof(ColorDefinition), typeof(RelationTypeManagerViewModel), new PropertyMetadata(null, ColorDefinitionChanged));

        private static void ColorDefinitionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RelationTypeManagerViewModel)d).ColorDefinitionChanged();
        }

        private void ColorDefinitionChanged()
        {
            // Queued on the dispatcher, so it runs after the current property change has finished.
            // SingleSelectedItem is read when the callback runs, not when the colour was picked;
            // with no single selection nothing is changed.
            Dispatcher.InvokeAsync(() => SingleSelectedItem?.LineColorChanged(LastSelectedColor));
        }

        #endregion

        #region AddColor

        public GenericCommand RemoveColorCommand
        {
            get { return (GenericCommand)GetValue(RemoveColorCommandProperty); }
            set { SetValue(RemoveColorCommandProperty, value); }
        }

        public static readonly DependencyProperty RemoveColorCommandProperty =
            DependencyProperty.Register("RemoveColorCommand", typeof(GenericCommand), typeof(RelationTypeManagerViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Clears the colour of the single selected relation type inside a work unit. Nothing
        /// happens without a single selection.
        /// </summary>
        private void RemoveColorCommand_Execute()
        {
            if (SingleSelectedItem == null)
                return;

            // Taken before the work runs, so the delegate changes this relation even if the
            // selection changes in the meantime.
            var relation = SingleSelectedItem.Relation;

            InteractionService.UiService.ExecuteWork(false, UiStrings.RelationTypeManagerViewModel__RemoveColorCommand_CanExecute.UiString(), workUnit =>
            {
                relation.ColorDefinition = null;
                return WorkUnit.WorkOutcome.Success;
            });
        }

        #endregion

        #region UiInteraction

        /// <summary>
        /// Assigned only in the constructor. It provides the dialogs, comment editing and UiService
        /// for ExecuteWork.
        /// </summary>
        internal IRelationTypeManagerViewModelInteractionService InteractionService { get; }

        /// <summary>
        /// Every non-null view model counts as an item.
        /// </summary>
        protected override bool IsItem(RelationTypeViewModel value)
        {
            return value != null;
        }

        /// <summary>
        /// Builds by hand the expression source =&gt; (source as
        /// RelationTypeManagerViewModel).RelationTypes, using the property's getter found by its
        /// name. Renaming RelationTypes makes GetMethod return null, and then building the
        /// expression throws.
        /// </summary>
        protected override Expression<Func<ManagerViewModelBase<RelationTypeViewModel, RelationCategoryViewModel>, IEnumerable<RelationTypeViewModel>>> AllItemsPathExpression
        {
            get
            {
                var source = System.Linq.Expressions.Expression.Parameter(typeof(ManagerViewModelBase<RelationTypeViewModel, RelationCategoryViewModel>), "source");
                return System.Linq.Expressions.Expression.Lambda<Func<ManagerViewModelBase<RelationTypeViewModel, RelationCategoryViewModel>, IEnumerable<RelationTypeViewModel>>>(
                    System.Linq.Expressions.Expression.Property(
                        System.Linq.Expressions.Expression.TypeAs(source, typeof(RelationTypeManagerViewModel)),
                        typeof(RelationTypeManagerViewModel).GetMethod("get_RelationTypes")
                    ),
                    source
                    );
            }
        }

        /// <summary>
        /// Same construction for RelationCategories, which here always yields an empty array.
        /// </summary>
        protected override Expression<Func<ManagerViewModelBase<RelationTypeViewModel, RelationCategoryViewModel>, IEnumerable<RelationCategoryViewModel>>> AllGroupsPathExpression
        {
            get
            {
                var source = System.Linq.Expressions.Expression.Parameter(typeof(ManagerViewModelBase<RelationTypeViewModel, RelationCategoryViewModel>), "source");
                return System.Linq.Expressions.Expression.Lambda<Func<ManagerViewModelBase<RelationTypeViewModel, RelationCategoryViewModel>, IEnumerable<RelationCategoryViewModel>>>(
                    System.Linq.Expressions.Expression.Property(
                        System.Linq.Expressions.Expression.TypeAs(source, typeof(RelationTypeManagerViewModel)),
                        typeof(RelationTypeManagerViewModel).GetMethod("get_RelationCategories")
                    ),
                    source
                    );
            }
        }

        /// <summary>
        /// Backed by the array created in SetupRelationtypes. It is empty in this class.
        /// </summary>
        public RelationCategoryViewModel[] RelationCategories { get { return _RelationCategories; } }
        RelationCategoryViewModel[] _RelationCategories;

        /// <summary>
        /// An object is in a group when it is a RelationTypeViewModel whose Relation.Category
        /// equals the group's Value.
        /// </summary>
        protected internal override Func<object, RelationCategoryViewModel, bool> ItemInGroupPredicate
        {
            get { return (vm, category) => (vm is RelationTypeViewModel) && ((RelationTypeViewModel)vm).Relation.Category == category.Value; }
        }

        /// <summary>
        /// Null turns off the base rename dialog. RenameItemCommand_Execute handles renaming
        /// instead.
        /// </summary>
        protected override RenameDialogClient GetRenameItemDialogClient()
        {
            return null;
        }

        /// <summary>
        /// Returns null when nothing of type RelationTypeViewModel is selected. Otherwise it builds
        /// a single DeleteRelationTypeAction covering all selected relation types.
        /// </summary>
        protected override ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo()
        {
            var itemsToDelete = SelectedItems.OfType<RelationTypeViewModel>().ToArray();
            if (itemsToDelete.Length == 0)
                return null;

            // The undo text, caption and success text are each singular for exactly one item and
            // plural otherwise. For example, one item gives the singular texts and three items
            // give the plural ones.
            var relType = itemsToDelete.Length == 1
                    ? UiStrings.RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText
                    : UiStrings.RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2;
            var undoText = relType.UiString();

            var header = itemsToDelete.Length == 1
                    ? UiStrings.RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption
                    : UiStrings.RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2;
            var caption = header.UiString();

            var answer = itemsToDelete.Length == 1
                    ? UiStrings.RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__success
                    : UiStrings.RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2;
            var success = answer.UiString();

            var action = new DeleteRelationTypeAction(Session, itemsToDelete.Select(rt => rt.Relation).ToArray());
            return ExecuteWorkInfo.Create(action, undoText, caption, success);

        }


        /// <summary>
        /// Project collections may raise events on another thread. On the dispatcher thread the
        /// update runs at once; otherwise it is queued at Normal priority.
        /// </summary>
        private void LinkCollection_Changed(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Dispatcher.CheckAccess())
            {
                UpdateLinkCollection();
            }
            else
            {
                Dispatcher.InvokeAsync(UpdateLinkCollection, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Refreshes the explicit entries of each existing view model without rebuilding the list.
        /// </summary>
        private void UpdateLinkCollection()
        {
            // Expects Items.Source to be a List<RelationTypeViewModel>. Any other type makes the
            // cast throw.
            var sourceCollection = (List<RelationTypeViewModel>)Items.Source;

            foreach (var relationTypeViewModel in sourceCollection)
            {
                relationTypeViewModel.UpdateExplicitEntries();
            }

            // The delete command's CanExecute is checked again because the links have changed.
            DeleteItemsCommand.OnCanExecuteChanged();
        }

        /// <summary>
        /// Same thread rule as LinkCollection_Changed: rebuild at once on the dispatcher thread,
        /// otherwise queue it.
        /// </summary>
        private void RelationCollection_Changed(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Dispatcher.CheckAccess())
            {
                UpdateRelationTypeCollection();
            }
            else
            {
                Dispatcher.InvokeAsync(UpdateRelationTypeCollection, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Rebuilds the deferred query and the view models for the current category, the same steps
        /// as SetupRelationtypes without resetting the category.
        /// </summary>
        private void UpdateRelationTypeCollection()
        {
            _RelationTypes = Session.Project.RelationTypes.Where(rt => rt.Category == RelationCategory.CodeCategory || rt.Category == RelationCategory.CoOccurrenceCategory);

            RelationTypes = _RelationTypes
                .Where(rt => rt.Category == SelectedRelationCategory)
                .Select(rt => new RelationTypeViewModel(InteractionService.UiService, rt)).ToList();

            // The list count may now be zero or non-zero, which changes whether export is allowed.
            ExcelExportCommand.OnCanExecuteChanged();
        }

        /// <summary>
        /// Deferred query filtered to code and co-occurrence relation types. It is enumerated again
        /// each time a list is built.
        /// </summary>
        IEnumerable<RelationType> _RelationTypes;

        /// <summary>
        /// Selects the view models of the given relation types. Nothing happens before Items
        /// exists.
        /// </summary>
        public void ShowRelation(IEnumerable<RelationType> relations)
        {
            if (Items == null)
                return;
            var viewModelCollection = (IEnumerable<RelationTypeViewModel>)Items.Source;
            // Each relation is matched by == against the Relation of the listed view models, one
            // linear search per relation. Relations not in the shown category match nothing, and
            // the results go through ExceptNulls.
            SelectedItems = relations.Select(rel => viewModelCollection.FirstOrDefault(rtvm => rtvm.Relation == rel)).ExceptNulls().ToArray();
        }

        /// <summary>
        /// Sets the category and rebuilds the list for it, as SetCategory_Execute does.
        /// </summary>
        public void ShowCategory(RelationCategory category)
        {
            SetCategory_Execute(category);
        }

        /// <summary>
        /// Search matches view models whose Name contains the typed text, ignoring case under the
        /// current culture. Null view models or names never match.
        /// </summary>
        protected override FilterCriterionViewModel CreateSearchForItemsCriterion()
        {
            return new GenericSimpleTextCriterion<RelationTypeViewModel>(
                UiStrings.RelationTypeManagerViewModel__CreateSearchForItemsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_.UiString(),
                (obj, text) =>
                {
                    var vm = obj;
                    // For example, "cause" matches "Causes". Empty text gives IndexOf 0, so every
                    // named item matches.
                    return vm != null && vm.Name != null && vm.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
                });
        }

        protected override UiString SingleGroupFilterHeading
        {
            get { return UiStrings.RelationTypeManagerViewModel__get_SingleGroupFilterHeading.UiString(); }
        }

        protected override UiString MultipleGroupsUnionFilterHeading
        {
            get { return UiStrings.RelationTypeManagerViewModel__get_MultipleGroupsUnionFilterHeading.UiString(); }
        }

        protected override UiString MultipleGroupsIntersectionFilterHeading
        {
            get { return UiStrings.RelationTypeManagerViewModel__get_MultipleGroupsIntersectionFilterHeading.UiString(); }
        }

        /// <summary>
        /// Adds four filters for relation types. Any other filter type is left to the base class.
        /// </summary>
        protected override FilterCriterionViewModel GetCriterionForManagerFilter(ManagerFilterType filterType)
        {
            switch (filterType)
            {
                case ManagerFilterType.Today:
                    // Compares calendar dates only. A null Relation makes the lifted comparison
                    // false.
                    return new GenericInvertableSimpleCriterion<RelationTypeViewModel>(UiStrings.RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_.UiString(),
                        UiStrings.RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_2.UiString(),
                        item => item.Relation?.CreationOrModificationTimestamp.Date == DateTime.Today);
                case ManagerFilterType.ThisWeek:
                    // True for a timestamp on or after the first day of the current week, as
                    // returned by DateTimeExtensions.FirstDayOfWeek.
                    return new GenericInvertableSimpleCriterion<RelationTypeViewModel>(UiStrings.RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_3.UiString(),
                        UiStrings.RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_4.UiString(),
                        item => item.Relation?.CreationOrModificationTimestamp.Date >= DateTimeExtensions.FirstDayOfWeek(DateTime.Today));
                case ManagerFilterType.OnlyMine:
                    // Compares the relation's Author with the session's CurrentUser using ==.
                    return new GenericInvertableSimpleCriterion<RelationTypeViewModel>(UiStrings.RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_5.UiString(),
                        UiStrings.RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_6.UiString(),
                        item => item.Relation?.Author == Session?.CurrentUser);
                case ManagerFilterType.Commented:
                    // "== true" turns the null from a missing Relation into false.
                    return new GenericInvertableSimpleCriterion<RelationTypeViewModel>(UiStrings.RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_7.UiString(),
                        UiStrings.RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_8.UiString(),
                        item => item.Relation?.Comments.Any() == true);
                // Other filter types use the base criterion.
                default:
                    return base.GetCriterionForManagerFilter(filterType);
            }
        }

        /// <summary>
        /// Export is allowed only when the shown list is not empty. Rebuilds therefore re-raise the
        /// command's CanExecuteChanged.
        /// </summary>
        protected override bool ExcelExport_CanExecute()
        {
            return RelationTypes.Count > 0;
        }

        /// <summary>
        /// Exports the shown category. Columns come from the stored setting if present, otherwise
        /// from these six defaults.
        /// </summary>
        protected override void ExcelExport_Execute()
        {
            // Five entries are neutral keys. The fifth is a localized string.
            var defaults = new[]
                {"Color".NlsNeutral(), "Name".NlsNeutral(), "Usage".NlsNeutral(), "Comment".NlsNeutral(),
                    (string)UiStrings.RelationTypeManagerViewModel__ExcelExport_Execute__defaults.UiString(), "Author".NlsNeutral() };
            // A stored column list replaces the defaults completely.
            if (Session.HasSetting(CachedDefaults))
                defaults = Session.GetSetting(CachedDefaults);

            UiString dialogTitle = UiStrings.RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle.UiString();
            UiString worksheetName = UiStrings.RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle.UiString();
            // Code relation types get their own dialog title and worksheet name. Every other
            // category keeps the first pair.
            if (SelectedRelationCategory == RelationCategory.CodeCategory)
            {
                dialogTitle = UiStrings.RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle2.UiString();
                worksheetName = UiStrings.RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle2.UiString();
            }

            var results = ExportExcel(defaults, worksheetName, dialogTitle);

            // The chosen columns are stored only after a successful export, so a failed or
            // cancelled export keeps the previous choice.
            if (results.Success)
                Session.SetSetting(CachedDefaults, results.Columns);
        }

        /// <summary>
        /// Column definitions in a fixed order: name with colour, usage, comment, width, line
        /// style, layout, formal property, short and symbolic name, then the base class's common
        /// columns.
        /// </summary>
        protected override List<ExcelExportColumnDefinition> GetExcelExportDefinitions()
        {
            var exportDefinitions = new List<ExcelExportColumnDefinition>();

            // NAME
            var definition = GetNameDefinition(UiStrings.RelationTypeManagerViewModel__GetExcelExportDefinitions__definition.UiString());
            // Attaches a colour function to the name column.
            var colorFunc = CreateColorFunction();
            definition.GetColorFunction = colorFunc;
            exportDefinitions.Add(definition);
            //Usage
            Func<Entity, object> getEntityName2 = e => (e as RelationType).ExplicitEntries.Count();

            // Usage is the count of the relation type's ExplicitEntries, written as an integer in
            // a right-aligned column of width 6.
            definition = new ExcelExportColumnDefinition("Usage".NlsNeutral(),
                                                         (string)UiStrings.RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition.UiString(),
                                                         getEntityName2, DataFormat.Integer, 6.0, HorizontalOrientation.Right);
            exportDefinitions.Add(definition);
            //Comment
            exportDefinitions.Add(GetCommentDefinition());
            //Width
            getEntityName2 = e => (e as RelationType).LayoutStyle.LineWidth;

            // Line width from LayoutStyle, formatted like Usage.
            definition = new ExcelExportColumnDefinition("Width".NlsNeutral(),
                                                         (string)UiStrings.RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2.UiString(),
                                                         getEntityName2,
                                                         DataFormat.Integer, 6.0, HorizontalOrientation.Right);
            exportDefinitions.Add(definition);
            //LineStyle
            Func<Entity, object> getEntityName3 =
                e =>
                {
                    // A non-RelationType entity gives an empty cell instead of a converted value.
                    var rt = e as RelationType;
                    if (rt == null)
                        return string.Empty;

                    // The converter turns the line style into text using the invariant culture.
                    // The result is written through ToString.
                    var converter = new LineStyleNameConverter();
                    return converter.Convert(rt.LayoutStyle.LineStyle, typeof(Document), null, CultureInfo.InvariantCulture).ToString();
                };

            definition = new ExcelExportColumnDefinition("LineStyle".NlsNeutral(),
                                                         (string)UiStrings.RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3.UiString(),
                                                         getEntityName3, DataFormat.Text, 12.0,
                                                         HorizontalOrientation.Left);
            exportDefinitions.Add(definition);
            //Layout
            Func<Entity, object> getEntityName4 =
                e =>
                {
                    // Same pattern as the line style column, for the layout direction.
                    var rt = e as RelationType;
                    if (rt == null)
                        return string.Empty;

                    var converter = new LayoutDirectionConverter();
                    return converter.Convert(rt.LayoutStyle.LayoutDirection, typeof(Document), null, CultureInfo.InvariantCulture).ToString();
                };

            definition = new ExcelExportColumnDefinition("Layout".NlsNeutral(),
                                                         (string)UiStrings.RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4.UiString(),
                                                         getEntityName4, DataFormat.Text, 20.0,
                                                         HorizontalOrientation.Left);
            exportDefinitions.Add(definition);
            //Formal
            Func<Entity, object> getEntityName5 =
                e =>
                {
                    // Same empty-string rule for entities that are not relation types.
                    var rt = e as RelationType;
                    if (rt == null)
                        return string.Empty;

                    var formalString = string.Empty;
                    // Transitive is checked first, then symmetric, then neither. This matches
                    // SelectedLineTypeChanged, where a transitive type is never symmetric.
                    if (rt.IsTransitive)
                        formalString = (string)UiStrings.FormalPropertyConverter__Convert.UiString();
                    else
                        if (rt.IsSymmetric)
                        formalString = (string)UiStrings.FormalPropertyConverter__Convert2.UiString();
                    else
                        formalString = (string)UiStrings.FormalPropertyConverter__Convert3.UiString();

                    return formalString;
                };

            definition = new ExcelExportColumnDefinition("Formal".NlsNeutral(),
                                                         (string)UiStrings.RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5.UiString(),
                                                         getEntityName5, DataFormat.Text, 20.0,
                                                         HorizontalOrientation.Left);
            exportDefinitions.Add(definition);

            //Short
            Func<Entity, object> getEntityName8 = e => (e as RelationType).ShortName;

            // Short name, taken as it is.
            definition = new ExcelExportColumnDefinition("Short".NlsNeutral(),
                                                         (string)UiStrings.RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition6.UiString(),
                                                         getEntityName8,
                                                         DataFormat.Text, 12.0, HorizontalOrientation.Left);
            exportDefinitions.Add(definition);
            //Symbolic
            Func<Entity, object> getEntityName9 = e => (e as RelationType).SymbolicName;

            // Symbolic name, taken as it is, in a wider column than the short name.
            definition = new ExcelExportColumnDefinition("Symbolic".NlsNeutral(),
                                                         (string)UiStrings.RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition7.UiString(),
                                                         getEntityName9, DataFormat.Text, 20.0,
                                                         HorizontalOrientation.Left);
            exportDefinitions.Add(definition);

            //Common columns
            exportDefinitions.AddRange(GetCommonExcelExportDefinitions());

            // The list is returned in insertion order.
            return exportDefinitions;
        }

        #endregion
    }
}
