using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.StatusBars;

/// <summary>
/// Zoom of the active content, driven by the zoom bar of the status bar and by zoom commands.
/// </summary>
public interface IPrimaryZoomClient : INotifyPropertyChanged
{
    /// <summary>The current zoom factor (1 is 100 %).</summary>
    double ZoomFactor { get; }

    /// <summary>The smallest zoom factor.</summary>
    double MinimumZoomFactor { get; }

    /// <summary>The largest zoom factor.</summary>
    double MaximumZoomFactor { get; }

    /// <summary>The zoom factor that <see cref="ZoomToDefault"/> returns to; null when there is none.</summary>
    double? DefaultZoomFactor { get; }

    /// <summary>Whether the zoom bar runs from large to small.</summary>
    bool IsDirectionReversed { get; }

    /// <summary>Whether the zoom bar is shown.</summary>
    bool ShowZoomBar { get; }

    /// <summary>Key bindings of the zoom commands.</summary>
    IReadOnlyList<InputBinding> InputBindings { get; }

    /// <summary>The preset zoom factors.</summary>
    IReadOnlyList<double> PredefinedZoomFactors { get; }

    /// <summary>Text of a zoom factor, as shown in the zoom bar.</summary>
    UiString PrintZoomFactor(double zoomFactor);

    /// <summary>The menu of preset zoom factors.</summary>
    ContextMenu GetZoomMenu();

    /// <summary>Sets the zoom factor.</summary>
    void SetZoomFactor(double factor);

    /// <summary>Returns to the default zoom factor.</summary>
    void ZoomToDefault();

    /// <summary>Zooms out by one large step.</summary>
    void ZoomOutLarge();

    /// <summary>Zooms out by one small step.</summary>
    void ZoomOutSmall();

    /// <summary>Zooms in by one small step.</summary>
    void ZoomInSmall();

    /// <summary>Zooms in by one large step.</summary>
    void ZoomInLarge();
}
