/*
 * Code-behind of a WPF control that shows the available match sets and reports which one is
 * picked. Assigning MatchesViewModels sets NoMatchesAvailable for the empty state and selects the
 * set flagged as summary. Any change of SelectedMatchesViewModel, whether from that step or from
 * the view, is passed on to ParentControl.MatchesSelected. The empty-state title, description and
 * icon are plain dependency properties for the XAML to bind.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Internals
{
    /// <summary>
    /// Interaction logic for MatchesControl.xaml
    /// </summary>
    public partial class MatchesControl : UserControl
    {
        public MatchesControl()
        {
            // The control is its own DataContext, set before InitializeComponent so the XAML
            // bindings resolve against these dependency properties.
            this.DataContext = this;
            this.InitializeComponent();
        }

        #region MatchesParent
        /// <summary>
        /// The owner that receives selection changes. It has to be set before any selection
        /// happens, because MatchesSelected calls it directly.
        /// </summary>
        public static readonly DependencyProperty ParentControlProperty = DependencyProperty.Register(
            nameof(ParentControl),
            typeof(IMatchesParent),
            typeof(MatchesControl),
            new PropertyMetadata(null));

        public IMatchesParent ParentControl
        {
            get => (IMatchesParent)GetValue(ParentControlProperty);
            set => SetValue(ParentControlProperty, value);
        }
        #endregion

        #region MatchesViewModel
        /// <summary>
        /// The change callback runs only when a different list is assigned; adding items to or
        /// removing items from the current list does not update the empty state or the selection.
        /// </summary>
        public static readonly DependencyProperty MatchesViewModelsProperty =
            DependencyProperty.Register(
                nameof(MatchesViewModels),
                typeof(List<IMatchesViewModel>),
                typeof(MatchesControl),
                new PropertyMetadata(null, MatchesChanged));

        public List<IMatchesViewModel> MatchesViewModels
        {
            get => (List<IMatchesViewModel>)GetValue(MatchesViewModelsProperty);
            set => SetValue(MatchesViewModelsProperty, value);
        }

        private static void MatchesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MatchesControl)d).MatchesChanged();
        }

        private void MatchesChanged()
        {
            // Reads Count directly, so the list must be non-null whenever it is assigned.
            NoMatchesAvailable = (MatchesViewModels.Count == 0);
            // Select the summary
            IMatchesViewModel summary = MatchesViewModels.FirstOrDefault(m => m.IsSummary);
            // Without a summary, the previous selection stays as it is.
            if (summary != null)
            {
                SelectedMatchesViewModel = summary;
            }
        }
        #endregion

        #region Selected
        /// <summary>
        /// WPF calls MatchesSelected only when the selected value actually changes, so reassigning
        /// the same set does not notify the parent again.
        /// </summary>
        public static readonly DependencyProperty SelectedMatchesViewModelProperty =
            DependencyProperty.Register(
                nameof(SelectedMatchesViewModel),
                typeof(IMatchesViewModel),
                typeof(MatchesControl),
                new PropertyMetadata(null, MatchesSelected));

        public IMatchesViewModel SelectedMatchesViewModel
        {
            get => (IMatchesViewModel)GetValue(SelectedMatchesViewModelProperty);
            set => SetValue(SelectedMatchesViewModelProperty, value);
        }
        #endregion

        #region EmptyState
        public static readonly DependencyProperty EmptyStateTitleProperty = DependencyProperty.Register(
            nameof(EmptyStateTitle),
            typeof(UiString),
            typeof(MatchesControl),
            new PropertyMetadata(UiString.Empty));

        public UiString EmptyStateTitle
        {
            get => (UiString)GetValue(EmptyStateTitleProperty);
            set => SetValue(EmptyStateTitleProperty, value);
        }

        public static readonly DependencyProperty EmptyStateDescriptionProperty = DependencyProperty.Register(
            nameof(EmptyStateDescription),
            typeof(UiString),
            typeof(MatchesControl),
            new PropertyMetadata(UiString.Empty));

        public UiString EmptyStateDescription
        {
            get => (UiString)GetValue(EmptyStateDescriptionProperty);
            set => SetValue(EmptyStateDescriptionProperty, value);
        }

        /// <summary>
        /// Set from code in MatchesChanged; it stays at the default false until a list arrives.
        /// </summary>
        public static readonly DependencyProperty NoMatchesAvailableProperty = DependencyProperty.Register(
            nameof(NoMatchesAvailable),
            typeof(bool),
            typeof(MatchesControl),
            new PropertyMetadata(false));

        public bool NoMatchesAvailable
        {
            get => (bool)GetValue(NoMatchesAvailableProperty);
            set => SetValue(NoMatchesAvailableProperty, value);
        }

        public static readonly DependencyProperty EmptyStateIconProperty = DependencyProperty.Register(
            nameof(EmptyStateIcon),
            typeof(ImageSource),
            typeof(MatchesControl),
            new PropertyMetadata(null));

        public ImageSource EmptyStateIcon
        {
            get => (ImageSource)GetValue(EmptyStateIconProperty);
            set => SetValue(EmptyStateIconProperty, value);
        }

        #endregion

        private static void MatchesSelected(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MatchesControl)d).MatchesSelected();
        }

        /// <summary>
        /// Forwards the new selection, which is null when the property is cleared.
        /// </summary>
        private void MatchesSelected()
        {
            ParentControl.MatchesSelected(SelectedMatchesViewModel);
        }
    }
}
