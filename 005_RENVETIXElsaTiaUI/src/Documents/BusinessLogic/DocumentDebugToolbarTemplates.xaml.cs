/*
 * Code-behind for the debug toolbar templates of the document viewer. The parameterless
 * constructor passes a null host. The other constructor lets the base store the host, then loads
 * the XAML.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.I18N;
using RENVETIX.ElsaTia.UI.ToolBars;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic
{
	/// <summary>
	/// Interaction logic for DocumentDebugToolbarTemplates.xaml
	/// </summary>
	public partial class DocumentDebugToolbarTemplates : DocumentToolbarTemplatesBase
    {
        #region Construction

        public DocumentDebugToolbarTemplates()
            : this(null) { }
        
        public DocumentDebugToolbarTemplates(DocumentViewerHost host)
            : base(host)
        {
            InitializeComponent();
        }
        #endregion
    }
}
