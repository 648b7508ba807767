using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

namespace RENVETIX.ElsaTia.UI.Documents;

/// <summary>
/// Event data for annotation bound changes. Subclasses can override the per-group recalculation
/// decision.
/// </summary>
public class AnnotationBoundsChangedEventArgs : EventArgs
{
    /// <summary>
    /// Null when created with the parameterless constructor; handlers must allow for that.
    /// </summary>
    public IEnumerable<AnnotationGroup>? ChangedAnnotationGroups { get; set; }
        
    public AnnotationBoundsChangedEventArgs()
    {
    }

    public AnnotationBoundsChangedEventArgs(IEnumerable<AnnotationGroup> changedAnnotations)
    {
        ChangedAnnotationGroups = changedAnnotations;
    }

    /// <summary>
    /// Delegate hook to decide if annotation groups of this object should be recalculated. null means no decision (the
    /// group itself will determine whether it should recalculate bounds or not).
    /// </summary>
    /// <param name="annotationGroup"><see cref="AnnotationGroup"/> to recalculate bounds for or no.</param>
    /// <returns>true, false or null.</returns>
    protected internal virtual bool? ShouldCalculateAnnotationGroupBounds(AnnotationGroup annotationGroup)
    {
        // The base class never decides, so every group uses its own rule.
        return null;
    }
    
    /// <summary>
    /// Gets string describing the propose of the current handler. (For example "Searching")
    /// </summary>
    /// <value>The description.</value>
    public virtual string DiagnosticPurpose => string.Empty;
}
