/*
 * Disposable paginator limited to a page range, with a page cache that can be cleared.
 */
using System;
namespace RENVETIX.ElsaTia.UI.Documents.Printing {
	public interface IRangedPaginator : IDisposable {
		void ClearPageCache();

		int StartPageNumber { get; set; }
		int EndPageNumber { get; set; }

		void UpdatePageRange(int firstPageNumber, int lastPageNumber);
	}
}
