/*
 * Code-behind for the entity-selection page: it builds the XAML content and passes the entity
 * model list's checked items on to the page's view model.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    using System.Windows.Controls;

    using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;

    /// <summary>
    /// Interaction logic for SelectEntityPageView.xaml
    /// </summary>
    public partial class SelectEntityPageView : UserControl
    {
        public SelectEntityPageView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs only when the DataContext is a SelectEntityViewModel; the event args are cast to
        /// CheckedItemsEventArgs to reach the checked items.
        /// </summary>
        private void EntityRecognitionModelList_CheckedItemsChanged(object sender, System.EventArgs e)
        {
            var viewModel = this.DataContext as SelectEntityViewModel;

            if (viewModel != null)
            {
                var eventArgs = e as CheckedItemsEventArgs;

                viewModel.CheckedEntityModeltemsChanged(eventArgs.CkeckedItems);
            }
        }
    }
}
