/*
 * Supplies the context menu and the commands for relation types: comment editing, copy, duplicate,
 * rename and delete. CreateCommands adds a duplicate command, which acts on the selected
 * RelationType items, to the commands the base creates. Rename acts on a single selection through
 * public static methods that need only a relation type, a UI service and a session. Each change
 * runs inside a work unit started through the UI service, and only the standard menu is built,
 * because the generic one is null.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.RelationTypes;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
    public class RelationTypeContextMenu : EntityContextMenu
    { 
        public RelationTypeContextMenu(ProjectUiSession session, IUiService uiService, IReadOnlyCollection<Entity> items,IReadOnlyCollection<Entity> secondaryItems, CreateContextMenuService.Parameters parameters)
            : base(session, uiService, items, secondaryItems, parameters)
        {
        }

        /// <summary>
        /// Tells the base class which entity type this menu handles.
        /// </summary>
        protected override EntityType ItemEntityType => EntityType.RelationType;

        #region Commands

        protected override void CreateCommands()
        {
            // Base commands are created first, then the duplicate command is added beside them.
            base.CreateCommands();
            DuplicateRelationTypeCommand = new GenericCommand(DuplicateRelationType_CanExecute,DuplicateRelationType_Execute);
        }

        public GenericCommand DuplicateRelationTypeCommand { get; private set; }
        
        /// <summary>
        /// Enabled for any selection holding at least one RelationType, except a single one whose
        /// name is null or empty. For example, two selected types with one unnamed still enable it,
        /// and Execute then duplicates only the named one.
        /// </summary>
        private bool DuplicateRelationType_CanExecute() => CheckIfAnySelected()?.OfType<RelationType>().ToList() is {Count:>0} list
                                                           && (list.Count is not 1 || !string.IsNullOrEmpty(list.First().Name));

        private void DuplicateRelationType_Execute()
        {
            // Unnamed relation types are filtered out. The query is deferred, so Count() and the
            // foreach inside the work delegate each enumerate the selection again.
            var relationTypes = CheckIfAnySelected()?.OfType<RelationType>();
            relationTypes = relationTypes.Where(rtvm => !string.IsNullOrEmpty(rtvm.Name));
            var name = UiStrings.Global__Duplicate_Relation.UiString();
            // The plural title is used when more than one named type remains after filtering.
            if (relationTypes.Count() > 1)
                name = UiStrings.RelationCategoryViewModel_RelationTypeManagerViewModel__Duplicate_Relations.UiString();
            UiService.ExecuteWork(false, name, (workUnit) =>
            {
                // All duplications run inside the same work unit, one action per relation type, in
                // selection order.
                foreach (var rt in relationTypes)
                {
                    var action = new DublicateRelationTypeAction(Session, rt);
                    action.Execute(workUnit);
                }
                return default(WorkUnit.WorkOutcome);
            });
        }


        protected override void RenameCommand_Execute()
        {
            // Renaming applies only when exactly one item is selected and it is a RelationType.
            if (CheckIfSingleSelected() is RelationType selectedRelationType)
            {
                RenameRelationType(selectedRelationType, UiService, Session);
            }
        }

        public static void RenameRelationType(RelationType selectedRelationType, IUiService service,
            ProjectUiSession session)
        {
            // A null or empty answer, including a cancelled dialog, leaves the relation type
            // unchanged; an invalid action also starts no work.
            var names = AskForRelationTypeNames(selectedRelationType, service);
            if (!string.IsNullOrEmpty(names))
            {
                var action = new RenameRelationTypeAction(session, selectedRelationType, names);
                if (action.IsValid())
                {
                    service.ExecuteWork(false, UiStrings.Global__Rename_Relation.UiString(),
                        UiStrings.Global__Rename_Relation.UiString(), UiStrings.RelationCategoryViewModel_RelationTypeManagerViewModel__Relation_Renamed.UiString(), (workUnit) =>
                        {
                            action.Execute(workUnit);
                            return default(WorkUnit.WorkOutcome);
                        });
                }
            }
        }

        /// <summary>
        /// Shows a modal OK/Cancel dialog built around the existing relation type. Returns the
        /// RelationTypeName the dialog holds after it closes, or null when ShowDialog returns null.
        /// </summary>
        public static string AskForRelationTypeNames(RelationType existingRelationType, IUiService service)
        {
            var renameView = new RenameRelationTypeDialog(existingRelationType);
            var buttons = new ButtonsViewModel(new ButtonsConfiguration()
            {
                IsModal = true,
                ButtonsType = MessageButtons.OKCancel,
                OKButtonContent = UiStrings.Global__Rename.UiString(),
                CancelButtonContent = UiStrings.Global__Cancel.UiString()
            });


            var title = UiStrings.Global__Rename_Relation_Type.UiString();
            var diag = AtlasDialog.ModalDialog(renameView, title,
                (string)global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Enter_the_names_for_the_relation_type_Period_.UiString(),
                buttons);

            var result = service.ShowDialog(diag);
            if (result == null) // aborted
                return null;

            return renameView.RelationTypeName;
        }
        #endregion

        #region Menu

        /// <summary>
        /// Relation types supply no generic menu; only the standard menu below is built.
        /// </summary>
        protected override ContextMenu GetGenericContextMenu() => null;
        protected override ContextMenu GetStandardContextMenu()
        {
            // Copy, duplicate, rename and delete entries are always listed; whether each is
            // enabled is decided by its command.
            var ctxtMenu = new ContextMenu();
            ctxtMenu.Items.Add(MenuItemHelper.EditCommentMenuItem(EditItemCommentCommand));
            ctxtMenu.Items.Add(new Separator());
            ctxtMenu.Items.Add(MenuItemHelper.CopyMenuItem(CopyCommand));
            ctxtMenu.Items.Add(MenuItemHelper.DuplicateRelationTypeMenuItem(DuplicateRelationTypeCommand));
            ctxtMenu.Items.Add(MenuItemHelper.RenameMenuItem(RenameCommand));
            ctxtMenu.Items.Add(MenuItemHelper.DeleteMenuItem(DeleteCommand, (string)UiStrings.Global__Delete.UiString(), DeleteDisabledReason));

            return ctxtMenu;
        }
        #endregion
    }
}
