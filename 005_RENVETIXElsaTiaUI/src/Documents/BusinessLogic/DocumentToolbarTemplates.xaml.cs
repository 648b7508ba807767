using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.I18N;
using RENVETIX.ElsaTia.UI.ToolBars;
using Fluent;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic
{
	/// <summary>
	/// Interaction logic for DocumentToolbarTemplates.xaml
	/// </summary>
	public partial class DocumentToolbarTemplates : DocumentToolbarTemplatesBase
    {
        #region Construction

        /// <summary>
        /// Parameterless constructor for the XAML parser; the host stays null.
        /// </summary>
        public DocumentToolbarTemplates()
            : this(null)
        { }

        public DocumentToolbarTemplates(DocumentViewerHost host)
            : base(host)
        {
            // The host is already set by the base constructor when the XAML loads.
            InitializeComponent();
        }
		
		#endregion
    }
}
