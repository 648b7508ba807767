/*
 * Lays out an inclusive range of page numbers from a PdfPrintDocumentBuilder for WPF printing. A
 * zero-based page index maps to StartPageNumber plus the index. The builder creates each page
 * visual on first request, and the visual is cached by page number. Changing either end of the
 * range recomputes the page count at once. Cached visuals survive range changes and are removed
 * only by ClearPageCache. An optional work client receives a status line for each page requested.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Printing
{
	/// <summary>
	/// A paginator is responsible for laying out pages into presentation space.
	/// In a document viewer, this space is represented as a visual. 
	/// </summary>
	public class PdfDocumentPaginator : DocumentPaginator, IRangedPaginator, IDisposable
    {
		private int _StartPageNumber;
		private int _EndPageNumber;

		private bool _IsPageCountValid = false;
		private int _PageCount;

		public PdfDocumentPaginator(PdfPrintDocumentBuilder builder, int startPageNumber, int endPageNumber,
			Size pageSize, IWorkClient workClient = null)
		{
			Builder = builder;

			_StartPageNumber = startPageNumber;
			_EndPageNumber = endPageNumber;
			PageSize = pageSize;
			WorkClient = workClient;

			// Computing here makes PageCount valid as soon as the constructor returns.
			ComputePageCount();

			PageVisuals = new Dictionary<int, Visual>();
		}

		public PdfPrintDocumentBuilder Builder { get; }

		public int StartPageNumber
		{
			get => _StartPageNumber;
			set
			{
				// Setting the same value again leaves the count untouched.
				var changed = _StartPageNumber != value;
				_StartPageNumber = value;
				if (changed)
				{
					// startPageNumber has changed.  Invalidate our PageCount.
					_IsPageCountValid = false;
					ComputePageCount();
				}
			}
		}

		public int EndPageNumber
		{
			get => _EndPageNumber;
			set
			{
				var changed = _EndPageNumber != value;
				_EndPageNumber = value;
				if (changed)
				{
					// endPageNumber has changed.  Invalidate our PageCount.
					_IsPageCountValid = false;
					ComputePageCount();
				}
			}
		}

		#region DocumentPaginator
		public override IDocumentPaginatorSource Source => Builder;

		public override bool IsPageCountValid => _IsPageCountValid;

		public override int PageCount => _PageCount;

		public override Size PageSize { get; set; }

		public IWorkClient WorkClient { get; }

		public override void ComputePageCount()
		{
			// The range is inclusive: pages 3 to 7 give 5, and start 5 with end 4 gives 0.
			_PageCount = EndPageNumber - StartPageNumber + 1;
			_IsPageCountValid = true;
		}

		public override DocumentPage GetPage(int index)
		{
			// For example, index 0 with StartPageNumber 3 renders page 3.
			var pageNumber = StartPageNumber + index;
			ReportProgress(pageNumber);

			Visual visual = GetPageVisual(pageNumber);

			// If the builder returns no visual, no page is produced; that null result is also kept
			// in the cache.
			if (visual == null)
			{
				return null;
			}

			return new DocumentPage(visual);
		}

		private void ReportProgress(int pageNumber)
		{

			if (WorkClient == null)
			{
				return;
			}

			WorkClient.StatusText = (UiString)string.Format(UiStrings.Global__Rendering_page_〳0〵, pageNumber);
		}

		private readonly Dictionary<int, Visual> PageVisuals;

		private Visual GetPageVisual(int pageNumber)
		{
			if (!PageVisuals.ContainsKey(pageNumber))
			{
				// The first request builds the visual, and later requests for the same page number
				// reuse it.
				PageVisuals[pageNumber] = Builder.CreatePageVisual(pageNumber);
			}

			return PageVisuals[pageNumber];
		}

		public void ClearPageCache()
		{
			PageVisuals.Clear();
		}

		#endregion

		#region IDisposable
		/// <summary>
		/// We don't free up any resources in this paginator
		/// but the interface requires a method to be implemented
		/// </summary>
		public void Dispose() 
		{ 
			// do nothing 
		}
		#endregion

		#region IRangedPaginator

		public void UpdatePageRange(int firstPageNumber, int lastPageNumber)
		{
			// Each setter recomputes the count, so it is computed again after the start changes
			// and once more after the end changes.
			StartPageNumber = firstPageNumber;
			EndPageNumber = lastPageNumber;
		}

		#endregion
	}
}
