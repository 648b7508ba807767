using System.Linq;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    /// <summary>
    /// This rule ensures the ContentLocation of a MediaContentHandle, if its LocationType property
    /// is set to MediaContentLocationType.LoadFromMasterDataHandle. In that case the path is
    /// reloaded from the master data, hence there is no need to store the path additionally and
    /// ContentLocation shall be null.
    /// </summary>
    class MediaContentHandleContentLocationRule : RepairModelInconsistencyRule
    {
        /// <summary>
        /// Clears a stored path that duplicates the one reloaded from the master data handle;
        /// handles of other location types keep theirs.
        /// </summary>
        public override void Repair(RepairModelContext context)
        {
            foreach (MediaContentHandle mediaContentHandle in context.GetAllReachableItems<MediaContentHandle>())
            {
                if ((mediaContentHandle.LocationType == MediaContentLocationType.LoadFromMasterDataHandle)
                    && (mediaContentHandle.ContentLocation != null))
                {
                    mediaContentHandle.ContentLocation = null;
                }
            }
        }
    }
}
