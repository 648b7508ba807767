/*
 * Abstract WPF control that hosts a view model supplied by its subclass, turns that view model's
 * visibility flags into layout changes on named template parts, and acts both as the view model's
 * interaction service and as a report source. Each constructor creates the view model and
 * subscribes to its PropertyChanged before it becomes the DataContext. OnInitialized then merges
 * the view model's ribbon extensions. OnApplyTemplate records the template's starting sizes for
 * the groups column, the details row and the preview and comments columns, and then applies the
 * current flags. Later flag changes hide or restore those parts, saving each size before zeroing
 * it so it can be restored. Report counts and item queries read from ItemsList and add only the
 * global criteria of its advanced filter. Dialog-driven work such as export, rename and group
 * creation goes through UiService.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using System.Windows.Controls;
using System.Windows;
using Fluent;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Reports;
using RENVETIX.ElsaTia.ElraVan;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.UI.Filters;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnose;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Services;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Controls.Dialogs.Coding;
using RENVETIX.ElsaTia.UI.PropertiesWindow;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.Settings;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Managers;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers {
    /// <summary>
    /// Subclasses supply the view model through CreateViewModel and a template with the PART_
    /// elements looked up below; every lookup tolerates a missing part by skipping it.
    /// </summary>
    public abstract class Manager : PrimaryContentControl, IReportableEntityCollection, IManagerViewModelInteractionService {
        static Manager() {
            // Points the default style key at Manager so the control's template, which holds the
            // PART_ elements, is looked up under this type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Manager), new FrameworkPropertyMetadata(typeof(Manager)));
        }
        /// <summary>
        /// Called from the base constructors, so it runs before any subclass constructor body;
        /// implementations cannot rely on fields that the subclass constructor sets.
        /// </summary>
        protected abstract IManagerViewModel CreateViewModel();

        /// <summary>
        /// Konstruktor bei Verwendung des Managers als einfaches UserControl
        /// </summary>
        public Manager() {
            // The subscription is made before the DataContext is set, so no flag change raised
            // during binding is missed.
            ViewModel = CreateViewModel();
            ViewModel.PropertyChanged += ViewModelPropertyChanged;
            DataContext = ViewModel;
        }

        /// <summary>
        /// This constructor is used when the manager is instantiated as primary item.
        /// </summary>
        public Manager(ProjectUiSession session) : base(session) {
            // Same setup as the parameterless constructor, after the base has received the
            // session.
            ViewModel = CreateViewModel();
            ViewModel.PropertyChanged += ViewModelPropertyChanged;
            DataContext = ViewModel;
        }

        /// <summary>
        /// Templates are assigned even when no tabs come back; each returned tab is merged into
        /// RibbonTabs one at a time, and the merge result replaces the collection each round.
        /// </summary>
        private void ExtendRibbons() {
            var baseResult = ViewModel.GetRibbonExtensions();

            AdditionalRibbonTemplates = baseResult.Templates;

            if (baseResult.RibbonTabs == null) return;

            foreach (var tab in baseResult.RibbonTabs) {
                RibbonTabs = RibbonTabsCollection.Merge(RibbonTabs, tab);
            }
        }

        protected override void OnInitialized(EventArgs e) {
            base.OnInitialized(e);
            // Runs after the constructor has created ViewModel, so the extensions can be read from
            // it here.
            ExtendRibbons();
        }

        /// <summary>
        /// Set once in the constructor and never replaced, so the PropertyChanged subscription
        /// stays on the same object for the control's lifetime.
        /// </summary>
        public IManagerViewModel ViewModel { get; }

        /// <summary>
        /// Source of all report, selection and grouping queries below; GetGlobalFilteredEntities
        /// and GroupItemsList check it for null, the other queries use it directly.
        /// </summary>
        public GenericListView ItemsList {
            get { return (GenericListView)GetValue(ItemsListProperty); }
            set { SetValue(ItemsListProperty, value); }
        }

        public static readonly DependencyProperty ItemsListProperty = DependencyProperty.Register(
                                                                                            "ItemsList", typeof(GenericListView), typeof(Manager), new PropertyMetadata(null));

        public GenericListView GroupsList {
            get { return (GenericListView)GetValue(GroupsListProperty); }
            set { SetValue(GroupsListProperty, value); }
        }

        public static readonly DependencyProperty GroupsListProperty = DependencyProperty.Register(
                                                                                            "GroupsList", typeof(GenericListView), typeof(Manager), new PropertyMetadata(null));

        public object ItemPreview {
            get { return GetValue(ItemPreviewProperty); }
            set { SetValue(ItemPreviewProperty, value); }
        }

        public static readonly DependencyProperty ItemPreviewProperty = DependencyProperty.Register(
                                                                            "ItemPreview", typeof(object), typeof(Manager), new PropertyMetadata(null));

        /// <summary>
        /// Maps each flag change to a layout update. Only the changed flag gets a previous value
        /// that differs from its current one: turning comments on while preview is on calls
        /// ShowDetailsChanged(true, true, true, false).
        /// </summary>
        private void ViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if(e.PropertyName == nameof(IManagerViewModel.ShowGroupsList)) {
                ShowGroupsListChanged(ViewModel.ShowGroupsList);
            }

            if(e.PropertyName == nameof(IManagerViewModel.ShowComments)) {
                ShowDetailsChanged(ViewModel.ShowPreview, ViewModel.ShowPreview, ViewModel.ShowComments, !ViewModel.ShowComments);
            }

            if(e.PropertyName == nameof(IManagerViewModel.ShowPreview)) {
                ShowDetailsChanged(ViewModel.ShowPreview, !ViewModel.ShowPreview, ViewModel.ShowComments, ViewModel.ShowComments);
            }
        }

        /// <summary>
        /// Groups column size saved when the list is hidden and put back when it is shown again;
        /// first filled in OnApplyTemplate.
        /// </summary>
        GridLength LastGroupListColumnWidth;
        double LastGroupListColumnMinWidth;
        /// <summary>
        /// Hiding stores the column's width and minimum width before zeroing both; showing restores
        /// them. The splitter is set to Hidden while the list itself is Collapsed.
        /// </summary>
        private void ShowGroupsListChanged(bool visible) {
            if(visible) {
                ColumnDefinition groupsListColumn = (ColumnDefinition)GetTemplateChild("PART_GroupsListColumn".NlsNeutral());
                if(groupsListColumn != null) {
                    groupsListColumn.MinWidth = LastGroupListColumnMinWidth;
                    groupsListColumn.Width = LastGroupListColumnWidth;
                }

                GridSplitter groupsListSplitter = (GridSplitter)GetTemplateChild("PART_GroupsListSplitter".NlsNeutral());
                if(groupsListSplitter != null)
                    groupsListSplitter.Visibility = Visibility.Visible;

                if(GroupsList != null)
                    GroupsList.Visibility = Visibility.Visible;

            } else {
                ColumnDefinition groupsListColumn = (ColumnDefinition)GetTemplateChild("PART_GroupsListColumn".NlsNeutral());
                if(groupsListColumn != null) {
                    LastGroupListColumnWidth = groupsListColumn.Width;
                    LastGroupListColumnMinWidth = groupsListColumn.MinWidth;

                    groupsListColumn.MinWidth = 0.0;
                    groupsListColumn.Width = new GridLength(0.0);
                }

                GridSplitter groupsListSplitter = (GridSplitter)GetTemplateChild("PART_GroupsListSplitter".NlsNeutral());
                if(groupsListSplitter != null)
                    groupsListSplitter.Visibility = Visibility.Hidden;

                if(GroupsList != null)
                    GroupsList.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Sizes saved for the details row and for the preview/comments split, restored when those
        /// parts reappear; first filled in OnApplyTemplate.
        /// </summary>
        GridLength LastDetailsRowHeight;
        private double LastDetailsRowMinHeight;
        GridLength LastPreviewColumnWidth;
        private double LastPreviewColumnMinWidth;
        GridLength LastCommentsColumnWidth;
        private double LastCommentsColumnMinWidth;
        /// <summary>
        /// The details row is only restored when neither pane was visible before, so turning on the
        /// second pane keeps the row height the user dragged to. When both end up hidden, the row
        /// height is saved and then zeroed.
        /// </summary>
        private void ShowDetailsChanged(bool previewVisible, bool wasPreviewVisible, bool commentsVisible, bool wasCommentsVisible) {
            if(previewVisible || commentsVisible) {
                RowDefinition detailsSplitterRow = (RowDefinition)GetTemplateChild("PART_DetailsSplitterRow".NlsNeutral());
                if(detailsSplitterRow != null && !wasPreviewVisible && !wasCommentsVisible) {
                    detailsSplitterRow.MinHeight = LastDetailsRowMinHeight;
                    detailsSplitterRow.Height = LastDetailsRowHeight;
                }

                GridSplitter detailsSplitter = (GridSplitter)GetTemplateChild("PART_DetailsSplitter".NlsNeutral());
                if(detailsSplitter != null)
                    detailsSplitter.Visibility = Visibility.Visible;

                Grid details = (Grid)GetTemplateChild("PART_Details".NlsNeutral());
                if(details != null)
                    details.Visibility = Visibility.Visible;

            } else {
                RowDefinition detailsSplitterRow = (RowDefinition)GetTemplateChild("PART_DetailsSplitterRow".NlsNeutral());
                if(detailsSplitterRow != null) {
                    LastDetailsRowHeight = detailsSplitterRow.Height;
                    LastDetailsRowMinHeight = detailsSplitterRow.MinHeight;

                    detailsSplitterRow.MinHeight = 0.0;
                    detailsSplitterRow.Height = new GridLength(0.0);
                }

                GridSplitter detailsSplitter = (GridSplitter)GetTemplateChild("PART_DetailsSplitter".NlsNeutral());
                if(detailsSplitter != null)
                    detailsSplitter.Visibility = Visibility.Hidden;

                Grid details = (Grid)GetTemplateChild("PART_Details".NlsNeutral());
                if(details != null)
                    details.Visibility = Visibility.Hidden;
            }

            // Captures the user's preview/comments split only while both panes are still shown,
            // before the new state collapses one of them. Example: preview 2*, comments 1* are
            // saved here and put back when both return.
            if(wasPreviewVisible && wasCommentsVisible) {
                ColumnDefinition previewColumn = (ColumnDefinition)GetTemplateChild("PART_PreviewColumn".NlsNeutral());
                if(previewColumn != null) {
                    LastPreviewColumnWidth = previewColumn.Width;
                    LastPreviewColumnMinWidth = previewColumn.MinWidth;
                }

                previewColumn = (ColumnDefinition)GetTemplateChild("PART_CommentsColumn".NlsNeutral());
                if(previewColumn != null) {
                    LastCommentsColumnWidth = previewColumn.Width;
                    LastCommentsColumnMinWidth = previewColumn.MinWidth;
                }
            }

            // Both visible: restore the saved split and show the splitter. Only one visible: it
            // takes the full width as 1* and the other column is zeroed. When neither is visible,
            // the columns are left as they are, because the details area is already hidden.
            if(previewVisible && commentsVisible) {
                ColumnDefinition previewColumn = (ColumnDefinition)GetTemplateChild("PART_PreviewColumn".NlsNeutral());
                if(previewColumn != null) {
                    previewColumn.MinWidth = LastPreviewColumnMinWidth;
                    previewColumn.Width = LastPreviewColumnWidth;
                }

                previewColumn = (ColumnDefinition)GetTemplateChild("PART_CommentsColumn".NlsNeutral());
                if(previewColumn != null) {
                    previewColumn.MinWidth = LastCommentsColumnMinWidth;
                    previewColumn.Width = LastCommentsColumnWidth;
                }

                GridSplitter previewCommentsSplitter = (GridSplitter)GetTemplateChild("PART_PreviewCommentsSplitter".NlsNeutral());
                if(previewCommentsSplitter != null)
                    previewCommentsSplitter.Visibility = Visibility.Visible;

            } else if(previewVisible) {
                ColumnDefinition previewColumn = (ColumnDefinition)GetTemplateChild("PART_PreviewColumn".NlsNeutral());
                if(previewColumn != null) {
                    previewColumn.MinWidth = LastPreviewColumnMinWidth;
                    previewColumn.Width = new GridLength(1.0, GridUnitType.Star);
                }

                previewColumn = (ColumnDefinition)GetTemplateChild("PART_CommentsColumn".NlsNeutral());
                if(previewColumn != null) {
                    previewColumn.MinWidth = 0.0;
                    previewColumn.Width = new GridLength(0.0);
                }

                GridSplitter previewCommentsSplitter = (GridSplitter)GetTemplateChild("PART_PreviewCommentsSplitter".NlsNeutral());
                if(previewCommentsSplitter != null)
                    previewCommentsSplitter.Visibility = Visibility.Collapsed;

            } else if(commentsVisible) {
                ColumnDefinition previewColumn = (ColumnDefinition)GetTemplateChild("PART_PreviewColumn".NlsNeutral());
                if(previewColumn != null) {
                    previewColumn.MinWidth = 0.0;
                    previewColumn.Width = new GridLength(0.0);
                }

                previewColumn = (ColumnDefinition)GetTemplateChild("PART_CommentsColumn".NlsNeutral());
                if(previewColumn != null) {
                    previewColumn.MinWidth = LastCommentsColumnMinWidth;
                    previewColumn.Width = new GridLength(1.0, GridUnitType.Star);
                }

                GridSplitter previewCommentsSplitter = (GridSplitter)GetTemplateChild("PART_PreviewCommentsSplitter".NlsNeutral());
                if(previewCommentsSplitter != null)
                    previewCommentsSplitter.Visibility = Visibility.Collapsed;
            }

            // The preview and comments presenters are collapsed independently of the column sizes
            // set above.
            if(previewVisible) {
                ContentPresenter preview = (ContentPresenter)GetTemplateChild("PART_Preview".NlsNeutral());
                if(preview != null)
                    preview.Visibility = Visibility.Visible;
            } else {
                ContentPresenter preview = (ContentPresenter)GetTemplateChild("PART_Preview".NlsNeutral());
                if(preview != null)
                    preview.Visibility = Visibility.Collapsed;
            }

            if(commentsVisible) {
                CommentaryControl comments = (CommentaryControl)GetTemplateChild("PART_Comments".NlsNeutral());
                if(comments != null)
                    comments.Visibility = Visibility.Visible;
            } else {
                CommentaryControl comments = (CommentaryControl)GetTemplateChild("PART_Comments".NlsNeutral());
                if(comments != null)
                    comments.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Takes the template's initial sizes as the first restore values, since the fields hold
        /// defaults until now.
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            ColumnDefinition groupsListColumn = (ColumnDefinition)GetTemplateChild("PART_GroupsListColumn".NlsNeutral());
            if(groupsListColumn != null) {
                LastGroupListColumnWidth = groupsListColumn.Width;
                LastGroupListColumnMinWidth = groupsListColumn.MinWidth;
            }

            RowDefinition detailsSplitterRow = (RowDefinition)GetTemplateChild("PART_DetailsSplitterRow".NlsNeutral());
            if(detailsSplitterRow != null) {
                LastDetailsRowHeight = detailsSplitterRow.Height;
                LastDetailsRowMinHeight = detailsSplitterRow.MinHeight;
            }

            var previewColumn = (ColumnDefinition)GetTemplateChild("PART_PreviewColumn".NlsNeutral());
            if(previewColumn != null) {
                LastPreviewColumnWidth = previewColumn.Width;
                LastPreviewColumnMinWidth = previewColumn.MinWidth;
            }

            previewColumn = (ColumnDefinition)GetTemplateChild("PART_CommentsColumn".NlsNeutral());
            if(previewColumn != null) {
                LastCommentsColumnWidth = previewColumn.Width;
                LastCommentsColumnMinWidth = previewColumn.MinWidth;
            }

            // Passing true for both previous states skips the details-row restore and re-saves the
            // column split just captured. Example: ShowPreview true, ShowComments false gives a 1*
            // preview column and a zero-width comments column.
            ShowGroupsListChanged(ViewModel.ShowGroupsList);
            ShowDetailsChanged(ViewModel.ShowPreview, true, ViewModel.ShowComments, true);
        }

        /// <summary>
        /// A null entity is ignored; otherwise the list scrolls to it.
        /// </summary>
        public void ShowSelectedItem(Entity entity) {
            if(entity != null)
                ItemsList.ScrollIntoView(entity);
        }

        // Implementation of IReportableEntityCollection
        public int AllItemsCount() {
            // Counts the globally filtered items, so the result can be lower than the list's own
            // item count; Count() enumerates the deferred filter.
            IEnumerable<Entity> items = GetAllItems();
            return (items == null) ? 0 : items.Count();
        }
        /// <summary>
        /// false requests the items without sorting; the global filter is then applied lazily.
        /// </summary>
        public IEnumerable<Entity> GetAllItems() {
            IReportSource itemSource = ItemsList;

            var entities = itemSource.GetAllItems<Entity>(false);

            return GetGlobalFilteredEntities(entities);
        }
        /// <summary>
        /// Same as GetAllItems but sorted, and materialised into an array so the filter runs once
        /// here.
        /// </summary>
        public virtual IReadOnlyCollection<Entity> GetAllItemsSorted() {
            IReportSource itemSource = ItemsList;

            var entities = itemSource.GetAllItems<Entity>(true);

            return GetGlobalFilteredEntities(entities).ToArray();
        }

        /// <summary>
        /// Only criteria marked IsGlobal are copied into a fresh filter; other criteria of the
        /// advanced filter do not affect this result. The predicate runs when the caller
        /// enumerates, so AllItemsCount and GetAllItemsSorted are where filtering actually happens.
        /// </summary>
        protected IEnumerable<Entity> GetGlobalFilteredEntities(IEnumerable<Entity> unfilteredEntities) {
            if(ItemsList is null) {
                return unfilteredEntities;
            }

            var advancedFilter = ItemsList.AdvancedFilter;

            // Copy the global criteria of the advanced filter into a new filter.
            var globalFilter = new FilterViewModel();
            foreach(var criterion in advancedFilter.Criteria) {
                if(criterion.IsGlobal) {
                    globalFilter.Criteria.Add(criterion);
                }
            }
            var entityFilter = globalFilter.GetPredicateForType(ItemsList.ItemType);
            // A null predicate means no filtering for this item type, and the input comes back
            // unchanged.
            if(entityFilter is null) {
                return unfilteredEntities;
            }

            return unfilteredEntities.Where(e => entityFilter(e));
        }

        /// <summary>
        /// Selected items are counted as the list reports them, without the global filter used for
        /// all items.
        /// </summary>
        public int SelectedItemsCount() {
            IReportSource itemSource = ItemsList;
            IEnumerable<Entity> items = itemSource.GetSelectedItems<Entity>(false);
            if(items == null)
                return 0;
            else
                return items.Count();
        }
        /// <summary>
        /// Sorted selection, copied into an array.
        /// </summary>
        public virtual IReadOnlyCollection<Entity> GetSelectedItemsSorted() {
            IReportSource itemSource = ItemsList;
            return itemSource.GetSelectedItems<Entity>(true).ToArray();
        }

        /// <summary>
        /// Exposes the list's whole advanced filter, or null when there is no list.
        /// </summary>
        FilterViewModel IReportableEntityCollection.ScopeItemsFilter => ItemsList?.AdvancedFilter;

        /// <summary>
        /// Counts the list's own filtered items; no extra global filter is applied here.
        /// </summary>
        public int FilteredItemsCount() {
            IReportSource itemSource = ItemsList;
            IEnumerable<Entity> items = itemSource.GetFilteredItems<Entity>(false);
            if(items == null)
                return 0;
            else
                return items.Count();
        }
        /// <summary>
        /// Sorted filtered items, copied into an array.
        /// </summary>
        public IReadOnlyCollection<Entity> GetFilteredItemsSorted() {
            IReportSource itemSource = ItemsList;

            return itemSource.GetFilteredItems<Entity>(true).ToArray();
        }

        /// <summary>
        /// Compares exact types, so an item type that is none of the four listed, including a
        /// derived one, maps to NotSet.
        /// </summary>
        public EntityType GetEntityType() {
            var type = ItemsList.ItemType;
            if(type == typeof(Document))
                return EntityType.Document;
            if(type == typeof(Quotation))
                return EntityType.Quotation;
            if(type == typeof(Tag))
                return EntityType.Tag;
            if(type == typeof(Memo))
                return EntityType.Memo;

            return EntityType.NotSet;
        }

        public void EditComment(Entity entity) {
            // When there is no primary item or its float setting is null, the comment window
            // floats on top by default.
            CommentaryControl.EditComment(entity, true, PrimaryItem?.FloatAlwaysOnTop?? true, Session, UiService);
        }

        /// <summary>
        /// Two steps: first fetch report settings, then create and open the report. A null settings
        /// result ends the call without creating anything. Result is read synchronously, and the
        /// global filter model is built from the project of the session cast to ProjectSession.
        /// </summary>
        private void CreateAndOpenReport(ReportType reportType) {

            var getSettingsParameters = new ReportGetSettingsService.Parameters {
                    UiService = UiService,
                    ReportableEntityCollection = this,
                    ReportType = reportType,
                    GlobalFilter = FilterViewModel.CreateGlobalFilterModel(((ProjectSession) Session).Project),
            };
            var settings = ReportGetSettingsService.Execute(Session, getSettingsParameters).Result;

            if(settings is null) {
                return;
            }

            // The scope and global filters come from the returned settings, not from the ones
            // passed in above; the report opens in the primary item's region.
            var openOrCreateParameters = new ReportCreateAndOpenService.Parameters {
                Settings = settings.Settings,
                ScopeItemsFilter = settings.ScopeItemsFilter,
                GlobalFilter = settings.GlobalFilter,
                UiService = UiService,
                Region = PrimaryItem.Region,
            };
            ReportCreateAndOpenService.Execute(Session, openOrCreateParameters);
        }

        public AsposeReportTexts ReportTexts { get; set; }

        /// <summary>
        /// Shows the export dialog with the all/filtered/selected counts. A null or false dialog
        /// result yields Success false with the other fields left at their defaults; otherwise the
        /// chosen columns, list type and grouping are copied over.
        /// </summary>
        ExcelExportDialogResult IManagerViewModelInteractionService.AskExportColumns(List<ExcelExportColumnDefinition> definitions,
                                                                  UiString title,
                                                                  int all, int filtered, int selected,
                                                                  bool hasGlobalFilter,
                                                                  HashSet<string> defaults,
                                                                  UiString groupingLabel, bool groupingEnabled) {
            var info = new ExcelExportDialogResult();
            var column = new ExcelExportDialog(definitions, defaults, title, all, filtered, selected, hasGlobalFilter, groupingLabel, groupingEnabled);
            bool? result = UiService.ShowDialog(column);
            if(!(result ?? false)) {
                info.Success = false;
            } else {
                info.Success = true;
                info.Columns = column.DefaultColumns;
                info.ListType = column.ListType;
                info.Grouping = column.Grouping;
            }
            return info;
        }

        /// <summary>
        /// A null work item is ignored; otherwise it runs with this manager as its argument.
        /// </summary>
        void IManagerViewModelInteractionService.Execute(ExecuteWorkInfo info) {
            if(info == null)
                return;
            info.Execute(this);
        }

        /// <summary>
        /// A null client is ignored; the rename dialog's return value is discarded.
        /// </summary>
        void IManagerViewModelInteractionService.Rename(RenameDialogClient client) {
            if(client == null)
                return;
            var dlg = new RenameDialog(client);
            UiService.ShowDialog(dlg);
        }

        void IManagerViewModelInteractionService.OpenNetworkView(IEnumerable<Entity> entities) {
            // Opens an ad hoc network of the given entities, using the session cast to
            // ProjectSession.
            DefaultOpenNetworkViewService.OpenAdHocNetwork((ProjectSession)Session, entities, UiService);
        }

        void IManagerViewModelInteractionService.CreateAndOpenReport(ReportType reportType) {
            CreateAndOpenReport(reportType);
        }

        IBasicUiService IManagerViewModelInteractionService.UiService { get { return UiService; } }

        /// <summary>
        /// Skips the assignment when the same grouping instance is already set. A grouping whose
        /// ColumnName is null or empty clears grouping by storing null.
        /// </summary>
        public void GroupItemsList(ListViewGrouping grouping) {
            if(ItemsList != null && (!ReferenceEquals(ItemsList.ListGrouping, grouping))) {
                ItemsList.ListGrouping = string.IsNullOrEmpty(grouping.ColumnName) ? null : grouping;
            }
        }

        /// <summary>
        /// Creates a group of the entity/item type as long as the type is supported.
        /// </summary>
        /// <param name="entities">Entities to add to the new Group.</param>
        /// <returns>The newly Created Group.</returns>
        Group IManagerViewModelInteractionService.CreateGroup(IEnumerable<Entity> entities) {
            // The first entity decides the group kind; First() throws on an empty sequence. Any
            // type other than memo, quotation or tag produces a document group.
            var sampleEntity = entities.First();

            switch(sampleEntity.EntityType) {
            case EntityType.Memo:
                return CreateGroup<MemoGroup, Memo>(entities);
            case EntityType.Quotation:
                return CreateGroup<QuotationGroup, Quotation>(entities);
            case EntityType.Tag:
                return CreateGroup<TagGroup, Tag>(entities);
            }

            return CreateGroup<DocumentGroup, Document>(entities);
        }

        /// <typeparam name="G">Group Type</typeparam>
        /// <typeparam name="M">Item Type</typeparam>
        /// <param name="entities">Entities to be added to new group</param>
        protected G CreateGroup<G, M>(IEnumerable<Entity> entities) where G : Group where M : Entity {
            // OfType<M> drops entities that do not match the chosen item type, so a mixed
            // selection yields a group of only the first entity's kind. A null return means the
            // service reported it is not capable of running.
            var createService = RENVETIX.ElsaTia.UI.Services.NewGroupService<G, M>.Execute(Session, new RENVETIX.ElsaTia.UI.Services.NewGroupService<G, M>.Parameters<M>(entities.OfType<M>(), UiService));
            if(!createService.Merit.IsCapable)
                return null;
            return createService.Result;
        }

        /// <summary>
        /// Shows the create dialog and returns the client's group only when the dialog is
        /// confirmed; a cancel or a null result returns null.
        /// </summary>
        Entity IManagerViewModelInteractionService.CreateGroup(CreateGroupDialogClient client) {
            CreateDialog createDialog = new CreateDialog(client);
            bool? result = UiService.ShowDialog(createDialog);
            if(result ?? false) {
                return client.GetGroup();
            } 

            return null;
        }

        /// <summary>
        /// Exactly one group gets the singular message with its name. Any other count, including
        /// zero, gets the plural message listing each name on its own tab-indented line, e.g. two
        /// groups A and B give a tab, A, a line break, a tab, B and a line break.
        /// </summary>
        void IManagerViewModelInteractionService.ReportNotDeletedGroups(List<Group> notDeleted) {
            string message;
            UiString title;

            if(notDeleted.Count == 1) {
                message = string.Format((string)NotDeletedGroupReason, notDeleted.First().Name);
                title = UiStrings.Manager__ReportNotDeletedGroups__title.UiString();
            } else {
                string groups;
                using(var sw = new StringWriter()) {
                    foreach(var group in notDeleted) {
                        sw.WriteLine("\t{0}".NlsNeutral(), group.Name);
                    }
                    groups = sw.ToString();
                }

                message = string.Format((string)NotDeletedGroupsReason, groups);
                title = UiStrings.Manager__ReportNotDeletedGroups__title2.UiString();
            }

            UiService.Inform((UiString)message, title);
        }

        /// <summary>
        /// Virtual so subclasses can supply their own wording; the strings are used as format
        /// strings with the name or name list as {0}.
        /// </summary>
        protected virtual UiString NotDeletedGroupReason { get => UiStrings.Manager__get_NotDeletedGroupReason.UiString(); }
        protected virtual UiString NotDeletedGroupsReason { get => UiStrings.Manager__get_NotDeletedGroupsReason.UiString(); }

        /// <summary>
        /// Leaves the current tab alone when it is one of this manager's tabs; otherwise selects
        /// the first tab. Nothing happens without a primary item or when there are no tabs.
        /// </summary>
        void IManagerViewModelInteractionService.SelectContextualRibbonTab() {
            if(PrimaryItem == null) return;

            var selected = PrimaryItem.SelectedRibbonTabItemName;
            if(RibbonTabs.Any(tab => tab.ActualName == selected)) return;

            var firstTab = RibbonTabs.FirstOrDefault()?.ActualName;
            if (firstTab != null) PrimaryItem?.SelectRibbonTabItem(firstTab);
        }

        #region Coding

        public PopupControl CodingPopup {
            get { return (PopupControl)GetValue(CodingPopupProperty); }
            set { SetValue(CodingPopupProperty, value); }
        }

        public static readonly DependencyProperty CodingPopupProperty = DependencyProperty.Register(
                                                                                            "CodingPopup", typeof(PopupControl), typeof(Manager), new PropertyMetadata(null));

        #endregion

        #region DND

        /// <summary>
        /// Boolean application setting whose identity is the GUID and whose default is true.
        /// </summary>
        public static readonly ApplicationSetting<bool> ActivateContextualRibbonTabOnSelectionSetting = new ApplicationSetting<bool>(
                                                new BooleanSettingDefinition(
                                                        new Guid("{6CBEF6EB-95DD-46A0-AD97-FF4A0108D599}".NlsNeutral()), 
                                                        true
                                                )
                                            );

        #endregion

        #region Handlers

        /// <summary>
        /// Routed event handler that forwards the removal to the view model when one exists.
        /// </summary>
        internal void RemoveItemsFromGroup(object sender, RoutedEventArgs e) {
            if (ViewModel != null) {
                ViewModel.RemoveItemsFromGroup();
            }
        }
        
        /// <summary>
        /// Only a LegacyManagerViewModel gets keyboard shortcuts on the ribbon: Delete runs its
        /// delete command and F2 its rename command. Other view models get no key bindings here.
        /// </summary>
        protected override void OnRibbonCreated(Ribbon ribbon) {
            base.OnRibbonCreated(ribbon);

            var viewModel = ViewModel as LegacyManagerViewModel;

            if (viewModel != null) {
                ribbon.InputBindings.Add(new System.Windows.Input.KeyBinding(viewModel.DeleteItemsCommand, System.Windows.Input.Key.Delete, System.Windows.Input.ModifierKeys.None));
                ribbon.InputBindings.Add(new System.Windows.Input.KeyBinding(viewModel.RenameItemCommand, System.Windows.Input.Key.F2, System.Windows.Input.ModifierKeys.None));
            }
        }

        #endregion
    }
}
