/*
 * User control that draws one coder as an icon filled with that coder's brush, accepting either
 * coder view-model type; without a coder, no fill is set here.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2
{
    public partial class CoderIconControl : UserControl
    {
        public CoderIconControl()
        {
            InitializeComponent();
        }
        public CoderIconControl(Coder coder)
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates UserIcon.
            UserIcon.Fill = coder.ColorBrush;
        }

        /// <summary>
        /// Shows a coder of the first agreement module.
        /// </summary>
        public CoderIconControl(Icr.ViewModel.Coder coder)
        {
            InitializeComponent();
            UserIcon.Fill = coder.ColorBrush;
        }
    }
}
