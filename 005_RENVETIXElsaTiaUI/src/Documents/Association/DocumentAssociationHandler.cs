using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.UI.Documents.Association
{
    /// <summary>
    /// Ties together the document viewers that show documents of one location table, so that they
    /// share that association.
    /// </summary>
    public class DocumentAssociationHandler
    {
        private readonly List<DocumentViewerHost> ViewerHosts = new List<DocumentViewerHost>();

        /// <summary>
        /// Makes a handler for <paramref name="association"/> with no viewer registered yet.
        /// </summary>
        public DocumentAssociationHandler(LocationTable association)
        {
            Contract.RequiresNotNull(association, nameof(association));
            Association = association;
        }

        /// <summary>
        /// The location table whose documents the registered viewers show.
        /// </summary>
        public LocationTable Association { get; }

        /// <summary>
        /// True when no viewer is registered any more.
        /// </summary>
        public bool IsUnused => ViewerHosts.Count == 0;

        /// <summary>
        /// Registers <paramref name="host"/> when the table relates its document: first
        /// <paramref name="exchangeAction"/> moves the host over from its previous handler, then the
        /// host is added. Returns false, and changes nothing, when the table does not relate the
        /// host's document.
        /// </summary>
        public bool RegisterViewerHost(DocumentViewerHost host, Action exchangeAction)
        {
            Contract.RequiresNotNull(host, nameof(host));
            Contract.RequiresNotNull(exchangeAction, nameof(exchangeAction));

            if (host.Document == null || !Association.RelatedDocuments.Contains(host.Document))
            {
                return false;
            }

            exchangeAction();

            if (!ViewerHosts.Contains(host))
            {
                ViewerHosts.Add(host);
            }
            return true;
        }

        /// <summary>
        /// Removes <paramref name="host"/> from the registered viewers.
        /// </summary>
        public void UnregisterViewerHost(DocumentViewerHost host)
        {
            Contract.RequiresNotNull(host, nameof(host));
            ViewerHosts.Remove(host);
        }
    }
}
