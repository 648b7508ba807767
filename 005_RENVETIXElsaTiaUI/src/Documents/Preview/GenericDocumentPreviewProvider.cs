/*
 * Preview provider for one media content type that builds its visuals through a factory given at
 * construction. GetMerit decides whether a source fits; CreateVisual calls the factory with the
 * previewer's session and display parameters; Display, Clear and DisposeVisual cast the visual
 * back to TVisual and forward to its IPreviewVisual members, so a visual passed in must be one
 * this provider created.
 */
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;

namespace RENVETIX.ElsaTia.UI.Documents.Preview
{
    public class GenericDocumentPreviewProvider<TVisual> : IDocumentPreviewProvider
        where TVisual : Visual, IPreviewVisual
    {
        public GenericDocumentPreviewProvider(MediaContentType acceptedMediaContentType, Func<ProjectUiSession, PreviewDisplayParameters, TVisual> visualFactory)
        {
            Contract.RequiresNotNull(visualFactory);

            AcceptedMediaContentType = acceptedMediaContentType;
            VisualFactory = visualFactory;
        }

        #region IDocumentPreviewProvider Members

        /// <summary>
        /// Checks in order that the source, its Medium and the medium's CurrentContentHandle are
        /// non-null and that Medium.MediaType equals AcceptedMediaContentType; any failure gives
        /// Uncapable, otherwise Normal. Example: a medium of the accepted type but without a
        /// content handle yields Uncapable.
        /// </summary>
        public virtual PreviewMerit GetMerit(IPreviewer previewer, Source source, ILocation location)
        {
            if (source == null)
            {
                return PreviewMerit.Uncapable;
            }

            if (source.Medium == null)
            {
                return PreviewMerit.Uncapable;
            }

            if (source.Medium.CurrentContentHandle == null)
            {
                return PreviewMerit.Uncapable;
            }

            if (source.Medium.MediaType != AcceptedMediaContentType)
            {
                return PreviewMerit.Uncapable;
            }

            return PreviewMerit.Normal;
        }

        public virtual Visual CreateVisual(IPreviewer previewer)
        {
            // Whatever DisplayParameters the previewer holds at this moment, possibly null, are
            // passed to the factory.
            return VisualFactory(previewer.Session, previewer.DisplayParameters);
        }

        public virtual void Display(IPreviewer previewer, Visual visual, Source source, ILocation location, bool forceUpdate)
        {
            ((TVisual)visual).Display(previewer, source, location, forceUpdate);
        }

        public virtual void Display(IPreviewer previewer, Visual visual, LocationContext context, bool forceUpdate)
        {
            ((TVisual)visual).Display(previewer, context, forceUpdate);
        }

        public virtual void Clear(IPreviewer previewer, Visual visual)
        {
            ((TVisual)visual).Clear(previewer);
        }

        public virtual void DisposeVisual(IPreviewer previewer, Visual visual)
        {
            ((TVisual)visual).Dispose(previewer);
        }

        #endregion

        #region Special

        public readonly MediaContentType AcceptedMediaContentType;
        public readonly Func<ProjectUiSession, PreviewDisplayParameters, TVisual> VisualFactory;

        #endregion
    }
}
