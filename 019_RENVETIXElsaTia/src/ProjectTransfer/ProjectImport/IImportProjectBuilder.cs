/*
 * Lets import code register a segmented text location for a document together with its synchro
 * point.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ProjectImport;

namespace RENVETIX.ElsaTia.ProjectTransfer.ProjectImport;

internal interface IImportProjectBuilder
{
    void RegisterPendingLocation (SegmentOffsetTextLocation segmentedLocation, Document document, SynchroPoint synchroPoint);
}
