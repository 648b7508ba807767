/*
 * Folder view model for document lists, whose Medium is always null and whose Number is always 0,
 * adding nothing else to FolderViewModel.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

public class DocumentFolderViewModel : FolderViewModel
{
    public DocumentFolderViewModel(ProjectSession session, Folder folder) : base(session, folder)
    {
    }

    public Model.CoreModel.Medium Medium => null;

    public int Number => 0;
}
