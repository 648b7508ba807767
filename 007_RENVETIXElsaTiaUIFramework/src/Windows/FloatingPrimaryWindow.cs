using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Fluent;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI.Framework.Windows;

/// <summary>
/// The window of a floating primary item: it shows the item's visual content under the item's
/// window title, at the item's floating position. Activating the window activates the item;
/// closing the window closes the item, and the window closes when the item is docked or closed.
/// </summary>
internal sealed class FloatingPrimaryWindow : AtlasWindow
{
    private readonly PrimaryAreaItemImplementation Item;
    private bool ItemLeft;
    private bool WindowClosing;

    public FloatingPrimaryWindow(PrimaryAreaItemImplementation item, Window owner)
    {
        Contract.RequiresNotNull(item, nameof(item));
        Contract.RequiresNotNull(owner, nameof(owner));

        Item = item;
        DataContext = item;
        SetSessions(item.Session.ApplicationUiSession, item.Session);
        SetBinding(TitleProperty, new Binding("WindowTitle.Value") { Source = item });
        Content = item.VisualContent;

        item.Docking += Item_Docking;
        item.PrepareClosing += Item_PrepareClosing;
        item.Closed += Item_Closed;

        this.SetPosition(item.FloatingPosition);
    }

    /// <summary>
    /// While true, activating the window does not activate the item (used while the window is
    /// being opened).
    /// </summary>
    public bool IgnoreActivatedEvents { get; set; }

    /// <summary>
    /// Shows the window above the others and activates it.
    /// </summary>
    public void EnsureVisible()
    {
        FloatingWindowExtensions.BringToFront(this);
        Activate();
    }

    /// <summary>
    /// Selects the ribbon tab of the given name in the ribbon that the item shows in this window,
    /// the way the main window does; false when there is no such tab.
    /// </summary>
    public bool SelectRibbonTabItem(string name)
    {
        var ribbon = FindRibbon(Content as DependencyObject);
        var tab = ribbon?.Tabs.FirstOrDefault(t => t.Name == name);
        if (tab == null)
        {
            return false;
        }
        // A minimized ribbon is not forced open; the tab still counts as found.
        if (!tab.IsSelected && !ribbon.IsMinimized)
        {
            tab.IsSelected = true;
        }
        return true;
    }

    private static Ribbon FindRibbon(DependencyObject element)
    {
        if (element == null)
        {
            return null;
        }
        if (element is Ribbon ribbon)
        {
            return ribbon;
        }
        foreach (var child in LogicalTreeHelper.GetChildren(element).OfType<DependencyObject>())
        {
            var found = FindRibbon(child);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    protected override void OnActivated(EventArgs e)
    {
        base.OnActivated(e);
        if (!IgnoreActivatedEvents && !ItemLeft)
        {
            Item.MakeActive();
        }
    }

    /// <summary>
    /// Closing the window by the user closes the item; the item may refuse (for instance when the
    /// user cancels saving), and then the window stays open.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e)
    {
        if (!ItemLeft && Item.Session.State != SessionState.Closed)
        {
            this.StorePosition(Item);
            // The item's Closed event comes back here while this window is closing already.
            WindowClosing = true;
            if (!Item.Close())
            {
                e.Cancel = true;
            }
            WindowClosing = false;
        }
        base.OnClosing(e);
    }

    protected override void OnClosed(EventArgs e)
    {
        Unhook();
        Content = null;
        base.OnClosed(e);
    }

    /// <summary>
    /// The position is kept for the next time the item floats.
    /// </summary>
    private void Item_PrepareClosing(object sender, FloatableItem.PrepareClosingEventArgs e)
    {
        this.StorePosition(Item);
    }

    /// <summary>
    /// Docking takes the item's content back into the main window, so this window goes.
    /// </summary>
    private void Item_Docking(object sender, PrimaryItemDockPositionEventArgs e)
    {
        this.StorePosition(Item);
        LeaveItem();
    }

    private void Item_Closed(object sender, FloatableItem.CloseEventArgs e)
    {
        LeaveItem();
    }

    private void LeaveItem()
    {
        if (ItemLeft)
        {
            return;
        }
        ItemLeft = true;
        Unhook();
        Content = null;
        if (!IsClosed && !WindowClosing)
        {
            Close();
        }
    }

    private void Unhook()
    {
        Item.Docking -= Item_Docking;
        Item.PrepareClosing -= Item_PrepareClosing;
        Item.Closed -= Item_Closed;
    }
}
