/*
 * Builds the right-click menu for selected links, offering show in network, edit comment, copy,
 * unlink and reverse, and supplies no generic menu. The inherited commands plus a reverse command
 * drive the items. Copy hands over each link's source and target entities instead of the links.
 * Reversal runs one ReverseLinkAction per selected link inside a single background work unit
 * started through UiService.ExecuteWork.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
    public class LinkContextMenu : EntityContextMenu
    {
        public LinkContextMenu(ProjectUiSession session, IUiService uiService, IReadOnlyCollection<Entity> items, IReadOnlyCollection<Entity> secondaryItems, CreateContextMenuService.Parameters parameters) : base(session, uiService, items, secondaryItems, parameters)
        { }

        protected override EntityType ItemEntityType => EntityType.Link;

        #region commands

        /// <summary>
        /// The base commands are created first so they exist alongside FlipLinksCommand, which is
        /// enabled under the same any-selection check.
        /// </summary>
        protected override void CreateCommands()
        {
            base.CreateCommands();

            FlipLinksCommand = new GenericCommand(SelectAnyCommand_CanExecute, FlipLinks_Execute);
        }

        /// <summary>
        /// Copying a link copies its two endpoints: links A→B and C→D give [A, B, C, D], with no
        /// deduplication of shared endpoints. Returns null, not an empty list, when no link is
        /// selected.
        /// </summary>
        protected override List<Entity> GetEntitiesToCopy()
        {
            List<Link> links = CheckIfAnySelected()?.OfType<Link>().ToList();
            
            List<Entity> entities = null;
            if (links != null && links.Any())
            {
                entities = new List<Entity>();
                foreach (var link in links)
                {
                    entities.Add(link.Source);
                    entities.Add(link.Target);
                }
            }

            return entities;
        }

        public GenericCommand FlipLinksCommand { get; private set; }
        /// <summary>
        /// The selected links are captured before the work starts; the local function then reverses
        /// each one in the same AsyncWorkUnit and reports Completed after the loop.
        /// </summary>
        private void FlipLinks_Execute()
        {
            List<Link> links = CheckIfAnySelected()?.OfType<Link>().ToList();

            UiService.ExecuteWork(false, UiStrings.Global__Reversing_Links.UiString(), ParallelizeAction);

            WorkUnit.WorkOutcome ParallelizeAction(AsyncWorkUnit wu)
            {
                foreach (Link link in links)
                {
                    new ReverseLinkAction(Session, link).Execute(wu);
                }

                return WorkUnit.WorkOutcome.Completed;
            }
        }

        #endregion

        protected override ContextMenu GetStandardContextMenu()
        {
            ContextMenu menu = new ContextMenu();

            menu.Items.Add(MenuItemHelper.ShowInNetworkMenuItem(OpenNetworkViewCommand));
            menu.Items.Add(new Separator());
            menu.Items.Add(MenuItemHelper.EditCommentMenuItem(EditItemCommentCommand));
            menu.Items.Add(new Separator());
            menu.Items.Add(MenuItemHelper.CopyMenuItem(CopyCommand));

            // Both labels drive DeleteCommand: "Unlink" by default, "Remove Coding" when
            // HasRemoveCoding is set, with DeleteDisabledReason passed along.
            UiString deleteText = UiStrings.Global__Unlink.UiString();
            if (HasRemoveCoding)
            {
                deleteText = UiStrings.Global__Remove_Coding.UiString();
            }
            menu.Items.Add(MenuItemHelper.UnlinkMenuItem(DeleteCommand, deleteText, DeleteDisabledReason));
            menu.Items.Add(MenuItemHelper.ReverseLinkMenuItem(FlipLinksCommand));

            return menu;
        }

        /// <summary>
        /// Links have no generic menu, so null is returned.
        /// </summary>
        protected override ContextMenu GetGenericContextMenu()
        {
            return null;
        }
    }
}
