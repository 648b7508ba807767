/*
 * View model for a node that shows a network view group. Its entries come from the group's query
 * context, and any change to that collection refreshes the virtual link view models on the UI
 * thread. The constructor subscribes to the collection and Unbind detaches the handler, so Unbind
 * must run before the view model is discarded. Removing items runs a dedicated remove action
 * inside the caller's work unit.
 */
#nullable enable

using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

public class NetworkViewGroupVM : GroupVM
{
  #region Constructors

  internal NetworkViewGroupVM(EditorVM parentViewModel, NetworkViewNode networkViewNode, NodeAppearance appearance) :
    base(parentViewModel, networkViewNode, appearance)
  {
    ((IQueryContext<NetworkView>)Entity).AllQueryElements.CollectionChanged += AllQueryElements_CollectionChanged;
  }

  #endregion

  internal override void Unbind()
  {
    base.Unbind();
    ((IQueryContext<NetworkView>)Entity).AllQueryElements.CollectionChanged -= AllQueryElements_CollectionChanged;
  }

  #region Event handlers

  private void AllQueryElements_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
  {
    // The collection may change on a background thread, so the refresh is run directly only on the
    // dispatcher thread and is queued otherwise.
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
        // ParentViewModel is checked again inside the queued call because it runs later and the
        // parent may have been cleared by then.
        if (ParentViewModel is not null)
        {
          UpdateVirtualLinkViewModels(ParentViewModel.IsVirtualLinkDisplayEnabled);
        }
      });
    }
  }

  #endregion

  #region Overridden methods

  protected override IEnumerable<Entity> GetAllEntries()
  {
    return ((IQueryContext<NetworkView>)Entity).AllQueryElements;
  }

	internal override void RemoveItems(WorkUnit workUnit, Entity[] items)
	{
		var action = new RemoveNetworkViewsFromNetworkViewGroupAction(Session, (NetworkViewGroup)Entity);
		// Every item must be a NetworkView; Cast throws on any other entity.
		action.Items = items.Cast<NetworkView>().ToArray();
		action.Execute(workUnit);
	}

	#endregion
}
