/*
 * Chart view model whose data comes from a DocumentsFromTagsCalculation over the inherited
 * Sources.
 */
using System.Collections.ObjectModel;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels
{
    class DocumentDistributionViewModel : EntityDistributionViewModel
    {
        public static ObservableCollection<DataSeries> ExampleDataSeries
        {
            get; private set;
        }

        public DocumentDistributionViewModel() : base()
        { }

        /// <summary>
        /// A fresh calculation is created for every recalculation, so each run sees the current
        /// Sources.
        /// </summary>
        protected override DataSeriesCalculation NewCalculation() => new DocumentsFromTagsCalculation(Sources);
    }
}
