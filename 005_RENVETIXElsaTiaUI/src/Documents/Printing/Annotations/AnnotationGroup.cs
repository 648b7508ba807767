/*
 * Ties one full quotation annotation to its layout items, one per page. The constructor links the
 * annotation back to this group. GetLayoutItem creates an item the first time a page is asked for.
 * ResetDrawingState drops every page item before resetting the annotation, so the next drawing
 * pass starts from nothing.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;

public class AnnotationGroup
{
    public FullQuotationAnnotation Annotation { get; }
    public bool HasBeenPartiallyDrawn { get; set; }

    public Dictionary<int, LayoutItem> LayoutItems { get; } =
        new Dictionary<int, LayoutItem>();

    public AnnotationGroup(FullQuotationAnnotation annotation) {
        Annotation = annotation;
        Annotation.Group = this;
    }

    /// <summary>
    /// Asking for page 3 twice gives the same item both times. HasPosition stays false for a page
    /// until this has been called for it.
    /// </summary>
    public LayoutItem GetLayoutItem(int pageNumber) {
        LayoutItem layoutItem;

        if (!LayoutItems.ContainsKey(pageNumber)) {
            layoutItem = new LayoutItem(pageNumber, this);
            LayoutItems[pageNumber] = layoutItem;
        }

        else {
            layoutItem = LayoutItems[pageNumber];
        }

        return layoutItem;
    }

    public bool HasPosition(int pageNumber) => LayoutItems.ContainsKey(pageNumber);

    public void ResetDrawingState() {
        LayoutItems.Clear();
        Annotation.ResetDrawingState();
    }
}
