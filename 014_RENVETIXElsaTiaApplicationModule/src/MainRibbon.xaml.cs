/*
 * Ribbon for the visualization module. Its button adds a tab captioned "Visualizer" that holds
 * CrgPrimaryContent to the active region of the main window's primary content.
 */
using Fluent;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Crg;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.UI;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization
{
    /// <summary>
    /// Interaction logic for MainRibbon.xaml
    /// </summary>
    public partial class MainRibbon : RENVETIX.ElsaTia.UI.Ribbons.Ribbon
    {
        private readonly ProjectUiSession Session;

        public MainRibbon()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The parameterless constructor leaves Session null; the click handler reads Session, so
        /// it needs this constructor.
        /// </summary>
        public MainRibbon(ProjectUiSession session) : this()
        {
            Session = session;
        }

        #region General
        private void TestVisualization_Click(object sender, RoutedEventArgs e)
        {
            AddPrimaryItemParameters parameters = new(StringExtensions.NlsNeutral("Visualizer").UiString(), new CrgPrimaryContent(), false);
            Session.MainWindow.PrimaryContent.ActiveRegion.AddItem(parameters);
        }
        #endregion
    }
}
