/*
 * Annotation that takes its quotation from its owning group, which must be a
 * QuotationAnnotationGroup (otherwise the cast throws); its text form puts that quotation before
 * the base text.
 */
namespace RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
#nullable enable

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

public class DensityAnnotation : Annotation
{
    public DensityAnnotation(AnnotationCategory category) : base(category)
    {
    }

    public Quotation Quotation => ((QuotationAnnotationGroup)Group).Quotation;

    public override string ToString()
    {
        return $"{Quotation} {base.ToString()}".NlsNeutral();
    }
}
