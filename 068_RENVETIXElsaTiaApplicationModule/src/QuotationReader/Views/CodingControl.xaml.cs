/*
 * Code-behind for a coding view that only loads its XAML-defined layout in the constructor and
 * adds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views
{
    /// <summary>
    /// Interaction logic for CodingControl.xaml
    /// </summary>

    public partial class CodingControl : UserControl
    {
        public CodingControl()
        {
            InitializeComponent();
        }
    }
}
