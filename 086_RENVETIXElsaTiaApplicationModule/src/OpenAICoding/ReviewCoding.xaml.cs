/*
 * Code-behind for the coding review page, which shows clustered codes in a graph control and lets
 * the user choose how many clusters to build. The session and data are bound whenever the page
 * becomes visible. Graph selection is forwarded to the view model, and the view model's loader
 * flag switches the graph's web view off and on. A cluster count typed into the text box or set
 * with the slider is parsed and, if valid, stored on the view model before clustering runs again.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    public partial class ReviewCoding : UserControl, IProjectUiSessionAwareItem
    {
        public ProjectUiSession Session { get; private set; }
        public ReviewCoding()
        {
            InitializeComponent();
            GraphControl.PropertyChanged += GraphControl_PropertyChanged;
        }

        /// <summary>
        /// Each time the page becomes visible it rebinds the session and reloads data. Hiding it
        /// detaches both handlers, and showing it attaches them again, so graph selection keeps
        /// reaching the view model after a hide.
        /// </summary>
        private void ReviewCoding_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is not ReviewCodingViewModel vm)
                return;

            if (e.NewValue is bool and true)
            {
                Session = vm.ProjectUiSession;
                GraphControl.Session = Session;
                vm.SetData(ProgressBar);
                vm.PropertyChanged += ViewModel_PropertyChanged;
                // The constructor already subscribed this handler, so removing it first keeps a
                // single subscription whether or not the page was hidden before.
                GraphControl.PropertyChanged -= GraphControl_PropertyChanged;
                GraphControl.PropertyChanged += GraphControl_PropertyChanged;
            }
            else
            {
                vm.PropertyChanged -= ViewModel_PropertyChanged;
                GraphControl.PropertyChanged -= GraphControl_PropertyChanged;
                vm.UnRegisterPropertyChangesEvents();
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ReviewCodingViewModel.ShowLoader):
                    if (sender is ReviewCodingViewModel vm)
                    {
                        // The web view stays disabled for as long as the loader is shown and is
                        // enabled again when the loader goes away.
                        if (vm.ShowLoader)
                            GraphControl?.DisableWebViewBrowser();
                        else
                            GraphControl?.EnableWebViewBrowser();
                    }
                    break;
            }
        }

        private void GraphControl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (DataContext is not ReviewCodingViewModel vm)
                return;

            switch (e.PropertyName)
            {
                case nameof(ReviewCoding.GraphControl.SelectedItemIDs):
                    // The selection is copied to an array before it is passed on. With no
                    // selection at all, the null-conditional gives null rather than an empty
                    // array.
                    var ids = GraphControl.SelectedItemIDs?.ToArray();
                    vm.UpdateSelection(ids);
                    break;
            }
        }

        #region ClusterForm

        private void TxtNumberOfClusters_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            var sourceText = e.Text;
            // Any non-digit in the composed text rejects the whole input, so typing "7" gets
            // through while a composition such as "7a" is dropped entirely.
            for (int loop = 0; loop < sourceText.Length; loop++)
            {
                if (!char.IsDigit(sourceText[loop]))
                {
                    e.Handled = true;
                    break;
                }
            }
        }

        private async void TxtNumberOfClusters_PreviewKeyDownAsync(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                await UpdateNumberOfClustersAsync();
            }
        }

        private async void ClusterSlider_PreviewMouseLeftButtonUpAsync(object sender, MouseButtonEventArgs e)
        {
            await UpdateNumberOfClustersAsync();
        }

        private async void ClusterSlider_PreviewKeyUpAsync(object sender, KeyEventArgs et)
        {
            await UpdateNumberOfClustersAsync();
        }

        private async Task UpdateNumberOfClustersAsync(CancellationToken cancellationToken = default)
        {
            // Empty or overflowing text fails int.TryParse and nothing happens. Unlike the
            // lost-focus handler, this path reclusters even when the count has not changed.
            if (DataContext is ReviewCodingViewModel vm && int.TryParse(txtNumberOfClusters.Text, out var numberOfClusters))
            {
                vm.NumberOfClusters = numberOfClusters;
                await vm.PerformClusteringAsync(cancellationToken);
            }
        }

        private async void txtNumberOfClusters_LostKeyboardFocusAsync(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (DataContext is ReviewCodingViewModel vm && int.TryParse(txtNumberOfClusters.Text, out var numberOfClusters))
            {
                // Leaving the box reclusters only on a real change: with 5 stored and "5" in the
                // box, nothing runs.
                if (vm.NumberOfClusters != numberOfClusters)
                {
                    vm.NumberOfClusters = numberOfClusters;
                    await vm.PerformClusteringAsync();
                }
            }
        }

        #endregion
    }
}
