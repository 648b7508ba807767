/*
 * Code-behind for the document ribbon tab collection; its constructor loads the tabs declared in
 * the XAML.
 */
using Fluent;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Ribbons;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic
{
    /// <summary>
    /// Interaction logic for DocumentRibbonTabs.xaml
    /// </summary>
    public partial class DocumentRibbonTabs : RibbonTabsCollection
    {
        #region Construction

        public DocumentRibbonTabs()
        {
            InitializeComponent();
        }

        #endregion
    }
}
