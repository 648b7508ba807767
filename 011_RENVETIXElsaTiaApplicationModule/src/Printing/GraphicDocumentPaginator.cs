/*
 * Serves a single-page WPF print or preview document whose page visual comes from the owning
 * PrintDocumentBuilder. GetPage turns WPF's zero-based page index into a one-based number and asks
 * the builder for a visual. That visual is cached, so later calls return the same visual until
 * ClearPageCache drops it. The page size is set when the paginator is created.
 */
#region

using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using RENVETIX.ElsaTia.UI.Documents.Printing;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics.Printing
{
    public class GraphicDocumentPaginator : DocumentPaginator, IRangedPaginator, IDisposable
    {
        #region Fields

        /// <summary>
        /// Cached visual for the single page. It is null until the first GetPage call and again
        /// after ClearPageCache.
        /// </summary>
        private Visual PageVisual;

        #endregion

        #region Constructors and Destructors

        public GraphicDocumentPaginator(PrintDocumentBuilder builder, Size pageSize)
        {
            Builder         = builder;
            this.PageSize   = pageSize;
            StartPageNumber = 1;
            EndPageNumber   = 1;
        }

        #endregion

        #region Properties

        public PrintDocumentBuilder Builder { get; }
        public override bool IsPageCountValid => true;
        /// <summary>
        /// Reports a fixed single page, and the count is always valid, so WPF has no pagination to
        /// wait for.
        /// </summary>
        public override int PageCount => 1;
        public override Size PageSize { get; set; }
        public override IDocumentPaginatorSource Source => Builder;

        public int StartPageNumber { get; set; }
        public int EndPageNumber { get; set; }

        #endregion

        #region Public methods

        public void ClearPageCache()
        {
            PageVisual = null;
        }
        public void Dispose()
        {

        }
        public override DocumentPage GetPage(int pageNumber)
        {
            // WPF indexes pages from 0, and adding 1 passes index 0 on as page 1.
            var pageVisual = GetPageVisual(pageNumber + 1);
            var documentPage = new DocumentPage(pageVisual);
            return documentPage;
        }

        public void UpdatePageRange(int firstPageNumber, int lastPageNumber)
        {

        }
        #endregion

        private Visual GetPageVisual(int pageNumber)
        {
            // Only the first call after creation or after ClearPageCache builds a visual. The
            // visual built for that page number is returned for any number until the cache is
            // cleared.
            if (PageVisual == null)
            {
                PageVisual = Builder.CreatePageVisual(pageNumber);
            }
            return PageVisual;
        }
    }
}
