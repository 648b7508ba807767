/*
 * View model for a network node that represents a tag group. It listens to the group's
 * query-element collection from construction until Unbind and, on each change, refreshes virtual
 * links on the UI thread using the editor's display setting. Entries come from the query elements,
 * and removal runs through a tag-group action inside the caller's work unit.
 */
using System.Collections.Immutable;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using System.Collections.Specialized;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using System.Windows;
using System.Windows.Threading;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

public class CodeGroupVM : GroupVM
{
    /// <summary>
    /// The entity must implement IQueryContext&lt;Tag&gt;, because the cast here throws otherwise.
    /// </summary>
    internal CodeGroupVM(EditorVM parentViewModel, NetworkViewNode networkViewNode, NodeAppearance appearance) : base(parentViewModel, networkViewNode, appearance)
    {
        ((IQueryContext<Tag>)Entity).AllQueryElements.CollectionChanged += AllQueryElements_CollectionChanged;
    }

    internal override void Unbind()
    {
        // Detaching the handler here stops a bound collection from keeping this view model alive
        // after it leaves the editor.
        base.Unbind();
        if (Entity is not null)
        {
            ((IQueryContext<Tag>)Entity).AllQueryElements.CollectionChanged -= AllQueryElements_CollectionChanged;
        }
    }

    private void AllQueryElements_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Changes may arrive on other threads; off the UI thread, the refresh is queued to the
        // dispatcher rather than run directly.
        if (Dispatcher.CheckAccess())
        {
            if (ParentViewModel is not null)
            {
                UpdateVirtualLinkViewModels(ParentViewModel.IsVirtualLinkDisplayEnabled);
            }
        }
        else
        {
            Dispatcher.BeginInvoke(() =>
            {
                if (ParentViewModel is not null)
                {
                    UpdateVirtualLinkViewModels(ParentViewModel.IsVirtualLinkDisplayEnabled);
                }
            });
        }
    }

    protected override IEnumerable<Entity> GetAllEntries()
    {
        return ((IQueryContext<Tag>)Entity).AllQueryElements;
    }

    /// <summary>
    /// Every item must be a Tag and the entity a TagGroup, because the casts throw otherwise.
    /// </summary>
    internal override void RemoveItems(WorkUnit workUnit, Entity[] items)
    {
        new RemoveTagsFromTagGroupAction(Session, (TagGroup)Entity) { Items = items.Cast<Tag>().ToArray() }.Execute(workUnit);
    }

    /// <summary>
    /// Tag groups always allow co-occurring codes to be imported.
    /// </summary>
    protected override bool CanImportCooccurringCodes()
    {
        return true;
    }
}
