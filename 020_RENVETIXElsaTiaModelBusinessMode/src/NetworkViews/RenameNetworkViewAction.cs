/*
 * Renames a network view, checking uniqueness only among views in the same folder and leaving the
 * view itself out of that set.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews
{
    public class RenameNetworkViewAction : RenameEntityAction<NetworkView>
    {
        public RenameNetworkViewAction(ProjectSession projectSession, NetworkView networkView) : base(projectSession, networkView)
        {
        }

        protected override EntityNamingRule CreateNamingRule()
        {
            return NetworkViewNamingRule.WithFolderScope(CurrentProject, Entity.FolderId, Entity);
        }
    }
}
