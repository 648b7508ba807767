using Fluent;
using RENVETIX.ElsaTia.UI.Ribbons;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic
{
    /// <summary>
    /// Interaction logic for DocumentRibbonTemplates.xaml
    /// </summary>
    public partial class DocumentRibbonTemplates : DocumentRibbonTemplatesBase
    {
		#region Bindings

        /// <summary>
        /// Feeds SelectedSubAnnotation with the first item of the annotation manager's selection,
        /// so the ribbon follows single selection.
        /// </summary>
        private void BindProperties()
        {
			// Only the first selected sub annotation is used when several are selected.
			this.Bind(SelectedSubAnnotationProperty, this, source => source.DocumentViewerHost.AnnotationManager.SelectedSubAnnotations.FirstItem);
		}

		#endregion
    }

    /// <summary>
    /// Base class because the XAML parser only does code behind for complete classes
    /// </summary>
    public class DocumentRibbonTemplatesBase : RibbonTemplateCollection
    {
        #region Properties

        /// <summary>
        /// Gets the <see cref="DocumentViewerHost"/> which is the parent of
        /// this <see cref="RibbonTemplateCollection"/>.
        /// </summary>
        /// <value>The document viewer host.</value>
        public DocumentViewerHost DocumentViewerHost
        {
            get;
        }

        #endregion

        #region Construction

        /// <summary>
        /// For xaml parser only
        /// </summary>
        public DocumentRibbonTemplatesBase()
            : base()
        {
        }

        public DocumentRibbonTemplatesBase(DocumentViewerHost host)
            : this()
        {
            // The host is set only here; the parameterless constructor leaves it null.
            DocumentViewerHost = host;
        }

        #endregion
    }
}
