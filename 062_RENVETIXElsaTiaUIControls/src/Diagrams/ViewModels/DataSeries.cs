/*
 * Plain holder for one chart series: its entity, label, color and observable list of points.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels
{
    class DataSeries : ViewModel
    {
        public Entity Entity { get; set; }
        public string Label { get; set; }
        public Color Color { get; set; }
        public bool HasColor { get; set; }
        /// <summary>
        /// Not created here; whoever builds the series must assign the list.
        /// </summary>
        public ObservableCollection<DataPoint> Values { get; set; }
    }
}
