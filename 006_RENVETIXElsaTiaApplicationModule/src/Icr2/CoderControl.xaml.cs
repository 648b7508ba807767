/*
 * User control that lists coders by binding a caller-supplied collection of either coder
 * view-model type straight to its list; the parameterless constructor leaves the list unbound.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2
{
    public partial class CoderControl : UserControl
    {
        public CoderControl()
        {
            InitializeComponent();
        }
        public CoderControl(ObservableCollection<Coder> coders)
        {
            InitializeComponent();
            // The collection itself is bound, not copied, so the list follows later additions and
            // removals in the observable collection.
            CodersList.ItemsSource = coders;
        }

        /// <summary>
        /// Lists the coders of the first agreement module.
        /// </summary>
        public CoderControl(ObservableCollection<Icr.ViewModel.Coder> coders)
        {
            InitializeComponent();
            CodersList.ItemsSource = coders;
        }
    }
}
