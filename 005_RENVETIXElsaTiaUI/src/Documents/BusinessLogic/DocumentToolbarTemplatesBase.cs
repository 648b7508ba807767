using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.I18N;
using RENVETIX.ElsaTia.UI.ToolBars;
using Fluent;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic
{
    /// <summary>
    /// Document toolbar templates base.
    /// </summary>
    public class DocumentToolbarTemplatesBase : ToolbarTemplateCollection
    {
		#region Properties

        /// <summary>
        /// Gets the <see cref="DocumentViewerHost"/> which is the parent of
        /// this <see cref="ToolbarTemplateCollection"/>.
        /// </summary>
        /// <value>The document viewer host.</value>
        public DocumentViewerHost DocumentViewerHost
        {
            // Read-only and set only by the constructor taking a host.
            get;
        }

        #endregion
    
        #region Construction

        /// <summary>
        /// Used by the XAML parser; leaves DocumentViewerHost null.
        /// </summary>
        public DocumentToolbarTemplatesBase() : base()
        {
        }

        public DocumentToolbarTemplatesBase(DocumentViewerHost host)
            : this()
        {
            // The host is fixed for the collection's lifetime.
            DocumentViewerHost = host;
        }
		
		#endregion
	  }
}
