/*
 * Callbacks a project list control uses to pass project actions back to its host: open, rename,
 * delete, remove from cloud, archive and unarchive notices, item width, focus and closing the
 * backstage.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    public interface IProjectControlInteactionProvider
    {
        void OpenProject(ProjectWelcomeWindowItem projectItem);
        void RenameProject(ProjectWelcomeWindowItem projectItem);
        void DeleteProject(ProjectWelcomeWindowItem projectItem);
        void RemoveFromCloudProject(ProjectWelcomeWindowItem projectItem);
        void InformProjectArchived(ProjectInfo info);
        void InformProjectUnarchived(ProjectInfo info);
        void SetProjectItemWidth();
        void SetFocus();
        void CloseBackstage();
    }
}
