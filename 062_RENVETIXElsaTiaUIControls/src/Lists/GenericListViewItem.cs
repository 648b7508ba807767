/*
 * Row container for GenericListView that hands drag-and-drop and mouse handling to its owning
 * list, passing itself so the list knows which row is involved. Drag events go through DropHelper,
 * which calls back into the IDropClient members. In hierarchy mode, a drop over a row's
 * indentation and expander strip is declined before the list is asked. Outside cloud mode, the
 * row's height and margin follow the current ColorThemeManager values and are updated through weak
 * property-change subscriptions.
 */
using System;

namespace RENVETIX.ElsaTia.UI.Controls.Lists;

using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.UI.DragAndDrop;

public class GenericListViewItem : ListViewItem, IDropClient 
{
    DragDropEffects? IDropClient.QueryDrop( DragEventArgs e )
    {
        // Over the expander strip the row returns null instead of asking the list, so no drop is
        // offered there.
        if( this.IsOverHierarchicalExpandArea( e ) == true )
        { 
            return null;
        }

        // With no owning list the result is also null.
        return this.ParentListView?.OnQueryDrop( e, this );
    }

    DragDropEffects IDropClient.PerformDrop( DragEventArgs e )
    {
        if( this.IsOverHierarchicalExpandArea( e ) == true )
        {
            return DragDropEffects.None;
        }

        // Without an owning list the result falls back to None.
        return this.ParentListView?.OnPerformDrop( e, this ) ?? DragDropEffects.None;
    }

    // Drag events over the row go to the row first; what it does not take bubbles on to the list.
    protected override void OnDragEnter( DragEventArgs e )
    {
        base.OnDragEnter( e );
        DropHelper.OnDragEnter( this, e );
    }

    protected override void OnDragOver( DragEventArgs e )
    {
        base.OnDragOver( e );
        DropHelper.OnDragOver( this, e );
    }

    protected override void OnDragLeave( DragEventArgs e )
    {
        base.OnDragLeave( e );
        DropHelper.OnDragLeave( this, e );
    }

    protected override void OnDrop( DragEventArgs e )
    {
        base.OnDrop( e );
        DropHelper.OnDrop( this, e );
    }

    /// <summary>
    /// Only hierarchy mode and rows whose content is an IHierarchicalItem have an expand area;
    /// every other case gives false.
    /// </summary>
    internal bool IsOverHierarchicalExpandArea( DragEventArgs e )
    {
        if( this.ParentListView?.ListMode != ListMode.Hierarchy )
        {
            return false;
        }
        if( this.Content is IHierarchicalItem a )
        {
            var x                     = a.Level;
            // The strip spans one 13-unit column per level plus one, so at Level 2 it covers X
            // from 0 to 39 relative to the row.
            var indent                = (x + 1) * 13.0;
            var mousePositionRelative = e.GetPosition( this ).X;
            var xx                    = mousePositionRelative.IsBetween( 0, indent ); 

            return xx;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Null when the container is not currently attached to an items control.
    /// </summary>
    private GenericListView? ParentListView => ( GenericListView? )ItemsControl.ItemsControlFromItemContainer( this );

    public GenericListViewItem( ListMode listmode )
    {
        // optimize performance by avoiding binding to item height, use cached values instead
        // unfortunarely, it's impossible to bind Height/Width of Listview, otherwise it will try to set it as a collection
        // it will be too resource consumption if we use binding for every item within ListView
        // that's why we will use an event to capture changes
        if( listmode != ListMode.Cloud )
        {
            this.Height = ColorThemeManager.Current.LineHeight;
            this.Margin = ColorThemeManager.Current.LineSpacing;
            var mgr = ColorThemeManager.Current;

            // PropertyChangedEventManager holds the handler weakly, so the theme manager does not
            // keep rows alive, and each handler fires only for its named property.
            PropertyChangedEventManager.AddHandler( mgr, this.LineHeightChanged, nameof( ColorThemeManager.LineHeight ) );
            PropertyChangedEventManager.AddHandler( mgr, this.LineSpacingChanged, nameof( ColorThemeManager.LineSpacing ) );
        }
    }

    private void LineSpacingChanged( object? sender, PropertyChangedEventArgs e )
    {
        this.Margin = ColorThemeManager.Current.LineSpacing;
    }
    private void LineHeightChanged( object? sender, PropertyChangedEventArgs e )
    {
        this.Height = ColorThemeManager.Current.LineHeight;
    }

    void LineSpacingOptionChanged( object sender, PropertyChangedEventArgs e )
    {
        if( e.PropertyName == nameof( ColorThemeManager.LineHeight ) )
        {
            this.Height = ColorThemeManager.Current.LineHeight;
        }
        if( e.PropertyName == nameof( ColorThemeManager.LineSpacing ) )
        {
            this.Margin = ColorThemeManager.Current.LineSpacing;
        }
    }

    protected override void OnMouseLeftButtonDown( MouseButtonEventArgs e )
    {
        var parent = this.ParentListView;
        // When the list reports the press as handled, the default ListViewItem handling, such as
        // selection, is skipped here; the list can run it later through
        // InvokeOnMouseLeftButtonDown.
        if (parent?.OnListViewItemMouseLeftButtonDown( this, e ) == true )
        {
            return;
        }
        base.OnMouseLeftButtonDown( e );
    }

    protected override void OnMouseLeftButtonUp( MouseButtonEventArgs e )
    {
        // The list sees the release before the base handling runs.
        this.ParentListView?.OnListViewItemMouseLeftButtonUp( this, e );
        base.OnMouseLeftButtonUp( e );
    }

    protected override void OnMouseDoubleClick( MouseButtonEventArgs e )
    {
        base.OnMouseDoubleClick( e );
        this.ParentListView?.OnListViewItemMouseDoubleClick( this, e );
    }

    /// <summary>
    /// Calls the base handler directly, bypassing the list check in the override above.
    /// </summary>
    internal void InvokeOnMouseLeftButtonDown( MouseButtonEventArgs e )
    {
        base.OnMouseLeftButtonDown( e );
    }

    /// <summary>
    /// These explicit members forward to the DependencyObject property store, so DropHelper can
    /// read and write properties through the interface.
    /// </summary>
    object IDropClient.GetValue( DependencyProperty dp )
    {
        return GetValue( dp );
    }

    void IDropClient.SetValue( DependencyProperty dp, object value )
    {
        SetValue( dp, value );
    }
}
