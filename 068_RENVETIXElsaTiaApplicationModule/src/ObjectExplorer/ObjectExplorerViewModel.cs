/*
 * Builds the explorer tree from the session's project during construction, adding an expanded
 * project node to the root list that RootModel then exposes.
 */
using System.Linq;

using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class ObjectExplorerViewModel : RootViewModel
    {
        public ObjectExplorerViewModel(ProjectUiSession session, IUiService service, ObjectExplorerCommands commands) : base(session, service, commands)
        {
            SetupTree();

        }

        private void SetupTree()
        {
            var project = new ProjectViewModel(Session, this, Commands, Session.Project, true);
            project.IsExpanded = true;
            _RootObjects.Add(project);
        }

        /// <summary>
        /// FirstOrDefault returns null if the root list is empty instead of throwing, so callers
        /// must handle a missing root.
        /// </summary>
        public override ObjectExplorerTreeViewModel RootModel => _RootObjects.FirstOrDefault();
    }
}
