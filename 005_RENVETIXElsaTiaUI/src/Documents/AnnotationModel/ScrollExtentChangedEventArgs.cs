/*
 * Event data holding a scroll extent before and after a change, with flags for which dimension
 * changed.
 */
using System;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

public class ScrollExtentChangedEventArgs(Size oldExtent, Size newExtent) : EventArgs
{
    public Size OldExtent { get; } = oldExtent;
    public Size NewExtent { get; } = newExtent;

    /// <summary>
    /// Exact double comparison, so any difference in width counts.
    /// </summary>
    public bool HarHorizontalExtentChanged => OldExtent.Width != NewExtent.Width;
    public bool HarVerticalExtentChanged => OldExtent.Height != NewExtent.Height;
}
