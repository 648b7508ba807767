using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.ToolBars;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic
{
    /// <summary>
    /// Interaction logic for DocumentToolbarItems.xaml
    /// </summary>
    public partial class DocumentToolbarItems : ToolbarItemsCollection
    {
        #region Construction

        /// <summary>
        /// Loads the toolbar items declared in the matching XAML.
        /// </summary>
        public DocumentToolbarItems()
        {
            InitializeComponent();

        }
        #endregion
    }
}
