/*
 * Code-behind for a WPF view that selects documents and codes. It passes check-state changes from
 * four lists, and mouse-downs on list views, to a SelectDocumentsViewModel taken from DataContext.
 * If DataContext is any other type, it does nothing. On Loaded it binds Delete and F2 to the view
 * model's commands, expands the tree path to each configured query code when not in document
 * scope, and hides the document-scope column when the view model says so. Line height and spacing
 * are copied from the current color theme and kept in step through property-change handlers.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    /// <summary>
    /// Interaction logic for SelectDocuments.xaml
    /// </summary>
    public partial class SelectDocuments : UserControl, IProjectUiSessionAwareItem
    {

        /// <summary>
        /// Exposes the view model's session through the interface only, and yields null until
        /// DataContext holds a SelectDocumentsViewModel.
        /// </summary>
        ProjectUiSession IProjectUiSessionAwareItem.Session
        {
            get
            {
                SelectDocumentsViewModel viewModel = DataContext as SelectDocumentsViewModel;
                if (viewModel != null)
                {
                    return viewModel.ProjectUiSession;
                }
                return null;
            }
        }
        /// <summary>
        /// Defaults to 26.0, but the constructor replaces it with the theme's value as soon as the
        /// control is built.
        /// </summary>
        public static readonly DependencyProperty LineHeightProperty =
            DependencyProperty.Register(nameof(LineHeight), typeof(double), typeof(SelectDocuments), new PropertyMetadata(26.0));

        public double LineHeight
        {
            get { return (double)GetValue(LineHeightProperty); }
            set { SetValue(LineHeightProperty, value); }
        }


        /// <summary>
        /// Registered without metadata, so its default is a zero Thickness until the constructor
        /// copies in the theme value.
        /// </summary>
        public static readonly DependencyProperty LineSpacingProperty =
            DependencyProperty.Register(nameof(LineSpacing), typeof(Thickness), typeof(SelectDocuments));


        public Thickness LineSpacing
        {
            get { return (Thickness)GetValue(LineSpacingProperty); }
            set { SetValue(LineSpacingProperty, value); }
        }

        public SelectDocuments()
        {
            // Theme values are set before InitializeComponent, so they are already in place when
            // the XAML content is built.
            InitializeLineSpacing();
            InitializeComponent();
        }

        private void RegisterKeyBindings(SelectDocumentsViewModel viewModel)
        {
            InputBindings.Add(new KeyBinding(viewModel.KeyBindingDeleteCommand, Key.Delete, ModifierKeys.None));
            InputBindings.Add(new KeyBinding(viewModel.KeyBindingRenameCommand, Key.F2, ModifierKeys.None));
        }

        /// <summary>
        /// Each of the four CheckedItemsChanged handlers works the same way: it casts the args to
        /// CheckedItemsEventArgs and hands CkeckedItems to the matching view-model method.
        /// </summary>
        private void DocumentGroupModelList_CheckedItemsChanged(object sender, EventArgs e)
        {
            SelectDocumentsViewModel viewModel = DataContext as SelectDocumentsViewModel;
            if (viewModel != null)
            {
                var eventArgs = e as CheckedItemsEventArgs;

                viewModel.CheckedDocumentGroupItemsChanged(eventArgs.CkeckedItems);
            }
        }

        private void DocumentModelList_CheckedItemsChanged(object sender, EventArgs e)
        {
            SelectDocumentsViewModel viewModel = DataContext as SelectDocumentsViewModel;
            if (viewModel != null)
            {
                var eventArgs = e as CheckedItemsEventArgs;

                viewModel.CheckedDocumentItemsChanged(eventArgs.CkeckedItems);
            }
        }

        private void CodeGroupModelList_CheckedItemsChanged(object sender, EventArgs e)
        {
            SelectDocumentsViewModel viewModel = DataContext as SelectDocumentsViewModel;
            if (viewModel != null)
            {
                var eventArgs = e as CheckedItemsEventArgs;

                viewModel.CheckedCodeGroupItemsChanged(eventArgs.CkeckedItems);
            }
        }

        private void CodeModelList_CheckedItemsChanged(object sender, EventArgs e)
        {
            SelectDocumentsViewModel viewModel = DataContext as SelectDocumentsViewModel;
            if (viewModel != null)
            {
                var eventArgs = e as CheckedItemsEventArgs;
                viewModel.CheckedCodeItemsChanged(eventArgs.CkeckedItems);
            }
        }

        private void SelectDocuments_Loaded(object sender, RoutedEventArgs e)
        {
            SelectDocumentsViewModel viewModel = DataContext as SelectDocumentsViewModel;
            if (viewModel != null)
            {
                // Key bindings need the view model's commands, so they are added here, once a view
                // model is found in DataContext.
                this.RegisterKeyBindings(viewModel);
                // Outside document scope, each code in the query configuration has its chain of
                // parents expanded in CodeList.
                if (!viewModel.IsDocumentScope)
                {
                    var allTagViewModels = viewModel.AllCodeViewModels;
                    foreach (Tag tag in viewModel.Configuration.CodesForQuery)
                    {
                        ExpandParent(tag, allTagViewModels);
                    }
                } 
                if (!viewModel.IsDocumentScopeVisible)
                {
                    // A zero-width column hides the document-scope pane but keeps the grid's
                    // column layout intact.
                    PART_DocumentScope.Width = new GridLength(0);
                }
            }

        }

        /// <summary>
        /// Recurses to the root before acting, so expansion runs top-down: for tag C under B under
        /// A, it expands A, then B, then C. A level with no matching TagViewModel in tagModels is
        /// skipped, but its ancestors are still expanded.
        /// </summary>
        private void ExpandParent(Tag tag, HashSet<TagViewModel> tagModels)
        {
            if (tag.Parent != null)
            {
                ExpandParent(tag.Parent, tagModels);
            }
            var tagVm = tagModels.FirstOrDefault(o => o.Tag == tag);
            if (tagVm != null)
            {
                this.CodeList.ExpandCollapseItem(tagVm, true);
            }
        }

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            SelectDocumentsViewModel viewModel = DataContext as SelectDocumentsViewModel;
            if (viewModel != null)
            {
                var source = e.OriginalSource as DependencyObject;
                if (source != null)
                {
                    // The view's Name tells the view model which list was clicked; clicks whose
                    // source has no GenericListView returned by GetParentByType are ignored.
                    if (source.GetParentByType(typeof(GenericListView)) is GenericListView view)
                    {
                        viewModel.HandleListViewMouseDown(view.Name);
                    }
                }
            }
        }

        public void InitializeLineSpacing()
        {
            var theme = ColorThemeManager.Current;
            this.LineSpacing = theme.LineSpacing;
            this.LineHeight = theme.LineHeight;
            // PropertyChangedEventManager holds these handlers weakly, so the theme does not keep
            // this control alive; each handler listens for one property name only.
            PropertyChangedEventManager.AddHandler(theme, LineHeightChanged, nameof(theme.LineHeight));
            PropertyChangedEventManager.AddHandler(theme, LineSpacingChanged, nameof(theme.LineSpacing));
        }

        private void LineSpacingChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Reads ColorThemeManager.Current rather than the sender, so it takes the value of
            // whichever theme is current.
            this.LineSpacing = ColorThemeManager.Current.LineSpacing;
        }

        private void LineHeightChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.LineHeight = ColorThemeManager.Current.LineHeight;
        }
    }
}
