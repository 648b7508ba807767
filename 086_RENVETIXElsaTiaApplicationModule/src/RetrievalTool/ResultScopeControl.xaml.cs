/*
 * Code-behind whose behavior comes wholly from its XAML; the constructor only loads that markup.
 */
using RENVETIX.ElsaTia.Model.BusinessModel;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
    {
    /// <summary>
    /// Interaction logic for ResultScopeControl.xaml
    /// </summary>
    public partial class ResultScopeControl : UserControl
        {
        #region Constructor
        public ResultScopeControl()
            {
            this.InitializeComponent();
            }
        #endregion Constructor
        }
    }
