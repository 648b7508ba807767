/*
 * Wraps an open native document and manages its pages. The constructor reads the page count and
 * each page's size, and builds one page object per page without opening any native page. LoadPage
 * opens a native page on demand and gives its handle to the page object. It keeps at most ten
 * loaded pages and unloads the earliest loaded first. Close, or Dispose, unloads every page and
 * then releases the document handle.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.PDF;

// ReSharper disable NotAccessedVariable

namespace RENVETIX.ElsaTia.FoxitPdfCProvider
{
	internal sealed class FpdfDocumentImplementation : IPdfDocumentImplementation, IDisposable
	{
		#region Constants

		/// <summary>
		/// Cap on LoadedPages: loading an eleventh page first unloads the page at index 0.
		/// </summary>
		private const int LoadedPagesMaximum = 10;

		#endregion

		#region Fields

		private readonly FpdfDocumentHandle Handle;

		/// <summary>
		/// Pages in the order they were loaded, oldest first; this order drives eviction.
		/// </summary>
		private readonly List<IPdfPageImplementation> LoadedPages;

		private readonly FpdfPageImplementation[] Pages;

		#endregion

		#region Properties

		public int PageCount
		{
			get { return Pages.Length; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Gives both collections a value; the public constructor then replaces Pages with an array
		/// of the real size.
		/// </summary>
		private FpdfDocumentImplementation()
		{
			LoadedPages = new List<IPdfPageImplementation>();
			Pages = new FpdfPageImplementation[0];
		}

		internal FpdfDocumentImplementation(FpdfDocumentHandle handle)
			: this()
		{
			Contract.RequiresNotNull(handle, "handle");

			Handle = handle;

			var pageCount = NativeMethods.FPDF_GetPageCount(Handle);
			Pages = new FpdfPageImplementation[pageCount];

			CreateAllPages();
		}

		#endregion

		#region Methods

		private void CreateAllPages()
		{
			// Page numbers start at 1 but native indices start at 0, so page 1 queries index 0.
			for (int p = PageCount, i = 1; i <= p; i++)
			{
				int sizeQueryResult;
				double w, h;
				sizeQueryResult = NativeMethods.FPDF_GetPageSizeByIndex(Handle, i - 1, out w, out h);
				// A failed size query gives the page a size of 0 by 0 instead of leaving it unset.
				if (sizeQueryResult == 0) { w = h = 0; }
				var page = new FpdfPageImplementation(i, w, h);
				Pages[i - 1] = page;
			}
		}

		public void Close()
		{
			foreach (var page in Pages)
			{
				// Pages are unloaded first so that their native handles close before the document
				// they came from.
				page.Unload();
			}
			Handle.Dispose();
		}

		/// <summary>
		/// The engine's entry points here read no bookmarks, so the list is empty.
		/// </summary>
		public List<PdfBookmark> ReadBookmarks()
		{
			return new List<PdfBookmark>();
		}

		public IPdfPageImplementation GetPageImplementation(int pageNumber)
		{
			// Valid numbers run from 1 to PageCount, so on a document with no pages every number
			// throws.
			if (pageNumber < 1 || pageNumber > PageCount) throw new ArgumentOutOfRangeException("pageNumber");

			return Pages[pageNumber - 1];
		}

		public void LoadPage(IPdfPageImplementation pageImplementation)
		{
			Contract.RequiresNotNull(pageImplementation, "pageImplementation");

			// An already loaded page keeps its place in LoadedPages, so eviction follows load
			// order, not use.
			if (pageImplementation.IsLoaded) return;

			var pageNumber = pageImplementation.Number - 1;

			var handle = NativeMethods.FPDF_LoadPage(Handle, pageNumber);
			FoxitSdk3Provider.CheckLastError();

			// If the native page did not open, the page stays unloaded and is not tracked.
			if (handle.IsInvalid) return;

			var implementation = pageImplementation as FpdfPageImplementation;
			if (implementation != null)
			{
				implementation.Handle = handle;
				implementation.PostLoad();
			}

			// With ten pages tracked, the one loaded earliest is unloaded before the new one is
			// added.
			if (LoadedPages.Count >= LoadedPagesMaximum)
			{
				var page = LoadedPages[0];
				LoadedPages.RemoveAt(0);
				page.Unload();
			}

			LoadedPages.Add(pageImplementation);
		}

		public void UnloadPage(IPdfPageImplementation pageImplementation)
		{
			Contract.RequiresNotNull(pageImplementation, "pageImplementation");

			if (!pageImplementation.IsLoaded) return;

			// Remove does nothing if the page is not in the list; Unload then closes its handles.
			LoadedPages.Remove(pageImplementation);
			pageImplementation.Unload();
		}

		#region IDisposable

		private bool disposedValue = false;
		/// <summary>
		/// Runs Close only on the first call; every later call does nothing.
		/// </summary>
		void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					Close();
				}

				disposedValue = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}
		#endregion
		#endregion
	}
}
