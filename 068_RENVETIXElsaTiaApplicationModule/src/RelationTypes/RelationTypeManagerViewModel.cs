/*
 * Drives a WPF manager view for relation types of the Free and Code categories. It shows one
 * category at a time as a list of RelationTypeViewModel wrappers, rebuilt from the project
 * whenever the category toggles or the project's relation type collection changes. Most state
 * lives in dependency properties registered in the static constructor. The instance constructor
 * builds the list, subscribes to the project's link and relation type collections, fills the
 * colour palette and then creates the commands. Create, duplicate, rename, comment and colour
 * actions go through the interaction service, and model edits run inside ExecuteWork work units.
 * Excel export builds its columns here and remembers the chosen column set per user and project.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.RelationTypes;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.UI.ToolBars;
using static RENVETIX.ElsaTia.I18N.UiStrings;
using System.Windows.Threading;
using DataFormat = RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DataFormat;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes
{
    /// <summary>
    /// The groups side is an empty RelationCategoryViewModel array, so the list is never grouped.
    /// Category switching is done by SelectedRelationCategory and the list filter instead.
    /// </summary>
    public class RelationTypeManagerViewModel : ManagerViewModelBase<RelationTypeViewModel, RelationCategoryViewModel>
    {
        #region Fields

        /// <summary>
        /// Per-user, per-project string array keyed by a fixed GUID. It holds the column keys of
        /// the last successful Excel export, which ExcelExport_Execute reads and writes back.
        /// </summary>
        private static readonly UserProjectSetting<string[]> CachedDefaults =
                new UserProjectSetting<string[]>(new StringArraySettingDefinition(new Guid("{83F9A2DF-3392-48C9-98CB-1F651022B1A1}".NlsNeutral())));

        /// <summary>
        /// Integer setting handed to the base class through DetailsSettings. ReadDetailsSettings
        /// below does not read it.
        /// </summary>
        private static readonly UserProjectSetting<int> DetailsSetting =
                new UserProjectSetting<int>(new IntegerSettingDefinition(new Guid("C2C1CD8D-1AEB-4753-9837-8CBE7E03DE48".NlsNeutral())));

        /// <summary>
        /// Symmetry taken from the chosen line type. It is written in SelectedLineTypeChanged and
        /// then pushed to the single selected relation type.
        /// </summary>
        private bool CurrentRelationIsSymmetric;
        /// <summary>
        /// Deferred LINQ query over the project's relation types, restricted to Free and Code.
        /// Being deferred, each enumeration sees the project's current contents. It is reassigned
        /// in SetupRelationtypes and UpdateRelationTypeCollection.
        /// </summary>
        private IEnumerable<RelationType> _RelationTypes;

        /// <summary>
        /// Source of RelationCategories for the groups collection view model. It is set to an empty
        /// array and never filled.
        /// </summary>
        private RelationCategoryViewModel[] _RelationCategories;

        #endregion

        #region Static initializer

        /// <summary>
        /// Registers every dependency property once for the type. Only SelectedLineType and
        /// SelectedColorItem get change callbacks, which forward to the instance methods of the
        /// same name.
        /// </summary>
        static RelationTypeManagerViewModel()
        {
            RelationTypesProperty = DependencyProperty.Register(nameof(RelationTypes),
                                                                typeof(List<RelationTypeViewModel>),
                                                                typeof(RelationTypeManagerViewModel),
                                                                new PropertyMetadata(null));

            SelectedRelationTypeCanBeSafelyDeletedProperty = DependencyProperty.Register(nameof(SelectedRelationTypeCanBeSafelyDeleted),
                                                                                         typeof(bool),
                                                                                         typeof(RelationTypeManagerViewModel),
                                                                                         new PropertyMetadata(true));

            SelectedRelationCategoryProperty = DependencyProperty.Register(nameof(SelectedRelationCategory),
                                                                           typeof(RelationCategory),
                                                                           typeof(RelationTypeManagerViewModel),
                                                                           new PropertyMetadata(null));

            RelationTypeAvailableProperty = DependencyProperty.Register(nameof(RelationTypeAvailable),
                                                                        typeof(bool),
                                                                        typeof(RelationTypeManagerViewModel),
                                                                        new PropertyMetadata(true));

            SelectedLineTypeProperty = DependencyProperty.Register(nameof(SelectedLineType),
                                                                   typeof(LineTypeItem),
                                                                   typeof(RelationTypeManagerViewModel),
                                                                   new PropertyMetadata(null, SelectedLineTypeChanged));

            HelpLinkExecuteCommandProperty = DependencyProperty.Register(nameof(HelpLinkExecuteCommand),
                                                                         typeof(GenericCommand<object[]>),
                                                                         typeof(RelationTypeManagerViewModel),
                                                                         new PropertyMetadata(null));

            SetCategoryCommandProperty = DependencyProperty.Register(nameof(SetCategoryCommand),
                                                                     typeof(GenericCommand),
                                                                     typeof(RelationTypeManagerViewModel),
                                                                     new PropertyMetadata(null));

            CreateNewRelationCommandProperty = DependencyProperty.Register(nameof(CreateNewRelationCommand),
                                                                           typeof(GenericCommand),
                                                                           typeof(RelationTypeManagerViewModel),
                                                                           new PropertyMetadata(null));

            DuplicateRelationTypeCommandProperty = DependencyProperty.Register(nameof(DuplicateRelationTypeCommand),
                                                                               typeof(ObserverCommand),
                                                                               typeof(RelationTypeManagerViewModel),
                                                                               new PropertyMetadata(null));

            AvailableColorsItemsProperty = DependencyProperty.Register(nameof(AvailableColorsItems),
                                                                       typeof(List<ToolbarColorListBoxItem>),
                                                                       typeof(RelationTypeManagerViewModel),
                                                                       new PropertyMetadata(null));

            StrokeColorProperty = DependencyProperty.Register(nameof(StrokeColor),
                                                              typeof(Color),
                                                              typeof(RelationTypeManagerViewModel),
                                                              new PropertyMetadata(null));

            // Registered under the name SelectedColorItem, so bindings and change notifications
            // use that name rather than the field's name.
            LastSelectedColorProperty = DependencyProperty.Register(nameof(SelectedColorItem),
                                                                    typeof(ToolbarColorListBoxItem),
                                                                    typeof(RelationTypeManagerViewModel),
                                                                    new PropertyMetadata(null, ColorDefinitionChanged));

            RemoveColorCommandProperty = DependencyProperty.Register(nameof(RemoveColorCommand),
                                                                     typeof(GenericCommand),
                                                                     typeof(RelationTypeManagerViewModel),
                                                                     new PropertyMetadata(null));
        }

        #endregion

        #region Constructor/Initializer

        /// <summary>
        /// The order matters: InteractionService must be assigned before SetupRelationtypes,
        /// because its Select lambda reads InteractionService.UiService and ToList runs that lambda
        /// at once.
        /// </summary>
        public RelationTypeManagerViewModel(ProjectUiSession session, IRelationTypeManagerViewModelInteractionService interactionService)
          : base(session, interactionService)
        {
            // Chained assignment: all three base flags are set to true.
            this.IsListModeDetailsAvailable = this.IsListModeSingleColumnAvailable = this.IsPreviewEmpty = true;
            this.ShowGroupsList = false;
            this.InteractionService = interactionService;

            this.SetupRelationtypes();

            // These subscriptions hold a reference to this instance from the project collections
            // until DeRegisterEvents removes them.
            Session.Project.Links.CollectionChanged += LinkCollection_Changed;
            Session.Project.RelationTypes.CollectionChanged += RelationCollection_Changed;

            this.PopulateAvailableColors();

            this.CreateCommands();
        }

        protected override UserProjectSetting<int> DetailsSettings => DetailsSetting;

        protected override DetailsState DefaultDetailsState => DetailsState.Right;

        protected override void SetNoContentText()
        {
            this.NoContentText = RelationCategoryViewModel_RelationTypeManagerViewModel__Select_a_relation_type_to_show_its_comment.UiString();
        }

        /// <summary>
        /// Ignores any stored details setting. It always opens the details panel alone and turns
        /// off writing the state back, so DetailsSetting is not updated from this view.
        /// </summary>
        protected override void ReadDetailsSettings()
        {
            this.ShowDetailsState = DetailsState.DetailsPanelOnly;
            this.IsDetailsStateWritingEnabled = false;
        }

        #endregion
        #region Cleanup Logic

        /// <summary>
        /// Must be called when the view model is discarded. Otherwise the project collections keep
        /// invoking its handlers and keep it reachable.
        /// </summary>
        public void DeRegisterEvents()
        {
            Session.Project.RelationTypes.CollectionChanged -= RelationCollection_Changed;
            Session.Project.Links.CollectionChanged -= LinkCollection_Changed;
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Starts on the Free category and builds the first list. Each RelationType gets a fresh
        /// RelationTypeViewModel, and ToList fixes the result so later project changes need an
        /// explicit rebuild.
        /// </summary>
        private void SetupRelationtypes()
        {
            _RelationCategories = Array.Empty<RelationCategoryViewModel>();

            this.SelectedRelationCategory = RelationCategory.Free;

            _RelationTypes = Session.Project.RelationTypes.Where(rt => rt.Category == RelationCategory.Free || rt.Category == RelationCategory.Code);

            this.RelationTypes = _RelationTypes.Where(rt => rt.Category == this.SelectedRelationCategory)
                                               .Select(rt => new RelationTypeViewModel(InteractionService.UiService, rt))
                                               .ToList();
        }

        /// <summary>
        /// Ribbon contents come from RelationTypeManagerRibbonExtensionService, given the session
        /// and this view model.
        /// </summary>
        protected override ManagerRibbonExtensionResult GetRibbonExtensions() => RelationTypeManagerRibbonExtensionService.Execute(Session, this);

        #endregion
        #region Presentation Logic (Dependency Properties)

        #region RelationTypes
        public List<RelationTypeViewModel> RelationTypes
        {
            get { return (List<RelationTypeViewModel>) GetValue(RelationTypesProperty); }
            set { SetValue(RelationTypesProperty, value); }
        }
        public static readonly DependencyProperty RelationTypesProperty;
        #endregion

        #region SelectedRelationTypeCanBeSafelyDeleted
        public bool SelectedRelationTypeCanBeSafelyDeleted
        {
            get { return (bool) GetValue(SelectedRelationTypeCanBeSafelyDeletedProperty); }
            set { SetValue(SelectedRelationTypeCanBeSafelyDeletedProperty, value); }
        }
        public static readonly DependencyProperty SelectedRelationTypeCanBeSafelyDeletedProperty;
        #endregion

        #region SelectedRelationCategory
        public RelationCategory SelectedRelationCategory
        {
            get { return (RelationCategory) GetValue(SelectedRelationCategoryProperty); }
            set { SetValue(SelectedRelationCategoryProperty, value); }
        }

        public static readonly DependencyProperty SelectedRelationCategoryProperty;
        #endregion

        #region RelationTypeAvailable

        public bool RelationTypeAvailable
        {
            get { return (bool) GetValue(RelationTypeAvailableProperty); }
            set { SetValue(RelationTypeAvailableProperty, value); }
        }

        public static readonly DependencyProperty RelationTypeAvailableProperty;

        #endregion


        #region GetSelectedEntities

        /// <summary>
        /// Maps each selected item to its RelationType. An item that is not a RelationTypeViewModel
        /// gives a null entry, and no selection gives an empty array.
        /// </summary>
        internal override IReadOnlyList<Entity> GetSelectedEntities()
        {
            if (this.SelectedItems == null || this.SelectedItems.Count == 0)
            {
                return Array.Empty<Entity>();
            }

            return this.SelectedItems.Select(rtvm => (rtvm as RelationTypeViewModel)?.Relation).ToArray();
        }
        #endregion


        /// <summary>
        /// Each of these getters builds a new array on every read.
        /// </summary>
        public int[] LineWidthItems => new[] { 1, 2, 3, 4, 5, 6, 8, 10 };

        public RelationTypeDashStyle[] LineStyles => new[] { RelationTypeDashStyle.Solid, RelationTypeDashStyle.Dashed };

        /// <summary>
        /// Two line type choices, built with true and false. SelectedLineTypeChanged reads their
        /// IsSymmetric flag.
        /// </summary>
        public LineTypeItem[] LineTypes =>
            new[]
            {
                new LineTypeItem(true),
                new LineTypeItem(false)
            };

        #region SelectedLineType
        public LineTypeItem SelectedLineType
        {
            get { return (LineTypeItem) GetValue(SelectedLineTypeProperty); }
            set { SetValue(SelectedLineTypeProperty, value); }
        }
        public static readonly DependencyProperty SelectedLineTypeProperty;
        /// <summary>
        /// Static dependency property callback that forwards to the instance method of the same
        /// name.
        /// </summary>
        private static void SelectedLineTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((RelationTypeManagerViewModel) d).SelectedLineTypeChanged();

        /// <summary>
        /// Copies the chosen line type's symmetry into CurrentRelationIsSymmetric. It applies that
        /// symmetry to the selected relation type only when exactly one RelationTypeViewModel is
        /// selected; otherwise only the field changes.
        /// </summary>
        public void SelectedLineTypeChanged()
        {
            this.CurrentRelationIsSymmetric = this.SelectedLineType.IsSymmetric;

            if (this.SingleSelectedItem is RelationTypeViewModel rtvm)
            {
                rtvm.IsSymmetric = this.CurrentRelationIsSymmetric;
            }
        }
        #endregion

        #endregion







        #region Command Logic (Command Definitions & Logic)

        /// <summary>
        /// Runs last in the constructor, after the list and palette exist.
        /// </summary>
        private void CreateCommands()
        {
            this.SetCategoryCommand = new GenericCommand(this.SetCategory_Execute);
            this.CreateNewRelationCommand = new GenericCommand(this.CreateNewRelation_Execute);
            // Built with a selector for SelectedItems, the property this observer command is tied
            // to, alongside its can-execute and execute handlers.
            this.DuplicateRelationTypeCommand = this.CreatePropertyObserverCommand(this.DuplicateRelationType_CanExecute,
                                                                                   this.DuplicateRelationType_Execute,
                                                                                   subject => subject.SelectedItems);

            this.RemoveColorCommand = new GenericCommand(this.RemoveColorCommand_Execute);
            this.SetToLastSelectedColorCommand = new GenericCommand(this.ChangeColor_Execute);
            this.HelpLinkExecuteCommand = new GenericCommand<object[]>(this.EmptyStatesHelp_Execute);
        }

        #region HelpLinkExecuteCommand
        public GenericCommand<object[]> HelpLinkExecuteCommand
        {
            get { return (GenericCommand<object[]>) GetValue(HelpLinkExecuteCommandProperty); }
            set { SetValue(HelpLinkExecuteCommandProperty, value); }
        }

        public static readonly DependencyProperty HelpLinkExecuteCommandProperty;
        #endregion

        #region SetCategoryCommand
        public GenericCommand SetCategoryCommand
        {
            get { return (GenericCommand) GetValue(SetCategoryCommandProperty); }
            set { SetValue(SetCategoryCommandProperty, value); }
        }
        public static readonly DependencyProperty SetCategoryCommandProperty;

        /// <summary>
        /// Toggles between Free and Code, and any other value goes to Free. The list is then
        /// rebuilt from _RelationTypes for the new category.
        /// </summary>
        private void SetCategory_Execute()
        {
            if (this.SelectedRelationCategory == RelationCategory.Free)
                this.SelectedRelationCategory = RelationCategory.Code;
            else
                this.SelectedRelationCategory = RelationCategory.Free;

            this.RelationTypes = _RelationTypes.Where(rt => rt.Category == this.SelectedRelationCategory)
                                          .Select(rt => new RelationTypeViewModel(InteractionService.UiService, rt))
                                          .ToList();

            // The export's can-execute depends on RelationTypes.Count. For example, switching from
            // Free with 3 types to Code with none gives an empty list, and export must then report
            // itself disabled.
            ExcelExportCommand.OnCanExecuteChanged();
        }
        #endregion

        #region CreateNewRelationCommand

        public GenericCommand CreateNewRelationCommand
        {
            get { return (GenericCommand) GetValue(CreateNewRelationCommandProperty); }
            set { SetValue(CreateNewRelationCommandProperty, value); }
        }

        public static readonly DependencyProperty CreateNewRelationCommandProperty;

        /// <summary>
        /// Captures the category first, so the new type lands in the category shown when the
        /// command started.
        /// </summary>
        private void CreateNewRelation_Execute()
        {
            CreateRelationTypeAction action;

            RelationCategory rc = SelectedRelationCategory;

            var ruleguidelines = new RelationTypeNamingRule(Session.Project, rc);

            RelationTypeDefinition definition = InteractionService.AskForRelationTypeNames(ruleguidelines);
            // A null or empty name means the dialog was cancelled, and nothing is created.
            if (!string.IsNullOrEmpty(definition.RelationTypeName))
            {
                action = new CreateRelationTypeAction(Session, rc, definition.RelationTypeName);
                InteractionService.UiService.ExecuteWork(false,
                    Global__Create_Relation.UiString(),
                    Global__Create_Relation.UiString(),
                    RelationCategoryViewModel_RelationTypeManagerViewModel__Relation_Created.UiString(),
                    (AsyncWorkUnit workUnit) =>
                    {
                        // The work unit reports Success even when the action returns null. In that
                        // case colour and line type are simply not applied.
                        RelationType relationType = action.Execute(workUnit);

                        if (relationType != null)
                        {
                            //Apply relation type definitions
                            if (definition.Color != null)
                            {
                                relationType.ColorDefinition = definition.Color;
                            }
                            if (definition.LineType != null)
                            {
                                var lt = definition.LineType;

                                relationType.IsSymmetric = lt.IsSymmetric;
                            }
                        }
                        return WorkUnit.WorkOutcome.Success;
                    });
            }
        }

        #endregion

        /// <summary>
        /// Renames only when the current SelectedItem is a RelationTypeViewModel, and does nothing
        /// for any other selection.
        /// </summary>
        protected override void RenameGroupsOrItemsCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            if (!(this.SelectedItem is RelationTypeViewModel rtvm))
            {
                return;
            }

            RelationTypeContextMenu.RenameRelationType(rtvm.Relation, (IUiService)InteractionService.UiService, Session);
        }

        #region DuplicateRelationTypeCommand
        public ObserverCommand DuplicateRelationTypeCommand
        {
            get { return (ObserverCommand) GetValue(DuplicateRelationTypeCommandProperty); }
            set { SetValue(DuplicateRelationTypeCommandProperty, value); }
        }

        public static readonly DependencyProperty DuplicateRelationTypeCommandProperty;

        /// <summary>
        /// No selection disables the command. A single selection needs a non-empty name, for
        /// example one unnamed type gives false. Two or more selected types enable it even if some
        /// are unnamed, because Execute filters those out.
        /// </summary>
        private void DuplicateRelationType_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            var relationTypes = this.SelectedItems.Select(rtvm => (rtvm as RelationTypeViewModel)?.Relation);

            if (!relationTypes.Any())
            {
                e.CanExecute = false;

                return;
            }

            if (relationTypes.Count() == 1)
            {
                var rtvm = relationTypes.First();

                e.CanExecute = !string.IsNullOrEmpty(rtvm.Name);
            }
            else
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// The query stays deferred. It is enumerated once for Count and again inside the work
        /// unit.
        /// </summary>
        private void DuplicateRelationType_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var relationTypes = this.SelectedItems.Select(rtvm => (rtvm as RelationTypeViewModel)?.Relation);

            relationTypes = relationTypes.Where(rtvm => !string.IsNullOrEmpty(rtvm.Name));

            var uiString = Global__Duplicate_Relation.UiString();
            // The title is chosen after filtering. For example, three selected types with one
            // unnamed leave 2, which gives the plural title.
            if (relationTypes.Count() > 1)
            {
                uiString = RelationCategoryViewModel_RelationTypeManagerViewModel__Duplicate_Relations.UiString();
            }

            InteractionService.UiService.ExecuteWork(false, uiString, workUnit =>
            {
                // Each remaining type is duplicated by its own DublicateRelationTypeAction within
                // the same work unit.
                foreach (var relationType in relationTypes)
                {
                    var action = new DublicateRelationTypeAction(this.Session, relationType);

                    action.Execute(workUnit);
                }

                return WorkUnit.WorkOutcome.Success;
            });
        }

        #endregion

        /// <summary>
        /// Assumes SingleSelectedItem is a RelationTypeViewModel and passes its relation to the
        /// comment editor.
        /// </summary>
        protected override void EditCommentGroupsOrItemsCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            InteractionService.EditComment((SingleSelectedItem as RelationTypeViewModel).Relation);
        }

        #region SetToLastSelectedColorCommand
        public GenericCommand SetToLastSelectedColorCommand { get; private set; }

        /// <summary>
        /// Applies SelectedColorItem to the single selected relation type. It does nothing without
        /// exactly one RelationTypeViewModel, without a chosen colour, or when the relation's
        /// ColorDefinition already equals the new one by ==.
        /// </summary>
        private void ChangeColor_Execute()
        {
            if (SingleSelectedItem is not RelationTypeViewModel rtvm)
            {
                return;
            }

            ColorDefinition newColorDefinition = SelectedColorItem?.Definition;
            if (newColorDefinition == null)
            {
                return;
            }

            if (rtvm.Relation.ColorDefinition == newColorDefinition)
            {
                return;
            }

            rtvm.LineColor = newColorDefinition;
        }
        #endregion

        #region AvailableColorsItems

        public List<ToolbarColorListBoxItem> AvailableColorsItems
        {
            get { return (List<ToolbarColorListBoxItem>) GetValue(AvailableColorsItemsProperty); }
            set { SetValue(AvailableColorsItemsProperty, value); }
        }

        public static readonly DependencyProperty AvailableColorsItemsProperty;

        /// <summary>
        /// Chooses the highlight border brush: dark blue by default and white in a dark theme. The
        /// application's GraphicHighlightStrokeColor resource replaces either when present.
        /// Application.Current can be null, in which case the theme choice stands.
        /// </summary>
        private void PopulateAvailableColors()
        {
            bool isDarkTheme = ColorThemeManager.Current.IsDarkTheme;

            SolidColorBrush selectedBorderBrush = Brushes.DarkBlue;
            if (isDarkTheme)
            {
                selectedBorderBrush = Brushes.White;
            }

            var app = Application.Current;

            if (app != null)
            {
                if (app.Resources.Contains("GraphicHighlightStrokeColor".NlsNeutral()))
                {
                    selectedBorderBrush = new SolidColorBrush((Color) app.Resources["GraphicHighlightStrokeColor".NlsNeutral()]);
                }
            }

            // The palette follows each definition's ForgroundColorValue.ColorSortNumber, not the
            // project's storage order.
            var colorDefinition = Session.Project.ColorDefinitions
                                    .OrderBy(cd => cd.ForgroundColorValue.ColorSortNumber).ToList();

            var itemList = new List<ToolbarColorListBoxItem>();

            foreach (var cd in colorDefinition)
            {
                itemList.Add(ToolbarColorListBoxItem.Create(cd, selectedBorderBrush));
            }

            AvailableColorsItems = itemList;
            // StrokeColor starts as the border colour. ColorDefinitionChanged later replaces it
            // with the chosen foreground colour.
            StrokeColor = selectedBorderBrush.Color;
        }

        #endregion

        #region StrokeColor

        public Color StrokeColor
        {
            get { return (Color) GetValue(StrokeColorProperty); }
            set { SetValue(StrokeColorProperty, value); }
        }

        public static readonly DependencyProperty StrokeColorProperty;

        #endregion

        #region LastSelecteColor

        public ToolbarColorListBoxItem SelectedColorItem
        {
            get { return (ToolbarColorListBoxItem) GetValue(LastSelectedColorProperty); }
            set { SetValue(LastSelectedColorProperty, value); }
        }

        public static readonly DependencyProperty LastSelectedColorProperty;

        private static void ColorDefinitionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((RelationTypeManagerViewModel) d).ColorDefinitionChanged();

        /// <summary>
        /// A null selection is ignored. The update is queued on the dispatcher, so it runs after
        /// the current property change has finished and reads SelectedColorItem again at that
        /// point.
        /// </summary>
        private void ColorDefinitionChanged()
        {
            if (this.SelectedColorItem == null)
            {
                return;
            }

            this.Dispatcher.InvokeAsync(() =>
            {
                (SingleSelectedItem as RelationTypeViewModel)?.LineColorChanged(SelectedColorItem.Definition);

                // The foreground RGB is split into channels. Color.FromRgb makes the result fully
                // opaque.
                RgbColorValue color = RgbColorValue.FromRgb(SelectedColorItem.Definition.ForegroundRgb);
                var strokeColor = System.Windows.Media.Color.FromRgb(color.Red,
                                                            color.Green,
                                                            color.Blue);
                StrokeColor = strokeColor;
            });
        }
        #endregion

        #region RemoveColorCommand

        public GenericCommand RemoveColorCommand
        {
            get { return (GenericCommand) GetValue(RemoveColorCommandProperty); }
            set { SetValue(RemoveColorCommandProperty, value); }
        }

        public static readonly DependencyProperty RemoveColorCommandProperty;

        /// <summary>
        /// Does nothing without a single selection. The relation is captured before the work unit,
        /// whose only edit sets its ColorDefinition to null.
        /// </summary>
        private void RemoveColorCommand_Execute()
        {
            if (SingleSelectedItem == null)
            {
                return;
            }

            var relation = (SingleSelectedItem as RelationTypeViewModel).Relation;

            InteractionService.UiService.ExecuteWork(false, RelationCategoryViewModel_RelationTypeManagerViewModel__Color_Removed.UiString(), workUnit =>
            {
                relation.ColorDefinition = null;

                return WorkUnit.WorkOutcome.Success;
            });
        }

        #endregion

        #endregion

        #region Private Fields

        /// <summary>
        /// Set only in the constructor. The same service is also passed to the base class.
        /// </summary>
        internal IRelationTypeManagerViewModelInteractionService InteractionService { get; }

        #endregion

        #region ManagerViewModelBase abstract members

        protected override bool IsItem(object value)
        {
            return value is RelationTypeViewModel;
        }

        protected override CollectionViewModelBase<RelationTypeViewModel> CreateItemsCollectionViewModel()
        {
            // Binds the items collection to the RelationTypes property by name, so replacing that
            // list replaces what the view shows.
            return new CollectionViewModel<RelationTypeViewModel>(this, nameof(RelationTypes));
        }

        protected override CollectionViewModelBase<RelationCategoryViewModel> CreateGroupsCollectionViewModel()
        {
            return new CollectionViewModel<RelationCategoryViewModel>(this, nameof(RelationCategories));
        }

        public RelationCategoryViewModel[] RelationCategories => _RelationCategories;

        /// <summary>
        /// An item belongs to a group when its relation's Category equals the group's Value.
        /// </summary>
        protected internal override Func<object, RelationCategoryViewModel, bool> ItemInGroupPredicate
        {
            get { return (vm, category) => vm is RelationTypeViewModel rtvm && rtvm.Relation.Category == category.Value; }
        }


        //  Events Methods
        private void LinkCollection_Changed(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Collection events can arrive off the UI thread. The update then runs through the
            // dispatcher, because the view models belong to the dispatcher's thread.
            if (Dispatcher.CheckAccess())
                UpdateLinkCollection();
            else
                Dispatcher.InvokeAsync(UpdateLinkCollection, System.Windows.Threading.DispatcherPriority.Normal);
        }

        /// <summary>
        /// Refreshes each shown view model's explicit entries. Only the current category's list is
        /// touched, since Items.Source is that list.
        /// </summary>
        private void UpdateLinkCollection()
        {
            foreach (RelationTypeViewModel ctvm in (System.Collections.IEnumerable)Items.Source)
            {
                ctvm.UpdateExplicitEntries();
            }
        }


        //  Events Methods
        private void RelationCollection_Changed(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (Dispatcher.CheckAccess())
                UpdateRelationTypeCollection();
            else
                Dispatcher.InvokeAsync(UpdateRelationTypeCollection, System.Windows.Threading.DispatcherPriority.Normal);
        }

        /// <summary>
        /// Rebuilds the query and the list from scratch, so every RelationTypeViewModel is replaced
        /// by a new instance.
        /// </summary>
        private void UpdateRelationTypeCollection()
        {
            _RelationTypes = Session.Project.RelationTypes.Where(rt => rt.Category == RelationCategory.Free || rt.Category == RelationCategory.Code);

            this.RelationTypes = _RelationTypes.Where(rt => rt.Category == this.SelectedRelationCategory)
                .Select(rt => new RelationTypeViewModel(InteractionService.UiService, rt))
                .ToList();

            ExcelExportCommand.OnCanExecuteChanged();
        }


        /// <summary>
        /// Selects the view models whose Relation matches the given relations by ==. Relations
        /// without a match in the current list are dropped. For example, asking for a Code type
        /// while Free is shown selects nothing for it.
        /// </summary>
        public void ShowRelation(IEnumerable<RelationType> relations)
        {
            if (Items == null)
                return;

            var viewModelCollection = (IEnumerable<RelationTypeViewModel>)Items.Source;
            SelectedItems = relations.Select(rel => viewModelCollection.FirstOrDefault(rtvm => rtvm.Relation == rel)).ExceptNulls().ToArray();
        }

        /// <summary>
        /// Changes the category and rebuilds the list shown for it.
        /// </summary>
        public void ShowCategory(RelationCategory category)
        {
            // Set before the rebuild, because UpdateRelationTypeCollection filters by
            // SelectedRelationCategory.
            SelectedRelationCategory = category;
            UpdateRelationTypeCollection();
        }

        protected override FilterCriterionViewModel CreateSearchForItemsCriterion()
        {
            // Case-insensitive substring match using the current culture. Items with a null name
            // never match.
            return new GenericSimpleTextCriterion<RelationTypeViewModel>(Global__Search_Relations.UiString(), (obj, text) => (obj?.Name != null && obj.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1));
        }

        protected override UiString SingleGroupFilterHeading
        {
            get { return RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_in_group_〳LessThan〵Item_〳GreaterThan〵.UiString(); }
        }

        protected override UiString MultipleGroupsUnionFilterHeading
        {
            get { return RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵.UiString(); }
        }

        protected override UiString MultipleGroupsIntersectionFilterHeading
        {
            get { return RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵.UiString(); }
        }

        /// <summary>
        /// Each case builds a filter with a shown text and an inverted text. A null Relation makes
        /// the comparisons false, and the comment filter then treats the item as uncommented. Any
        /// other filter type goes to the base class.
        /// </summary>
        protected override FilterCriterionViewModel GetCriterionForManagerFilter(ManagerFilterType filterType)
        {
            switch (filterType)
            {
                case ManagerFilterType.Today:
                    return new GenericInvertableSimpleCriterion<RelationTypeViewModel>(RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_created_or_modified_today.UiString(), RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_not_created_or_modified_today.UiString(), item => (item.Relation?.CreationOrModificationTimestamp.Date == DateTime.Today));
                case ManagerFilterType.ThisWeek:
                    // Matches timestamps on or after the first day of the current week, as
                    // computed by FirstDayOfWeek from today's date.
                    return new GenericInvertableSimpleCriterion<RelationTypeViewModel>(RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_modified_this_week.UiString(), RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_not_modified_this_week.UiString(), item => (item.Relation?.CreationOrModificationTimestamp.Date >= DateTime.Today.FirstDayOfWeek()));
                case ManagerFilterType.OnlyMine:
                    return new GenericInvertableSimpleCriterion<RelationTypeViewModel>(RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵.UiString(), RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵.UiString(), item => (item.Relation?.Author == Session?.CurrentUser));
                case ManagerFilterType.Commented:
                    return new GenericInvertableSimpleCriterion<RelationTypeViewModel>(RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_with_comments.UiString(), RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_without_comments.UiString(), item => (item.Relation?.HasComments ?? false));
            }
            return base.GetCriterionForManagerFilter(filterType);
        }


        /// <summary>
        /// Export is available only while the current category's list has at least one relation
        /// type.
        /// </summary>
        protected override bool ExcelExport_CanExecute()
        {
            return RelationTypes.Count > 0;
        }

        /// <summary>
        /// The default column keys are replaced by the stored set when one exists. The columns are
        /// saved back only when the export reports success, so a failed or cancelled export keeps
        /// the previous set.
        /// </summary>
        protected override void ExcelExport_Execute()
        {
            string[] variables = new string[] { "Color".NlsNeutral(), "Name".NlsNeutral(), "Usage".NlsNeutral(), "Comment".NlsNeutral(), Global__Width.UiString(), "Author".NlsNeutral() };

            if (Session.HasSetting(CachedDefaults))
            {
                variables = Session.GetSetting(CachedDefaults);
            }

            UiString linkSheetName = Global__Hyperlink_Relations_Excel_Export.UiString();
            UiString mainSheetName = RelationCategoryViewModel_RelationTypeManagerViewModel__Hyperlink_Relation_Manager.UiString();
            // The Free category swaps in the second pair of sheet names, and any other category
            // keeps the first pair.
            if (SelectedRelationCategory == RelationCategory.Free)
            {
                linkSheetName = Global__Code〳Hyphen〵Code_Relations_Excel_Export.UiString();
                mainSheetName = RelationCategoryViewModel_RelationTypeManagerViewModel__Code〳EnDash〵Code_Relations_Manager.UiString();
            }

            var result = ExportExcel(variables, mainSheetName, linkSheetName);
            if (result.Success)
            {
                Session.SetSetting(CachedDefaults, result.Columns);
            }
        }

        /// <summary>
        /// Columns are added in a fixed order: name with a colour function, usage, comment, line
        /// style and formal property, then the common columns from the base class.
        /// </summary>
        protected override List<ExcelExportColumnDefinition> GetExcelExportDefinitions()
        {
            var definitions = new List<ExcelExportColumnDefinition>();

            var def = GetNameDefinition(Global__Relation_Type.UiString());
            def.GetColorFunction = CreateColorFunction();
            definitions.Add(def);

            // Usage is the number of explicit entries of the relation type, written as an integer
            // in a narrow centred column.
            Func<Entity, object> fn = (e) => (e as RelationType).ExplicitEntries.Count();
            def = new ExcelExportColumnDefinition("Usage".NlsNeutral(), Global__Usage.UiString(), fn, DataFormat.Integer, 6.0, HorizontalOrientation.Center);
            definitions.Add(def);

            definitions.Add(GetCommentDefinition());

            // Line style text comes from LineStyleNameConverter with the invariant culture.
            // Entities that are not a RelationType give an empty string.
            fn = (e) => {
                if (!(e is RelationType rt))
                {
                    return string.Empty;
                }

                var cvt = new LineStyleNameConverter();
                return cvt.Convert(rt.LineStyle, typeof(Document), null, System.Globalization.CultureInfo.InvariantCulture).ToString();
            };
            def = new ExcelExportColumnDefinition("LineStyle".NlsNeutral(), Global__Line_Style.UiString(), fn, DataFormat.String, 12.0, HorizontalOrientation.Left);
            definitions.Add(def);

            // Writes Symmetric or Asymmetric from IsSymmetric, and an empty string for any entity
            // that is not a RelationType.
            fn = (e) => {
                if (!(e is RelationType rt))
                {
                    return string.Empty;
                }

                string formalProperty = string.Empty;
                if (rt.IsSymmetric)
                {
                    formalProperty = Global__Symmetric.UiString();
                }
                else
                {
                    formalProperty = Global__Asymmetric.UiString();
                }

                return formalProperty;
            };
            def = new ExcelExportColumnDefinition("Formal".NlsNeutral(), Global__Formal_Property.UiString(), fn, DataFormat.String, 20.0, HorizontalOrientation.Left);
            definitions.Add(def);

            definitions.AddRange(GetCommonExcelExportDefinitions());

            return definitions;
        }
        #endregion
    }
}
