/*
 * Decides whether an annotation group refers to a graphic PDF location. A group without its own
 * location falls back to the start location stored in its selection session's custom properties. A
 * group that is not a selection group, or that has no session, yields false.
 */
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Selection;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
    static internal class PDFDocumentOverlayHelper
    {
        internal static bool IsAnnotationGroupForGraphicLocation(LocationBasedAnnotationGroup annotationGroup)
        {
            ILocation location = annotationGroup.Location;
            if (location == null)
            {
                var group = annotationGroup as SelectionAnnotationGroup;
                if (group == null || group.SelectSession == null)
                {
                    return false;
                }

                location = (ILocation)group.SelectSession.CustomProperties[PDFMouseSelectionManager.StartLocationKey];
            }

            return location is IPDFGraphicLocation;
        }
    }
}
