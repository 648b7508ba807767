/*
 * Base class for objects that lay out annotation groups as printable pages and expose them to WPF
 * printing through IDocumentPaginatorSource. The constructor stores the layout parameters,
 * appearance, color manager, unit converter, annotation groups and UI service. Subclasses set
 * paper size, layout settings, page count and orientation from UpdatePageLayout. They also supply
 * the paginator, preview and print preparation, and the visuals for each page. Changing the page
 * range first clears the drawing state of every annotation group.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Printing;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;
using System.Windows.Media;
using System.Windows.Documents;

namespace RENVETIX.ElsaTia.UI.Documents.Printing;
public abstract class PrintDocumentBuilder : IDocumentPaginatorSource
{
    public abstract DocumentPaginator DocumentPaginator { get; }
    public IDocumentPrintingLayoutParameters LayoutParameters { get; }
    public PrintLayoutSettings LayoutSettings { get; protected set; }
    public PageLayoutSettings PageLayoutSettings { get; protected set; }
    public DocumentUnitConverter DocumentUnitConverter { get; }
    public UserColorManager UserColorManager { get; protected set; }
    public PrintAppearance Apperance { get; }

    public SizeInDocumentUnits PaperSize { get; protected set; }

    public int PageCount { get; protected set; }
    public bool IsPageCountValid { get; protected set; }

    public int DotsPerInch { get; set; }
    public bool IsLandscape { get; protected set; }

    /// <summary>
    /// Holds the list reference as passed in, so ResetDrawingState acts on the caller's group
    /// objects.
    /// </summary>
    protected IReadOnlyList<AnnotationGroup> AnnotationGroups { get; }
    public IUiService UiService { get; }

    public PrintDocumentBuilder(
        IDocumentPrintingLayoutParameters layoutParameters,
        PrintAppearance apperance,
        UserColorManager colorManager,
        DocumentUnitConverter unitConverter,
        IReadOnlyList<AnnotationGroup> annotationGroups,
                              IUiService uiService)
    {
        LayoutParameters = layoutParameters;
        Apperance = apperance;
        UserColorManager = colorManager;
        DocumentUnitConverter = unitConverter;
        AnnotationGroups = annotationGroups;
        UiService = uiService;
    }

    public abstract void UpdatePageLayout(
        PageMediaSizeName mediaSizeName,
        SizeInDocumentUnits paperSize, PageOrientation orientation,
        double marginRatio, int dpi, IWorkClient workClient = null, bool forceRelayoutOnChanges = false);

    public void UpdatePageRange(int firstPageNumber, int lastPageNumber)
    {
        // A paginator that does not implement IRangedPaginator ignores the range, and no drawing
        // state is reset in that case.
        if (DocumentPaginator is not IRangedPaginator paginator)
        {
            return;
        }

        // The reset comes first, so the groups are already cleared when the paginator receives the
        // new range.
        ResetDrawingState();
        paginator.UpdatePageRange(firstPageNumber, lastPageNumber);
    }

    public void ResetDrawingState()
    {
        foreach (AnnotationGroup annotationGroup in AnnotationGroups)
        {
            annotationGroup.ResetDrawingState();
        }
    }

    public abstract void PreparePreview();

    public abstract void PreparePrint(int firstPageNumber, int lastPageNumber);

    public abstract Visual CreatePageVisual(int pageNumber);
}
