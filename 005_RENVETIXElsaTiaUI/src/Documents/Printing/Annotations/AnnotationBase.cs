/*
 * Shared base for annotations and sub-annotations. It holds the author user and the paintable
 * text, plus reset and icon hooks that do nothing or return null unless overridden.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;

public abstract class AnnotationBase
{
    public User User { get; protected set; }
    public PaintableText PaintableText;

    public virtual void ResetDrawingState() { }

    public virtual string EntityBaseIconName => null;
    public virtual string BaseResourceName { get; }
}
