/*
 * Builds the WPF context menu for the current selection by handing off to one of several menu
 * builders. Location contexts go to QuotationLocationContextMenu, and a generic request goes to
 * EntityContextMenu with only entity types. Otherwise the primary and secondary selections are
 * turned into Entity lists. A selection that mixes folders, groups and other entities, or mixes
 * types within one kind, goes to MixedSelectionContextMenu, and a uniform one goes to
 * EntityContextMenu. No menu (null) is returned when nothing usable is selected or the only
 * selected entity is deleted.
 */
#nullable enable
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.RelationTypes;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.QuotationLocation;

using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    /// <summary>
    /// Implements actual creation of context menus
    /// </summary>
    internal class CreateContextMenuServiceImplementation : CreateContextMenuService
    {
        /// <summary>
        /// Initializes a new instance of the CreateContextMenuServiceImplementation class. 
        /// </summary>
        /// <param name="session"> The session in which this service is executed. </param>
        public CreateContextMenuServiceImplementation(ProjectUiSession session) : base(session)
        {
        }

        /// <summary>
        /// To be overridden by derived classes. Must do the actual work of the service.
        /// </summary>
        /// <param name="parameters">Input parameters for the service call.</param>
        protected override ContextMenu InternalExecute(Parameters parameters)
        {
            ContextMenu menu = null;
            
            // An empty SelectedItems list satisfies All and is routed here with an empty context
            // list; a null list makes the comparison false because of the == true check.
            if (parameters.SelectedItems?.All(item =>item is LocationContext)==true)
            {
                // It's fair to assume at compile time that the underlying types match. The `if` statement will protect us at runtime.
                var contexts = Enumerable.OfType<LocationContext>((List<object>)parameters.SelectedItems).ToList();
                menu = QuotationLocationContextMenu.Menu(Session, parameters.UiService, contexts, parameters);
            }
            else if (parameters.IsGeneric)
            {
                // Generic menus have no concrete selection, so both entity lists are null and the
                // main and group entity types come from the parameters.
                menu = EntityContextMenu.Menu(Session, null, null, parameters.GenericMainEntityType,
                                              parameters.GenericGroupEntityType, parameters);
            }
            else
            {
                // Both lists stay null when the items match none of the recognised shapes, which
                // later yields no menu.
                List<Entity> selectedEntities = null;
                List<Entity> secondarySelectedEntities = null;
                // View models and RelationTypeViewModel items are unwrapped to their Entity, while
                // raw entities are taken as they are; a list mixing view models with raw entities
                // matches no branch.
                if (parameters.SelectedItems?.All(item=>item is IEntityViewModel)==true)
                {
                    selectedEntities = Enumerable.ToList(Enumerable.Select(Enumerable.OfType<IEntityViewModel>((List<object>)parameters.SelectedItems), m => m.Entity));
                }
                else if (parameters.SelectedItems?.All(item => item is Entity)==true)
                {
                    selectedEntities = Enumerable.OfType<Entity>((List<object>)parameters.SelectedItems).ToList();
                }
                else if (parameters.SelectedItems?.All(item => item is RelationTypeViewModel)==true)
                {
                    selectedEntities = Enumerable.ToList(Enumerable.Select(Enumerable.OfType<RelationTypeViewModel>((List<object>)parameters.SelectedItems), m => m.Entity));
                }

                // The secondary selection accepts only entity view models or entities; anything
                // else leaves it null, and null is passed on to the menu builders.
                if (parameters.SecondarySelectedItems?.All(item=>item is IEntityViewModel)==true)
                {
                    secondarySelectedEntities = Enumerable.ToList(Enumerable.Select(Enumerable.OfType<IEntityViewModel>((List<object>)parameters.SecondarySelectedItems), m => m.Entity));
                }
                else if (parameters.SecondarySelectedItems?.All(item=>item is Entity)==true)
                {
                    secondarySelectedEntities = Enumerable.OfType<Entity>((List<object>)parameters.SecondarySelectedItems).ToList();
                }
                // A null or empty selection gives no first item, so no menu is shown.
                var firstItem = selectedEntities != null ? Enumerable.FirstOrDefault(selectedEntities) : null;
                if (firstItem == null)
                {
                    return null;
                }

                // Only a lone deleted entity suppresses the menu; deleted items inside a
                // multi-selection still get one.
                if (selectedEntities.Count == 1 && firstItem.IsDeleted)
                {
                    return null;
                }
                // Despite the names, each flag only records whether at least one folder, group or
                // other entity is present.
                var hasMixedFolders = Enumerable.Any(selectedEntities, e => e is Folder);
                var hasMixedGroups = Enumerable.Any(selectedEntities, e => e is Group);
                var hasMixedOther = Enumerable.Any(selectedEntities, e => !(e is Folder) && !(e is Group));

                // Within one kind, more than one distinct value counts as a mix, for example two
                // folders with different ContentType values give a distinct count of 2.
                var mixOfFoldersWithOtherTypes = hasMixedFolders && !Enumerable.OfType<Folder>(selectedEntities).Select(f => f.ContentType).ToArray().Distinct().Count().Equals(1);
                var mixOfGroupsWithOtherTypes = hasMixedGroups && !Enumerable.OfType<Group>(selectedEntities).Select(g => g.EntryType).ToArray().Distinct().Count().Equals(1);
                var mixedEntitiesWithOtherTypes = hasMixedOther && !Enumerable.Where(selectedEntities, e => !(e is Folder) && !(e is Group)).Select(e => e.EntityType).ToArray().Distinct().Count().Equals(1);

                // For example, a folder plus a document sets two kind flags and takes the mixed
                // menu, while three documents of one EntityType pass every check and reach
                // EntityContextMenu.
                if ((hasMixedFolders && hasMixedGroups || (hasMixedGroups && hasMixedOther) || (hasMixedFolders && hasMixedOther)) || 
                    (mixOfFoldersWithOtherTypes) || 
                    (mixOfGroupsWithOtherTypes) || 
                    (mixedEntitiesWithOtherTypes))
                {
                    // The mixed menu is returned at once and does not go through the shared menu
                    // variable.
                    var mixCm = new MixedSelectionContextMenu(Session, parameters.UiService, selectedEntities, secondarySelectedEntities, parameters);
                    return mixCm.GetContextMenu();
                }
                // Because mixed kinds were excluded above, the first item stands for the whole
                // selection; for groups its EntryType is passed as the second type, otherwise
                // Document.
                menu = EntityContextMenu.Menu(Session, selectedEntities, secondarySelectedEntities, firstItem.EntityType,
                                              firstItem.EntityType.Equals(EntityType.Group)
                                                   ? ((Group)firstItem).EntryType
                                                   : EntityType.Document, parameters);
            }
            return menu;
        }
        /// <summary>
        /// Checks input parameters for validity.
        /// </summary>
        /// <param name="parameters">The input parameters for the service call.</param>
        protected override void CheckParameters(Parameters parameters)
        {

        }
    }
}
