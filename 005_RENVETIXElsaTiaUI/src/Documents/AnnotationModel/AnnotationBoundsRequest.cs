/*
 * Carries an annotation group together with its bounds and a collapsed flag.
 */
namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    public struct AnnotationBoundsRequest
    {
        public AnnotationGroup AnnotationGroup { get; set; }
        public AnnotationBounds Bounds { get; set; }
        public bool IsCollapsed { get; set; }

        public AnnotationBoundsRequest(AnnotationGroup annotationGroup)
        {
            // Resets every property first, so Bounds starts with kind Invalid and IsCollapsed
            // starts false.
            this = new AnnotationBoundsRequest();

            AnnotationGroup = annotationGroup;
        }
    }
}
