namespace RENVETIX.ElsaTia.UI.Controls.Lists;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Model.Internals;
using static RENVETIX.ElsaTia.UI.Sorting;

/// <summary>
/// Collection view that, in hierarchy mode, filters by each item's computed tree visibility and
/// sorts along the parent chain with folders first.
/// </summary>
public class HierarchicalListCollectionView : SafeListCollectionView, ISortableCollectionView
{
    bool IsInHierarchicalMode = false;
    /// <summary>
    /// Clearing the filtered items before the refresh matters because the refresh renders rows, and
    /// drop handling reads FilteredItems.
    /// </summary>
    internal void SetHierarchicalMode( bool enabled )
    {
        if( this.IsInHierarchicalMode == enabled )
        {
            return;
        }

        // we want to update FilteredItems *BEFORE* the list gets refreshed, hence the code below
        // why? because refreshing will invoke list rendering, and the rendering logic (IDropClient) needs FilteredItems
        if( enabled == false )
        {
            this.SetFilteredItems( null );
        }

        // Deferring makes the mode flag, filter and sort swap trigger a single refresh, which runs
        // after the flag is already set.
        using( this.DeferRefresh() )
        {
            this.IsInHierarchicalMode = enabled;
            // Setting the filter again runs the overridden setter, which picks FilterWorker or the
            // plain filter for the new mode.
            this.Filter               = this.InnerFilter;
            this.SetCustomSort( this.InnerCustomSort );
        }
    }

    public HierarchicalListCollectionView( IList list ) : base( list )
    {
        // The base filter starts as FilterWorker, while IsInHierarchicalMode starts false. The
        // Filter setter later replaces it.
        base.Filter = this.FilterWorker;
    }

    private static readonly object NullKey = new object();
    
    IReadOnlyList<object>? _FilteredItems;
    /// <summary>
    /// Null means no filter result is cached. In that case all items are returned: the raw source
    /// in hierarchy mode, otherwise this view.
    /// </summary>
    public IReadOnlyList<object> FilteredItems => this._FilteredItems ?? this.GetAllItems();

    private IReadOnlyList<object> GetAllItems()
    {
        return IsInHierarchicalMode ? OfType<object>( this.SourceCollection, new StrongBox<bool>() ).ToArray() : this;
    }

    void SetFilteredItems( IReadOnlyList<object>? value )
    {
        // The comparison is by reference, so a new array always raises the notification even when
        // its contents are equal.
        var changed = !( this._FilteredItems == value );
        this._FilteredItems = value;
        if( changed == true )
        {
            this.OnPropertyChanged( new PropertyChangedEventArgs( nameof( this.FilteredItems ) ) );
        }
    }

    Predicate<object>? InnerFilter;

    /// <summary>
    /// The caller's filter is stored as InnerFilter. In hierarchy mode the base view always keeps
    /// FilterWorker, which applies it only to non-hierarchical items.
    /// </summary>
    public override Predicate<object>? Filter 
    {
        get => base.Filter;
        set 
        {
            InnerFilter = value;

            if( IsInHierarchicalMode )
            {
                base.Filter = this.FilterWorker;
            }
            else
            {
                base.Filter = value;
            }
        }
    }

    private bool FilterWorker( object item )
    {
        if( item is IHierarchicalItem hi )
        {
            // For tree items the match was already worked out in BeforeRefresh, so only the stored
            // visibility is read here.
            return hi.Visibility == HierarchicalItemVisibility.VisibleExpanded || hi.Visibility == HierarchicalItemVisibility.VisibleFiltered;
        }
        else
        {
            return InnerFilter == null || InnerFilter( item );
        }
    }

    System.Collections.IComparer? InnerCustomSort;
    public void SetCustomSort( IComparer? comparer )
    {
        this.InnerCustomSort = comparer;
        if( IsInHierarchicalMode )
        {
            base.CustomSort = new HierarchicalComparerImplementation( comparer );
        }
        else
        {
            base.CustomSort = comparer;
        }
    }


    /// <summary>
    /// Sorts tree items so that each one comes right after its ancestors, and siblings are ordered
    /// folders first, then by the inner comparer.
    /// </summary>
    private class HierarchicalComparerImplementation : IComparer
    {
        private readonly IComparer? InnerComparer; 

        public HierarchicalComparerImplementation( IComparer? comparer )
        {
            this.InnerComparer = comparer;
        }

        public int Compare( object? x, object? y )
        {
            if( x is not IHierarchicalItem hx || y is not IHierarchicalItem hy )
            {
                // when comparing non-hierarchical items => simply compare them with given comparer
                return this.InnerComparer?.Compare( x, y ) ?? 0;
            }

            // when comparing hierarchical items, we also want to compare their parent/grandparents etc.
            // first, determine level of comparison (if comparing parent against child, stop at parent level)
            // Visual sample:
            //
            // a + parent A ------------------------\          <- folder
            //     + parent B --------------------\  |          <- folder
            //         + parent C ----------\  |  |  |          <- folder
            //             + document <=> child D  |  |  |      <- document
            //             + document <=> child E  |  |  |      <- document
            //             + document 2 <=> child F|  |  |      <- document
            //         + parent F <=> child G      |  |  |      <- document
            //         + document <=> child H      |  |  |      <- document
            //         + document <=> child I      |  |  |      <- document
            //     + parent D                      |  |         <- folder
            //         + document <=> child J      |  |         <- document
            //         + document <=> child K      |  |         <- document
            //
            // items can be on different levels, i.e. document <=> child D = level 3, parent F <=> child G = level 2
            // since we want to compare only direct siblings, we need to resolve parent level => compare only for direct non-equal parent
            // for example, comparing parent F <=> child G and document <=> child H => compare only these two, no need to compare them with their siblings/their parent/grandparents

            var minimalLevel = Math.Min( hx.Level, hy.Level );
            // Both items are lifted to the shallower level, so an ancestor and its descendant meet
            // as the same node.
            var hxx = GetItemAtLevel( hx, minimalLevel );
            var hyy = GetItemAtLevel( hy, minimalLevel );
            var comparisonResult = CompareParentChain( hxx, hyy );

            if( comparisonResult != 0 )
            {
                return comparisonResult;
            }
            else
            {
                // same level:
                // document <=> child D // level 3
                // parent D // level 2
                // same parent
                // document <=> child H // level 3
                // parent F <=> child G // level 2
                if( hx.Level < hy.Level )
                {
                    return -1;
                }
                if( hx.Level > hy.Level )
                {
                    return +1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Assumes both items are at the same level. Their parent chains then have equal length,
        /// which is why hy.Parent is taken as non-null.
        /// </summary>
        private int CompareParentChain( IHierarchicalItem hx, IHierarchicalItem hy )
        {
            if( hx.Parent != null )
            {
                // first, see if parent is not the same
                var parentComparisonResult = this.CompareParentChain( hx.Parent, hy.Parent! );
                if( parentComparisonResult != 0 )
                {
                    return parentComparisonResult;
                }
            }

            // if comparing parent chains, we want folder first then documents
            if( hx.IsFolder && !hy.IsFolder )
            {
                return -1;
            }
            if( hy.IsFolder && !hx.IsFolder )
            {
                return +1;
            }

            // if same, compare items
            var itemComparisonResult = this.InnerComparer?.Compare( hx, hy ) ?? 0;
            if( itemComparisonResult != 0 )
            {
                return itemComparisonResult;
            }

            // if same name and type (folder/document), we must ensure consistent comparison => compare pointers
            return Comparer<int>.Default.Compare( hx.GetHashCode(), hy.GetHashCode() );
        }

        private static IHierarchicalItem GetItemAtLevel( IHierarchicalItem item, int level )
        {
            while( item.Level > level )
            {
                item = item.Parent!;
            }

            return item;
        }
    }

    /// <summary>
    /// Recomputes parents, levels, HasChildren and visibility before every hierarchy-mode refresh,
    /// so FilterWorker reads current values.
    /// </summary>
    protected  override bool BeforeRefresh()
    {
        if( !IsInHierarchicalMode )
        {
            return true;
        }

        var hadNonTypedItems = new StrongBox<bool>( false );
        var items            = OfType<IHierarchicalItem>( this.SourceCollection, hadNonTypedItems ).ToList();

        // resolve parents: IHierarchicalItems only maintain their parent's guid, but we need the full object reference. Perform it only once per parent
        Dictionary<object, IHierarchicalItem> resolvedParents = new Dictionary<object, IHierarchicalItem>();
        foreach( var item in items )
        {
            // Lookups are memoized per parent model, and a null model uses NullKey. A parent that
            // is not found is cached as null.
            item.ResolveParent( ( parentModel, test ) =>
            {
                if( resolvedParents.TryGetValue( parentModel ?? NullKey, out var parent ) )
                {
                    return parent;
                }
                else
                {
                    parent = items.FirstOrDefault( x => test( parentModel, x ) );
                    resolvedParents.Add( parentModel ?? NullKey, parent );
                    return parent;
                }
            } );
        }

        // calculate item's level and check if item has children. It has children, if is a parent of another (correctly filtered!) item
        // IMPORTANT: this can't be done in one step, as children must not be cached => could lead to wrong results if filtering happens
        var levels = new Dictionary<IHierarchicalItem, int>();
        var children = new HashSet<IHierarchicalItem>();
        foreach( var item in items )
        {
            CalculateLevel( item, levels, children );
        }
        foreach( var item in items )
        {
            item.Level       = levels[ item ];
            item.HasChildren = children.Contains( item );
        }

        
        var innerFilter = this.InnerFilter;
        var unfiltered  = innerFilter == null;
        if( unfiltered )
        {
            // no filter applied => calculate item visibility simply based on collapsed/expanded state
            this.SetFilteredItems( null );

            var calculatedVisibility = new Dictionary<IHierarchicalItem, HierarchicalItemVisibility>();

            foreach( var item in items )
            {
                item.Visibility = GetItemVisibility( item, calculatedVisibility );
            }
        }
        else
        {
            // ok, ugly case => when filtering, we want to show all parents (even if they shouldn't be visible)
            // example: child is visible if it matches filter (Apply(item) == true). However, all parents of this child must also be visible (even if a parent doesn't match the filter)
            // => there is no other way as to iterate (twice) over all items

            var collapsedParentsMap = BuildCollapsedParentsMap( items );

            // InnerFilter is called only here, once per item. Items that match are visible on
            // their own account.
            var applyed = items.Where( item => innerFilter( item ) ).ToHashSet();
            var applyedAndParents = new HashSet<IHierarchicalItem>();
            foreach( var item in applyed )
            {
                // Adding ancestors stops at the first one already present, because its chain above
                // was added earlier.
                for( var current = item.Parent; current != null; current = current.Parent )
                {
                    if( !applyedAndParents.Add( current ) )
                    {
                        break;
                    }
                }
            }

            // do not show expanders for parents without any visible children
            foreach( var item in applyed )
            {
                // A match that is no ancestor of another match has no matching descendants, so its
                // expander is hidden.
                if( item.HasChildren && !applyedAndParents.Contains( item ) )
                {
                    item.HasChildren = false;
                }
            }

            foreach( var item in items )
            {
                var itemUnderCollaped = false;
                if( item.Parent != null )
                {
                    // The map holds an entry for every item that has a parent, so this lookup
                    // decides whether any ancestor is collapsed.
                    collapsedParentsMap.TryGetValue( item.Parent, out itemUnderCollaped );
                }

                if( itemUnderCollaped )
                {
                    // item is under collapsed parent => always hide it
                    if( applyed.Contains( item ) )
                    {
                        // item is under collapsed parent and matches filter => mark it as HiddenCollapsed
                        item.Visibility = HierarchicalItemVisibility.HiddenCollapsed;
                    }
                    else
                    {
                        // item is under collapsed parent => hide it, as item is collapsed and doesn't apply filter => collapse it
                        item.Visibility = HierarchicalItemVisibility.HiddenFiltered;
                    }
                }
                else
                {
                    if( applyed.Contains( item ) )
                    {
                        // item is not under any collapsed parent and matches filter => show it
                        item.Visibility = HierarchicalItemVisibility.VisibleExpanded;
                    }
                    else if( applyedAndParents.Contains( item ) )
                    {
                        // item doesn't match filter, but is parent to other item which matches the filter => show it
                        item.Visibility = HierarchicalItemVisibility.VisibleFiltered;
                    }
                    else
                    {
                        // item is not under any collapsed parent, doesn't match filter and is not parent of item which matches the filter => hide it
                        item.Visibility = HierarchicalItemVisibility.HiddenFiltered;
                    }
                }
            }

            // Non-tree items take part only through the plain filter, and they come before the
            // tree matches in FilteredItems.
            if( hadNonTypedItems.Value )
            {
                this.SetFilteredItems( NotOfType<IHierarchicalItem>( this.SourceCollection ).Where( item => innerFilter( item ) ).Concat( applyed ).ToArray() );
            }
            else
            {
                this.SetFilteredItems( applyed.ToArray() );
            }
        }

        return base.BeforeRefresh();
    }

    /// <summary>
    /// Sets the flag for every item that is not of TResult, so callers learn that the source is
    /// mixed.
    /// </summary>
    private static IEnumerable<TResult> OfType<TResult>( IEnumerable source, StrongBox<bool> hadNonTypedItems )
    {
        foreach( var item in source )
        {
            if( item is TResult casted )
            {
                yield return casted;
            }
            else
            {
                hadNonTypedItems.Value = true;
            }
        }
    }

    private static IEnumerable<object> NotOfType<TType>( IEnumerable source )
    {
        foreach( var item in source )
        {
            if( item is not TType )
            {
                yield return item;
            }
        }
    }

    /// <summary>
    /// Recursive with memoization. Each parent it meets is recorded in children, and a root gets
    /// level 0. A cycle in Parent links would recurse without end.
    /// </summary>
    private static int CalculateLevel( IHierarchicalItem item, Dictionary<IHierarchicalItem, int> levels, HashSet<IHierarchicalItem> children )
    {

        if( levels.TryGetValue( item, out var level ) )
        {
            return level;
        }

        var parent = item.Parent;
        if( parent == null )
        {
            levels.Add( item, 0 );
            return 0;
        }

        children.Add( parent );

        level = CalculateLevel( parent, levels, children ) + 1;
        levels.Add( item, level );
        return level;
    }

    private static Dictionary<IHierarchicalItem, bool> BuildCollapsedParentsMap( List<IHierarchicalItem> items )
    {
        Dictionary<IHierarchicalItem, bool> collapsedParentsMap = new Dictionary<IHierarchicalItem, bool>();
        foreach( var item in items )
        {
            IsUnderCollapsedParent( item, collapsedParentsMap );
        }

        return collapsedParentsMap;
    }

    /// <summary>
    /// Caches the result for each parent: true if that parent or any ancestor above it is
    /// collapsed.
    /// </summary>
    private static bool IsUnderCollapsedParent( IHierarchicalItem item, Dictionary<IHierarchicalItem, bool> collapsedParents )
    {
        var parent = item.Parent;
        if( parent == null )
        {
            return false;
        }

        if( collapsedParents.TryGetValue( parent, out var underCollapsed ) )
        {
            return underCollapsed;
        }

        if( parent.IsExpanded )
        {
            underCollapsed = IsUnderCollapsedParent( parent, collapsedParents );
        }
        else
        {
            underCollapsed = true;
        }

        collapsedParents[ parent ] = underCollapsed;
        return underCollapsed;
    }

    private static HierarchicalItemVisibility GetItemVisibility( IHierarchicalItem item, Dictionary<IHierarchicalItem, HierarchicalItemVisibility> map )
    {
        var parent = item.Parent;
        if( parent == null )
        {
            return HierarchicalItemVisibility.VisibleExpanded;
        }
        else
        {
            return GetParentCalculatedVisibility( parent, map );
        }
    }

    /// <summary>
    /// The first collapsed ancestor hides everything below it. An expanded chain up to the root
    /// gives VisibleExpanded.
    /// </summary>
    private static HierarchicalItemVisibility GetParentCalculatedVisibility( IHierarchicalItem item, Dictionary<IHierarchicalItem, HierarchicalItemVisibility> map )
    {
        if( map.TryGetValue( item, out var visibility ) )
        {
            return visibility;
        }
        if( item.IsExpanded == false )
        {
            // collapsed parent
            visibility = HierarchicalItemVisibility.HiddenCollapsed;
        }
        else if( item.Parent == null )
        {
            // root and expanded
            visibility = HierarchicalItemVisibility.VisibleExpanded;
        }
        else
        {
            visibility = GetParentCalculatedVisibility( item.Parent, map );
        }
        map[ item ] = visibility;
        return visibility;
    }
}
