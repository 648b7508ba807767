/*
 * Models a loaded PDF as an ordered list of pages, filled only through AddPage (in practice by
 * DocumentBuilder). Lookups use 1-based page numbers, and the text lookups skip pages whose
 * TextLength is zero. TextOptimizationNecessary starts true, and the builder clears it once a page
 * shows that optimization is not needed.
 */
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Pdf.Model;

public class CompactPdfDocument
{
    public IReadOnlyList<PdfModelPage> Pages => PageList;

    public int Length
    {
        get
        {
            // -1 marks the sum as not yet computed; the first read adds up every page's
            // AbsolutePageRange.Length and keeps the result for later reads.
            if (_Length == -1)
            {
                _Length = PageList.Select(each => each.AbsolutePageRange.Length).Aggregate(0, (total, pageLength) => total + pageLength);
            }

            return _Length;
        }
        private set
        {
            _Length = value;
        }
    }

    protected readonly List<PdfModelPage> PageList = new();

    private int _Length = -1;

    public CompactPdfDocument()
    {
        TextOptimizationNecessary = true;
    }

    public bool CheckAndFixCharacterIssues()
    {
        var fix = false;

        foreach (var each in Pages)
        {
            // Using |= rather than || makes every page run its own check; the result is true if at
            // least one page reported a fix.
            fix |= each.CheckAndFixCharacterIssues();
        }

        return fix;
    }
    public bool TextOptimizationNecessary { get; set; }

    public PdfModelPage GetPage(int number)
    {
        if (number < 1 || number > PageList.Count)
        {
            throw new ArgumentOutOfRangeException(nameof(number), $"Page number {number} is out of range. Valid range is 1 to {PageList.Count}.");
        }

        // Page numbers are 1-based, so page 3 is stored at index 2.
        return PageList[number - 1];
    }

    public PdfModelPage GetFirstPage()
    {
        // Throws ArgumentOutOfRangeException when the document has no pages; GetLastPage behaves
        // the same way.
        return Pages[0];
    }

    public PdfModelPage GetLastPage()
    {
        return Pages[Pages.Count - 1];
    }

    public PdfModelPage GetFirstTextPage()
    {
        // Returns null when no page has any text.
        return PageList.FirstOrDefault(p => p.TextLength > 0);
    }

    public PdfModelPage GetLastTextPage()
    {
        // The explicit type argument selects LINQ's lazy Enumerable.Reverse, not the in-place
        // List.Reverse, so PageList keeps its order.
        return PageList.Reverse<PdfModelPage>().FirstOrDefault(p => p.TextLength > 0);
    }

    public void AddPage(PdfModelPage page)
    {
        PageList.Add(page);
    }
}
