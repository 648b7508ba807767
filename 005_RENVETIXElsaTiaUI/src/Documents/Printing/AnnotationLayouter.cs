using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;

namespace RENVETIX.ElsaTia.UI.Documents.Printing
{
  /// <summary>
  /// Places the annotations of one printed page in the margin, in margin coordinates. Each
  /// annotation starts level with the top of its passage; its label is as tall as the passage but
  /// at least the minimum label height, and the annotation is tall enough for its stacked
  /// sub-annotations. An annotation that would overlap one placed before it goes into the next
  /// column to the right, so that no annotation covers another.
  /// </summary>
  internal class AnnotationLayouter
  {
    private readonly PrintLayoutSettings LayoutSettings;

    private readonly IReadOnlyCollection<AnnotationGroup> AnnotationGroups;

    private readonly int PageNumber;

    public AnnotationLayouter(PrintLayoutSettings layoutSettings, IReadOnlyCollection<AnnotationGroup> annotationGroups, int pageNumber)
    {
      LayoutSettings = layoutSettings;
      AnnotationGroups = annotationGroups;
      PageNumber = pageNumber;
    }

    /// <summary>
    /// Sets Bounds and ZIndex of every item of the page that has a position, and the label height
    /// of its annotation. Items are placed from the top of the page down; items without a position
    /// are left as they are.
    /// </summary>
    public void Layout()
    {
      var items = AnnotationGroups
        .Where(group => group.HasPosition(PageNumber))
        .Select(group => group.GetLayoutItem(PageNumber))
        .Where(item => item.HasPosition)
        .OrderBy(item => item.Top)
        .ThenBy(item => item.Bottom)
        .ToList();
      if (items.Count == 0)
      {
        return;
      }

      int columnWidth = items.Max(GetWidth);
      // The lowest edge taken in each column so far.
      var columnBottoms = new List<int>();
      int zIndex = 0;
      foreach (var item in items)
      {
        var annotation = item.AnnotationGroup.Annotation;
        annotation.LabelHeight = Math.Max(item.Bottom - item.Top, LayoutSettings.FullAnnotationLabelMinimumHeight);
        int height = Math.Max(annotation.LabelHeight, GetSubAnnotationsHeight(annotation));

        int column = columnBottoms.FindIndex(bottom => bottom <= item.Top);
        if (column < 0)
        {
          column = columnBottoms.Count;
          columnBottoms.Add(0);
        }
        columnBottoms[column] = item.Top + height + LayoutSettings.SubAnnotationMarginBottom;

        int left = LayoutSettings.SubAnnotationsMarginLeft + column * (columnWidth + LayoutSettings.SubAnnotationsMarginRight);
        item.Bounds = new Rectangle(left, item.Top, GetWidth(item), height);
        item.ZIndex = zIndex++;
        item.HasLayout = true;
      }
    }

    /// <summary>
    /// The label, and right of it the sub-annotations at their maximum width, when there are any.
    /// </summary>
    private int GetWidth(LayoutItem item)
    {
      var subAnnotations = item.AnnotationGroup.Annotation.SubAnnotations;
      int width = LayoutSettings.FullAnnotationLabelWidth;
      if (subAnnotations != null && subAnnotations.Count > 0)
      {
        width += LayoutSettings.SubAnnotationMarginLeft + LayoutSettings.SubAnnotationMaximumWidth + LayoutSettings.SubAnnotationMarginRight;
      }
      return width;
    }

    /// <summary>
    /// The sub-annotations are stacked from the top, each followed by the bottom margin.
    /// </summary>
    private int GetSubAnnotationsHeight(FullQuotationAnnotation annotation)
    {
      int count = annotation.SubAnnotations?.Count ?? 0;
      return count * (LayoutSettings.SubAnnotationHeight + LayoutSettings.SubAnnotationMarginBottom);
    }
  }
}
