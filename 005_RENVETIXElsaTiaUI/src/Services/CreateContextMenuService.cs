/*
 * Describes a request to build a WPF ContextMenu; building the menu is left to subclasses.
 * Parameters comes in two shapes. The selection form carries the selected items and optional
 * secondary items. The generic form carries only entity types and sets IsGeneric. Merit is
 * Uncapable when there is no session or the session has no project, and Normal otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;


namespace RENVETIX.ElsaTia.UI.Services;

public abstract class CreateContextMenuService : ServiceBase<CreateContextMenuService.Parameters, ContextMenu>
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1001:Types that own disposable fields should be disposable")]
    public ProjectUiSession Session { get; init; }
    public CreateContextMenuService(ProjectUiSession session) => Session = session;

    
    /// <summary>
    /// The null-conditional makes a missing Session count as Uncapable instead of throwing.
    /// </summary>
    protected override ServiceMerit InternalQueryMerit(Parameters parameters) => Session?.Project == null ? ServiceMerit.Uncapable : ServiceMerit.Normal;


    public class Parameters
    {
        /// <summary>
        /// Both menu entries default to true; callers switch them off by setting the property after
        /// construction.
        /// </summary>
        public bool HasShowInManager { get; set; } = true;
        public bool HasOpenInCoocTableSync { get; set; } = true;

        // default context menu
        public Parameters(IUiService service, List<object> items, List<object> secondaryItems = null)
        {
            // Nothing is checked: items are stored as given, and secondaryItems stays null when
            // omitted.
            UiService = service;
            SelectedItems = items;
            SecondarySelectedItems = secondaryItems;
        }

        public Parameters(IUiService service, EntityType entityType, bool hasTextualContent)
        {
            UiService = service;
            GenericMainEntityType = entityType;
            // Only the entity-type constructors set IsGeneric, and SelectedItems stays null in
            // that case.
            IsGeneric = true;
            HasTextualContent = hasTextualContent;
        }

        /// <summary>
        /// Runs the generic constructor first and then adds the group type, so this form is generic
        /// as well.
        /// </summary>
        public Parameters(IUiService service, EntityType entityType, EntityType groupEntityType, bool hasTextualContent) : this(service, entityType, hasTextualContent)
        {
            GenericGroupEntityType = groupEntityType;
        }

        public IUiService UiService { get; }

        // the context is the relation to 'what' to do
        public List<object> SelectedItems { get; }

        // secondary selected items
        public List<object> SecondarySelectedItems { get; }

        // allow for global context menu, just supply entity type as context

        public EntityType GenericMainEntityType { get; }

        /// <summary>
        /// Keeps its default value unless the four-argument constructor is used.
        /// </summary>
        public EntityType GenericGroupEntityType { get; }

        public bool IsGeneric { get; }

        public bool HasTextualContent { get; }

        /// <summary>
        /// This flag and the ones that follow are set after construction, not through any
        /// constructor.
        /// </summary>
        public bool HasRemoveCoding { get; set; }

        public bool IsAnnotation { get; set; }

        public FloatingPosition? FloatingPositionForPopover { get; set; }

        // optional
        public Action<IReadOnlyList<Entity>, IReadOnlyList<Entity>> ShowEntities { get; set; }


    }
}
