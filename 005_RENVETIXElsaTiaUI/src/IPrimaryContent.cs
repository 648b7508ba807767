/*
 * Contract for the primary content area. It covers regions and the active region, items split into
 * floating and docked with the active and active docked item, adding and closing regions and
 * items, and finding the PrimaryItem for a content object. Changes are announced through
 * INotifyPropertyChanged and through events, mostly in -ing/-ed pairs around floating, closing,
 * activation, deactivation, docking and moving.
 */
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace RENVETIX.ElsaTia.UI
{
    public interface IPrimaryContent : INotifyPropertyChanged
    {
        ProjectUiSession Session { get; }

        /// <summary>
        /// ActiveRegion is the only settable property in this contract; every other property is
        /// read-only.
        /// </summary>
        IPrimaryRegion ActiveRegion { get; set; }

        ReadOnlyObservableCollection<IPrimaryRegion> Regions { get; }
        ReadOnlyObservableCollection<IPrimaryRegion> VisibleRegions { get; }

        PrimaryItem ActiveItem { get; }
        PrimaryItem ActiveDockedItem { get; }

        ReadOnlyObservableCollection<PrimaryItem> Items { get; }
        ReadOnlyObservableCollection<PrimaryItem> FloatingItems { get; }
        ReadOnlyObservableCollection<PrimaryItem> DockedItems { get; }

        /// <summary>
        /// Takes the same arguments as AddRegion, so a placement can be tested before it is made.
        /// </summary>
        bool CanAddRegion(RelativeLocation relativeTo, IPrimaryRegion region);
        IPrimaryRegion AddRegion(RelativeLocation relativeTo, IPrimaryRegion region);

        IEnumerable<IPrimaryRegion> CloseUnusedRegions();

        bool CanCloseAllRegions();
        /// <summary>
        /// Unlike the auxiliary content's CloseAllItems, which returns void, both close-all methods
        /// here return bool.
        /// </summary>
        bool CloseAllRegions();

        bool CanCloseAllItems();
        bool CloseAllItems();

        PrimaryItem GetPrimaryItem(object content);

        event EventHandler<PrimaryItemEventArgs> ItemAdded;
        event EventHandler<PrimaryItemEventArgs> ItemFloating;
        event EventHandler<PrimaryItemEventArgs> ItemFloated;
        /// <summary>
        /// ItemPrepareClosing has its own args type, separate from the PrimaryItemCloseEventArgs
        /// shared by ItemClosing and ItemClosed.
        /// </summary>
        event EventHandler<PrimaryItemPrepareClosingEventArgs> ItemPrepareClosing;
        event EventHandler<PrimaryItemCloseEventArgs> ItemClosing;
        event EventHandler<PrimaryItemCloseEventArgs> ItemClosed;
        event EventHandler<PrimaryItemEventArgs> ItemActivating;
        event EventHandler<PrimaryItemEventArgs> ItemActivated;
        event EventHandler<PrimaryItemEventArgs> ItemDeactivating;
        event EventHandler<PrimaryItemEventArgs> ItemDeactivated;
        /// <summary>
        /// The docking and moving events all carry PrimaryItemDockPositionEventArgs.
        /// </summary>
        event EventHandler<PrimaryItemDockPositionEventArgs> ItemDocking;
        event EventHandler<PrimaryItemDockPositionEventArgs> ItemDocked;
        event EventHandler<PrimaryItemDockPositionEventArgs> ItemMoving;
        event EventHandler<PrimaryItemDockPositionEventArgs> ItemMoved;

        /// <summary>
        /// Region events come only in -ed forms and have no -ing counterparts.
        /// </summary>
        event EventHandler<PrimaryRegionEventArgs> RegionClosed;
        event EventHandler<PrimaryRegionEventArgs> RegionActivated;
        event EventHandler<PrimaryRegionEventArgs> RegionDeactivated;
    }
}
