/*
 * Wraps a backend document. On construction it reads the page count and bookmarks once and creates
 * one PdfPage per page, numbered from 1. Pages route their Load and Unload calls back here, and
 * the loaded state is checked before the backend is called. Close unloads any loaded page and then
 * closes the backend, and Dispose runs Close once.
 */
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;
using System.Windows;

namespace RENVETIX.ElsaTia.PDF {
    public class PdfDocument : IPdfDocument, IDisposable {
        private readonly IPdfDocumentImplementation Implementation;
        /// <summary>
        /// Index i holds page number i + 1. The array is sized from PageCount in the constructor
        /// and never resized.
        /// </summary>
        private readonly PdfPage[] Pages;
        private List<PdfBookmark> Bookmarks;
        private bool DisposedValue;

        public PdfPageRenderOption RenderOptions { get; }
        public int PageCount { get; }

        internal PdfDocument(IPdfDocumentImplementation implementation, PdfPageRenderOption options) {
            Contract.RequiresNotNull(implementation, nameof(implementation));
            Implementation = implementation;
            RenderOptions = options;
            // PageCount is captured once, so the array size, the GetPage bounds and
            // InitializePages all agree on one value.
            PageCount = Implementation.PageCount;
            Pages = new PdfPage[PageCount];
            ReadBookmarks();
            InitializePages();
        }
        private void InitializePages() {
            // Page numbers are 1-based. For PageCount 3, this asks the backend for pages 1, 2 and
            // 3 and stores them at indexes 0, 1 and 2.
            for (int i = 1; i <= Pages.Length; i++) {
                var implementation = Implementation.GetPageImplementation(i);
                Pages[i - 1] = new PdfPage(implementation, this);
            }
        }
        private void ReadBookmarks() {
            Bookmarks = Implementation.ReadBookmarks();
        }
        public void Close() {
            // UnloadPage skips pages that are not loaded. Close can be called more than once
            // directly; only Dispose is guarded by DisposedValue.
            foreach (var page in Pages) {
                UnloadPage(page);
            }
            Implementation.Close();
        }
        internal void LoadPage(PdfPage page) {
            Contract.RequiresNotNull(page, nameof(page));
            // An already loaded page is not passed to the backend again, so a repeated Load on a
            // loaded page does not reach it.
            if (page.IsLoaded)
                return;
            Implementation.LoadPage(page.Implementation);
        }
        internal void UnloadPage(PdfPage page) {
            Contract.RequiresNotNull(page, nameof(page));
            if (!page.IsLoaded)
                return;
            Implementation.UnloadPage(page.Implementation);
        }
        public IPdfPage GetPage(int pageNumber) {
            // Out-of-range numbers, including 0 and negatives, return null instead of throwing.
            // GetPage(PageCount) returns the last element.
            if (pageNumber < 1 || pageNumber > PageCount)
                return null;
            return Pages[pageNumber - 1];
        }
        public IReadOnlyList<IPdfPage> GetPages() {
            // Returns the internal array itself as a read-only list. Arrays implement
            // IReadOnlyList, so no copy is made.
            return Pages;
        }
        public IReadOnlyList<PdfBookmark> GetBookmarks() {
            return Bookmarks;
        }
        protected virtual void Dispose(bool disposing) {
            if (!DisposedValue) {
                if (disposing) {
                    Close();
                }
                DisposedValue = true;
            }
        }
        public void Dispose() {
            Dispose(true);
        }
    }
}
