/*
 * Opens or refreshes a docked code-tree explorer panel in the main window's auxiliary content
 * area. InternalExecute looks for an auxiliary item that already holds a CodeTree
 * ProjectExplorerBrowser. If there is none, it adds a new one built from the sorted codes.
 * Otherwise it pushes the new codes into the existing browser. On both paths key bindings are set
 * up and the item is brought into view. The static Execute runs the parameters through the
 * session, and CheckParameters requires a non-null Caption and Codes.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Services;
using RENVETIX.ElsaTia.UI;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Browsers
{
    public class OpenCodeTreeService : ServiceBase<OpenCodeTreeService.Parameters>
    {

        /// <summary>
        /// Gives access to the main window whose auxiliary content holds the browser panel.
        /// </summary>
        public ProjectUiSession Session { get; }

        public OpenCodeTreeService(ProjectUiSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));

            this.Session = session;
        }

        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, nameof(parameters));
            Contract.RequiresNotNull(parameters.Caption, nameof(parameters.Caption));
            Contract.RequiresNotNull(parameters.Codes, nameof(parameters.Codes));
        }

        protected override void InternalExecute(Parameters parameters)
        {
            // Only the first matching item is reused. Panels holding other content, or explorers
            // of another tree type, are skipped.
            var item = Session.MainWindow.AuxiliaryContent.Items.FirstOrDefault(pi => DeterminObjectExplorer(pi, ObjectExplorerTreeType.CodeTree));

            ProjectExplorerBrowser browser = null;
            if (item == null)
            {
                // A new browser gets its codes sorted by Name. Floating is true only when it was
                // set to true, so a null value means docked.
                item = Session.MainWindow.AuxiliaryContent.Add(new AddAuxiliaryItemParameters(parameters.Caption,
                    new ProjectExplorerBrowser(Session, Session.MainWindow.UiService, ObjectExplorerTreeType.CodeTree, parameters.Codes.OrderBy(t => t.Name)),
                         ContentArea.Size11, ContentLocation.TakeAll,
                          parameters.Floating == true,
                          parameters.FloatingPosition ?? FloatingPosition.Default));
            }
            else
            {
                // The existing browser receives the codes unsorted. If the item's content is not a
                // ProjectExplorerBrowser, nothing is updated.
                browser = item.Content as ProjectExplorerBrowser;
                if (browser != null)
                {
                    // update content of browser content to new selection of Codes
                    browser.UpdateTree(parameters.Codes);
                }
            }

            // The content is read again after either branch, so a newly added browser also gets
            // its key bindings.
            browser = item.Content as ProjectExplorerBrowser;
            if (browser != null)
            {
                browser.SetupKeyBindings();
            }

            if (item != null)
            {
                item.EnsureVisible();
            }
        }

        /// <summary>
        /// Merit is AboveNormal no matter what the parameters hold.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return new ServiceMerit(ServiceMerit.MeritEnum.AboveNormal);
        }


        /// <summary>
        /// Returns false for any item whose content is not a ProjectExplorerBrowser, so only
        /// explorer panels of the requested tree type match.
        /// </summary>
        private bool DeterminObjectExplorer(AuxiliaryItem item, ObjectExplorerTreeType treeType)
        {
            if (!(item.Content is ProjectExplorerBrowser projectItem))
            {
                return false;
            }

            return projectItem.ExplorerType == treeType;
        }

        public static ServiceResult<OpenCodeTreeService> Execute(ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session, nameof(session));

            return session.ExecuteService<OpenCodeTreeService, Parameters>(parameters);
        }


        /// <summary>
        /// Caption and Codes must be set, or CheckParameters rejects the call.
        /// </summary>
        public struct Parameters
        {
            public bool? OpenNewBrowser;

            public UiString Caption;

            public bool? Floating;
            public FloatingPosition? FloatingPosition;

            public IEnumerable<Tag> Codes;
        }

    }
}
