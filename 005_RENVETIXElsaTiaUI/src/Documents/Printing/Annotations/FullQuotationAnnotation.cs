/*
 * Annotation for a whole quotation. At construction it copies the quotation's author, display
 * number, full name and comment flag, and it keeps a read-only list of sub-annotations. The
 * constructor makes itself the container of each sub-annotation. Resetting the drawing state
 * passes down to every sub-annotation, because this type keeps no drawing state of its own.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;

public class FullQuotationAnnotation : Annotation
{
    public IReadOnlyList<SubAnnotation> SubAnnotations { get; }
    public Quotation Quotation { get; }
    public string QuotationDescription { get; }

    public string FallbackDescription { get; }
    public bool HasComment { get; }

    /// <summary>
    /// Read from the quotation on every access, unlike the values copied in the constructor.
    /// </summary>
    public Location Location => Quotation.Location;
    public int LabelHeight { get; set; }

    public override bool IsFullAnnotation => true;

    public FullQuotationAnnotation(
        Quotation quotation,
        AnnotationCategory annotationCategory,
        IReadOnlyList<SubAnnotation> subAnnotations
    ) : base(annotationCategory) {
        Quotation = quotation;
        User = quotation.Author;
        FallbackDescription = quotation.DisplayNumber;
        QuotationDescription = quotation.FullDisplayName;
        HasComment = quotation.HasComments;
        SubAnnotations = subAnnotations;

        // A null list is allowed. It skips the container links here, and it makes
        // ResetDrawingState return at once.
        if (SubAnnotations != null) {
            foreach (SubAnnotation subAnnotation in SubAnnotations) {
                subAnnotation.ContainerAnnotation = this;
            }
        }
    }

    public override void ResetDrawingState() {
        if (SubAnnotations == null) {
            return;
        }

        foreach (SubAnnotation subAnnotation in SubAnnotations) {
            subAnnotation.ResetDrawingState();
        }
    }
}
