/*
 * Specialises FolderViewModel without adding members; the constructor only forwards the session
 * and folder to the base.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
    public class NetworkFolderViewModel : FolderViewModel
    {
        public NetworkFolderViewModel(ProjectSession session,Folder folder) : base(session, folder)
        {
        }
    }
}
