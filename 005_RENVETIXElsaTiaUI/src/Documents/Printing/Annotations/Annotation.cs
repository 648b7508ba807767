/*
 * Top-level annotation whose category is fixed at construction and which a group can attach itself
 * to. IsFullAnnotation stays false unless a subclass overrides it.
 */
using RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;

public abstract class Annotation : AnnotationBase
{
    public AnnotationCategory Category { get; }
    public AnnotationGroup Group { get; set; }
    public virtual bool IsFullAnnotation => false;

    protected Annotation(AnnotationCategory category) => Category = category;
}
