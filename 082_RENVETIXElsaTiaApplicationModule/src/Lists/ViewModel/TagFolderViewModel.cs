/*
 * Subclass of FolderViewModel that adds no behaviour; its constructor passes the session and
 * folder unchanged to the base.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
    public class TagFolderViewModel : FolderViewModel
    {
        public TagFolderViewModel(ProjectSession session, Folder folder) : base(session, folder) { }
    }
}
