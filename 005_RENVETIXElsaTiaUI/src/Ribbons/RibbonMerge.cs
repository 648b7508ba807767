/*
 * Moves the content of one Fluent ribbon into another: quick access items, backstage or menu
 * entries, toolbar items, tabs with their groups and controls, contextual groups, command bindings
 * and the source's input bindings. The static entry point first undoes an earlier merge through
 * the context it is given, then a private instance walks each collection with MergeItems, which
 * pairs source and target items by Name and asks a per-kind callback whether to move the source
 * item, recurse into it or leave it. Moved items leave the source, get a free name and are
 * inserted at a position derived from Ribbon.MergeIndex. Each change is logged in a
 * RibbonMergeContext, which is returned so a later call can undo it, and the selected tab is then
 * restored or overridden.
 */
using Fluent;
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using MenuItem = System.Windows.Controls.MenuItem;

namespace RENVETIX.ElsaTia.UI.Ribbons
{
    /// <summary>
    /// One instance serves a single merge call; its MergeContext collects the undo log and its
    /// OverrideSelectedTab carries the tab choice back to the static caller.
    /// </summary>
    public class RibbonMerge
    {
        /// <summary>
        /// Optional; when null, no contextual tab groups are assigned after the merge.
        /// </summary>
        private readonly RibbonMergeInfo RibbonMergeInfo;
        /// <summary>
        /// Filled by the Log* calls during the merge and handed back to the caller as the undo
        /// record.
        /// </summary>
        private readonly RibbonMergeContext MergeContext = new RibbonMergeContext();

        /// <summary>
        /// Scratch ordering key for MergeItems, default 0. It is rewritten on every merge and is
        /// never cleared, so elements keep their last value afterwards.
        /// </summary>
        private static readonly DependencyProperty InternalMergeIndexProperty = DependencyProperty.RegisterAttached("InternalMergeIndex".NlsNeutral(), typeof (int), typeof (RibbonMerge), new PropertyMetadata(0));

        /// <summary>
        /// Name of the first tab picked by a contextual merge info with SelectTab set; null if none
        /// was picked.
        /// </summary>
        private string OverrideSelectedTab;

        /// <summary>
        /// All public overloads pass null for the arguments they omit and end in
        /// InternalMergeRibbon.
        /// </summary>
        public static RibbonMergeContext MergeRibbon(UIElement targetOwner, Fluent.Ribbon target, Fluent.Ribbon source)
        {
            return MergeRibbon(targetOwner, target, source, null);
        }

        public static RibbonMergeContext MergeRibbon(UIElement targetOwner, Fluent.Ribbon target, Fluent.Ribbon source, RibbonMergeContext undoContext)
        {
            return MergeRibbon(targetOwner, target, source, undoContext, null);
        }

        public static RibbonMergeContext MergeRibbon(UIElement targetOwner, Fluent.Ribbon target, Fluent.Ribbon source, RibbonMergeContext undoContext, RibbonMergeInfo mergeInfo)
        {
            return MergeRibbon(targetOwner, target, source, undoContext, mergeInfo, null);
        }

        public static RibbonMergeContext MergeRibbon(UIElement targetOwner, Fluent.Ribbon target, Fluent.Ribbon source, RibbonMergeContext undoContext, RibbonMergeInfo mergeInfo, string overrideSelectedTab)
        {
            return InternalMergeRibbon(targetOwner, target, source, undoContext, mergeInfo, overrideSelectedTab);
        }

        private static RibbonMergeContext InternalMergeRibbon(UIElement targetOwner, Fluent.Ribbon target, Fluent.Ribbon source, RibbonMergeContext undoContext, RibbonMergeInfo mergeInfo, string overrideSelectedTab)
        {
            // A null source is allowed: the undo step and tab selection still run and no content
            // is moved.
            Contract.RequiresNotNull(targetOwner, "targetOwner");
            Contract.RequiresNotNull(target, "target");

            // Captured before any undo or merge so the returned context can later restore the tab
            // the user had open.
            String currentSelectedTab = (target.SelectedTabItem != null) ? target.SelectedTabItem.Name : null;
            String selectedTab = currentSelectedTab;

            // Undoing first returns items from the earlier merge to their own ribbon, so the new
            // merge starts from the unmerged target.
            if (undoContext != null)
            {
                undoContext.UndoInputBindings(targetOwner);
                undoContext.UndoMerge();

                if (!String.IsNullOrEmpty(undoContext.PreviouslySelectedTab))
                {
                    selectedTab = undoContext.PreviouslySelectedTab;
                }
            }

            RibbonMerge merger = new RibbonMerge(mergeInfo);
            merger.InternalMergeRibbon(target, source);
            // Stored on the new context so the next call, which undoes this merge, can return to
            // this tab.
            merger.MergeContext.PreviouslySelectedTab = currentSelectedTab;

            // Priority, lowest to highest: the current tab, the tab saved by the undone merge, a
            // contextual SelectTab choice, then the explicit argument.
            if (merger.OverrideSelectedTab != null)
            {
                selectedTab = merger.OverrideSelectedTab;
            }

            if (overrideSelectedTab != null)
            {
                selectedTab = overrideSelectedTab;
            }

            if (selectedTab != null)
            {
                // An unknown or stale name falls back to the first tab. For example, with a saved
                // "Edit" that the undo removed and tabs [Home, View], Home is selected.
                RibbonTabItem selected = target.Tabs.FirstOrDefault(t => t.Name == selectedTab)
                                         ?? target.Tabs.FirstOrDefault();
                // A minimized ribbon keeps its selection unchanged.
                if (selected != null && target.SelectedTabItem != selected && !target.IsMinimized)
                {
                    target.SelectedTabItem = selected;
                }
            }

            if (source != null)
            {
                // Logged before the move so the bindings can be returned to the source on undo.
                merger.MergeContext.LogInputBindings(source, target, targetOwner);

                // ToArray snapshots the collection because the loop removes from it.
                foreach (InputBinding binding in source.InputBindings.OfType<InputBinding>().ToArray())
                {
                    source.InputBindings.Remove(binding);
                    targetOwner.InputBindings.Add(binding);
                }
            }

            return merger.MergeContext;
        }

        private RibbonMerge(RibbonMergeInfo mergeInfo)
        {
            RibbonMergeInfo = mergeInfo;
        }

        private void InternalMergeRibbon(Fluent.Ribbon target, Fluent.Ribbon source)
        {
            Contract.RequiresNotNull(target, "target");

            if (source == null)
            {
                return;
            }

            // Snapshot taken before the worker runs, since tabs with the Add outcome are removed
            // from source.Tabs and could no longer be found there by TabNames.
            RibbonTabItem[] allTabs = source.Tabs.ToArray();
            
            InternalMergeRibbonWorker(target, source);

            if (RibbonMergeInfo != null && RibbonMergeInfo.ContextualTabGroupMergeInfos != null)
            {
                bool hasOverrideSelectedTab = false;

                foreach (RibbonContextualTabGroupMergeInfo contextualMergeInfo in RibbonMergeInfo.ContextualTabGroupMergeInfos)
                {
                    // Tabs given explicitly win; otherwise TabNames are resolved against the
                    // snapshot, skipping unknown names; if neither is given, every source tab
                    // joins the group.
                    RibbonTabItem[] contextTabs = contextualMergeInfo.Tabs;
                    if (contextTabs == null)
                    {
                        if (contextualMergeInfo.TabNames != null)
                        {
                            contextTabs = contextualMergeInfo.TabNames.Select(tn => allTabs.FirstOrDefault(t => t.Name == tn)).ExceptNulls().ToArray();
                        }
                        else
                        {
                            contextTabs = allTabs;
                        }
                    }

                    foreach (RibbonTabItem ribbonTabItem in contextTabs)
                    {
                        // The local value, not the effective one, is kept so undo can restore
                        // exactly what was set before.
                        Object previousGroup = ribbonTabItem.ReadLocalValue(RibbonTabItem.GroupProperty);
                        ribbonTabItem.SetCurrentValue(RibbonTabItem.GroupProperty, contextualMergeInfo.ContextualTabGroup);
                        MergeContext.LogContextualGroup(ribbonTabItem, previousGroup);

                        // Only the first matching tab across all merge infos is chosen;
                        // SelectTabItem null means the first tab of the group.
                        if (!hasOverrideSelectedTab && contextualMergeInfo.SelectTab)
                        {
                            if (contextualMergeInfo.SelectTabItem == null || contextualMergeInfo.SelectTabItem == ribbonTabItem)
                            {
                                hasOverrideSelectedTab = true;
                                OverrideSelectedTab = ribbonTabItem.Name;
                            }
                        }
                    }
                }
            }
        }

        private void InternalMergeRibbonWorker(Fluent.Ribbon target, Fluent.Ribbon source)
        {
            // Order of kinds: quick access, backstage or menu, toolbar, tabs, contextual groups,
            // then command bindings.
            MergeItems(target, source, (obj) => obj.QuickAccessItems, MergeQuickAccessItem);

            // Creates an empty Backstage so a source backstage has somewhere to go.
            if (target.Menu == null && source.Menu != null) target.Menu = new Backstage();

            MergeBackstageMenu(target.Menu, source.Menu);

            MergeItems(target, source, (obj) => obj.ToolBarItems, MergeToolBarItem);
            MergeItems(target, source, (obj) => obj.Tabs, MergeRibbonTabItem);
            MergeItems(target, source, (obj) => obj.ContextualGroups, MergeRibbonContextualTabGroup);

            MergeCommandBindings(target.CommandBindings, source.CommandBindings);
        }

        /// <summary>
        /// Returns Add to move the source item into the target, Merge to keep it in the source
        /// after moving its sub-items, Ignore for a null item. A same-named item that is not a
        /// QuickAccessMenuItem on both sides is moved whole and renamed later.
        /// </summary>
        private MergeOperation MergeQuickAccessItem(Object target, Object source)
        {
            if (source == null)
            {
                return MergeOperation.Ignore;
            }
            if (target == null)
            {
                return MergeOperation.Add;
            }
            if (!(target is QuickAccessMenuItem) || !(source is QuickAccessMenuItem))
            {
                return MergeOperation.Add;
            }
            MergeItems((QuickAccessMenuItem) target, (QuickAccessMenuItem) source, (obj) => obj.Items, MergeMenuItem);
            return MergeOperation.Merge;
        }

        /// <summary>
        /// Items are merged only when both sides are Menu or both are Backstage; any other pairing
        /// leaves both unchanged.
        /// </summary>
        private void MergeBackstageMenu(UIElement target, UIElement source)
        {
            if (source == null)
            {
                return;
            }
            
            Contract.RequiresNotNull(target, "target");

            if (target is Menu && source is Menu)
            {
                MergeItems((Menu) target, (Menu) source, (obj) => obj.Items, MergeMenuItem);
                return;
            }
            
            if (target is Backstage && source is Backstage)
            {
                MergeBackstageContent((Backstage) target, (Backstage) source);
            }
        }

        /// <summary>
        /// Only backstage content that is a BackstageTabControl is merged; a missing target tab
        /// control is created first.
        /// </summary>
        private void MergeBackstageContent(Backstage target, Backstage source)
        {
            if (source.Content == null)
            {
                return;
            }

            if (!(source.Content is BackstageTabControl)) return;

            if (target.Content == null) target.Content = new BackstageTabControl();
            
            BackstageTabControl targetTabControl = (BackstageTabControl) target.Content;
            BackstageTabControl sourceTabControl = (BackstageTabControl) source.Content;

            MergeItems(targetTabControl, sourceTabControl, (obj) => obj.Items, MergeBackstageTabControlItem);
        }

        private MergeOperation MergeBackstageTabControlItem(Object target, Object source)
        {
            if (source == null)
            {
                return MergeOperation.Ignore;
            }
            if (target == null)
            {
                return MergeOperation.Add;
            }
            // Named matches are handed to MergeItem, which recurses only into menu items.
            return MergeItem(target, source);
        }

        private MergeOperation MergeToolBarItem(Object target, Object source)
        {
            return MergeItem(target, source);
        }

        private MergeOperation MergeRibbonTabItem(Object target, Object source)
        {
            if (source == null)
            {
                return MergeOperation.Ignore;
            }
            if (target == null)
            {
                return MergeOperation.Add;
            }
            if (!(target is RibbonTabItem) || !(source is RibbonTabItem))
            {
                return MergeOperation.Add;
            }
            // Tabs with the same Name are combined by merging their groups; the source tab itself
            // stays in the source.
            MergeItems((RibbonTabItem) target, (RibbonTabItem) source, (obj) => obj.Groups, MergeRibbonGroupBox);
            return MergeOperation.Merge;
        }

        private MergeOperation MergeRibbonGroupBox(Object target, Object source)
        {
            if (source == null)
            {
                return MergeOperation.Ignore;
            }
            if (target == null)
            {
                return MergeOperation.Add;
            }
            if (!(target is RibbonGroupBox) || !(source is RibbonGroupBox))
            {
                return MergeOperation.Add;
            }
            // Same-named groups are combined by merging their controls one level down.
            MergeItems((ItemsControl) target, (ItemsControl) source, (obj) => obj.Items, MergeRibbonGroupBoxItem);
            return MergeOperation.Merge;
        }

        private MergeOperation MergeRibbonGroupBoxItem(Object target, Object source)
        {
            if (source == null)
            {
                return MergeOperation.Ignore;
            }
            if (target == null)
            {
                return MergeOperation.Add;
            }
            return MergeItem(target, source);
        }

        private MergeOperation MergeRibbonContextualTabGroup(Object target, Object source)
        {
            return MergeItem(target, source);
        }

        /// <summary>
        /// A source binding moves only if it has a command and the target has no binding for that
        /// same command; otherwise it stays in the source.
        /// </summary>
        private void MergeCommandBindings(CommandBindingCollection target, CommandBindingCollection source)
        {
            if (source == null)
            {
                return;
            }

            var toRemove = new List<CommandBinding>();

            foreach (CommandBinding command in source)
            {
                if (command == null || command.Command == null)
                {
                    continue;
                }

                if (target.Cast<CommandBinding>().Any(cb => cb != null && cb.Command == command.Command))
                {
                    continue;
                }
                toRemove.Add(command);
            }

            // Logged before any collection changes so undo knows which bindings came from where.
            MergeContext.LogCommandBindings(target, source, toRemove);

            // The candidates are gathered first because the source collection cannot change while
            // it is being enumerated.
            foreach (CommandBinding command in toRemove)
            {
                source.Remove(command);
            }

            foreach (CommandBinding command in toRemove)
            {
                target.Add(command);
            }
        }

        /// <summary>
        /// Shared rule for named pairs: two MenuItems have their children merged recursively; any
        /// other pair returns Merge, so the target item stays and the source item is left in the
        /// source.
        /// </summary>
        private MergeOperation MergeItem(Object target, Object source)
        {
            if (source == null)
            {
                return MergeOperation.Ignore;
            }
            if (target == null)
            {
                return MergeOperation.Add;
            }
            
            if (target is MenuItem && source is MenuItem)
            {
                MergeItems((MenuItem)target, (MenuItem) source, (obj) => obj.Items, MergeMenuItem);
                return MergeOperation.Merge;
            }
            
            return MergeOperation.Merge;
        }

        /// <summary>
        /// Recursion for nested menus: same-named submenus are merged level by level, while
        /// differently typed or unmatched entries are moved.
        /// </summary>
        private MergeOperation MergeMenuItem(Object target, Object source)
        {
            if (source == null)
            {
                return MergeOperation.Ignore;
            }
            if (target == null)
            {
                return MergeOperation.Add;
            }
            if (!(target is MenuItem) || !(source is MenuItem))
            {
                return MergeOperation.Add;
            }
            MergeItems((MenuItem) target, (MenuItem) source, (obj) => obj.Items, MergeMenuItem);
            return MergeOperation.Merge;
        }

        /// <summary>
        /// Add moves the source item to the target; Merge and Ignore leave it in the source.
        /// </summary>
        private enum MergeOperation
        {
            Add = 0,
            Merge = 1,
            Ignore = 2,
        }

        /// <summary>
        /// Core merge for one collection pair: numbers all items, matches by Name, moves Add items,
        /// resolves name clashes, then inserts the moved items in MergeIndex order.
        /// </summary>
        private void MergeItems<TParent>(TParent targetParent, TParent sourceParent, Func<TParent, IList> getListFunction, Func<Object, Object, MergeOperation> mergeFunction)
            where TParent : DependencyObject
        {
            Contract.RequiresNotNull(targetParent, "targetParent");
            Contract.RequiresNotNull(mergeFunction, "mergeFunction");
            Contract.RequiresNotNull(getListFunction, "getListFunction");

            if (sourceParent == null)
            {
                return;
            }
            
            IList target = getListFunction(targetParent);
            IList source = getListFunction(sourceParent);

            if (source == null)
            {
                return;
            }

            // Target items get 1..n and source items n+1 onward, so the default order is target
            // first, then source, each in its own order.
            int index = 1;
            foreach (Object itemObj in target)
            {
                DependencyObject item = itemObj as DependencyObject;
                if (item != null)
                {
                    item.SetValue(InternalMergeIndexProperty, index++);
                }
            }
            
            foreach (Object itemObj in source)
            {
                DependencyObject item = itemObj as DependencyObject;
                if (item != null)
                {
                    item.SetValue(InternalMergeIndexProperty, index++);
                }
            }

            var objectToMove = new List<Object>();

            foreach (Object sourceObj in source)
            {
                Object targetSame = null;

                DependencyObject sourceDepObj = sourceObj as DependencyObject;
                if (sourceDepObj != null)
                {
                    var sourceKey = sourceDepObj.GetValue(FrameworkElement.NameProperty) as String;
                    // Items without a name never match and are passed to the callback with a null
                    // target, which normally means Add.
                    if (!String.IsNullOrWhiteSpace(sourceKey))
                    {
                        targetSame = target.Cast<Object>().OfType<DependencyObject>().FirstOrDefault(e => String.Equals(e.GetValue(FrameworkElement.NameProperty) as String, sourceKey));
                    }
                }

                if (mergeFunction(targetSame, sourceObj) == MergeOperation.Add)
                {
                    objectToMove.Add(sourceObj);
                }
            }

            // Logged while the items still sit in the source so undo can put them back.
            MergeContext.LogItems(target, source, objectToMove);

            foreach (Object itemObj in objectToMove)
            {
                DependencyObject item = itemObj as DependencyObject;
                if (item != null)
                {
                    // The scope is looked up while the item is still in the source tree: the
                    // nearest scope above the item, else one on sourceParent or its ancestors.
                    // Pinning it keeps the item's name lookups working after the move.
                    INameScope scope = FindScope(item, true) ?? FindScope(sourceParent, false);
                    NameScope.SetNameScope(item, scope);
                }
            }

            foreach (Object itemObj in objectToMove)
            {
                source.Remove(itemObj);
            }

            foreach (Object itemObj in objectToMove)
            {
                DependencyObject item = itemObj as DependencyObject;
                if (item != null)
                {
                    var prevKey = item.GetValue(FrameworkElement.NameProperty) as String;
                    if (!String.IsNullOrWhiteSpace(prevKey))
                    {
                        int i = 0;
                        var suggestion = prevKey;
                        // The first free name wins. For example, with "Save" and "Save_0" already
                        // in the target, "Save" becomes "Save_1".
                        while (target.Cast<Object>().OfType<DependencyObject>().Any(e => String.Equals(e.GetValue(FrameworkElement.NameProperty) as String, suggestion)))
                        {
                            suggestion = String.Format("{0}_{1}".NlsNeutral(), prevKey, i++);
                        }
                        if (suggestion != prevKey)
                        {
                            item.SetValue(FrameworkElement.NameProperty, suggestion);
                        }
                    }
                }
            }

            // Moved items plus the target's current items; the list order only breaks ties,
            // because the final order comes from the renumbering below.
            var allItems = new List<object>(objectToMove);
            foreach (object sourceItem in target)
            {
                allItems.Add(sourceItem);
            }

            // Three bands: negative MergeIndex values first by value, then MergeIndex 0 in the
            // earlier target-then-source order, then positive values by value. For example, target
            // [A, B] and source [C] with C at 0 give A, B, C; with C at -1 they give C, A, B.
            index = 1;
            foreach (DependencyObject depObj in allItems.OfType<DependencyObject>().Where(depObj => ((float) (depObj.GetValue(Ribbon.MergeIndexProperty) ?? 0.0f)) < 0).OrderBy(depObj => ((float) (depObj.GetValue(Ribbon.MergeIndexProperty) ?? 0.0f))))
            {
                depObj.SetValue(InternalMergeIndexProperty, index++);
            }
            foreach (DependencyObject depObj in allItems.OfType<DependencyObject>().Where(depObj => ((float) (depObj.GetValue(Ribbon.MergeIndexProperty) ?? 0.0f)) == 0.0f).OrderBy(depObj => ((int) (depObj.GetValue(InternalMergeIndexProperty) ?? 0))))
            {
                depObj.SetValue(InternalMergeIndexProperty, index++);
            }
            foreach (DependencyObject depObj in allItems.OfType<DependencyObject>().Where(depObj => ((float) (depObj.GetValue(Ribbon.MergeIndexProperty) ?? 0.0f)) > 0).OrderBy(depObj => ((float) (depObj.GetValue(Ribbon.MergeIndexProperty) ?? 0.0f))))
            {
                depObj.SetValue(InternalMergeIndexProperty, index++);
            }

            // Items that are not DependencyObjects count as 0 and sort before all numbered items.
            Object[] sorted = allItems.OrderBy(obj => (Int32) ((obj as DependencyObject)?.GetValue(InternalMergeIndexProperty) ?? 0)).ToArray<Object>();

            // Only moved items are inserted, in sorted order, so each one's sorted predecessor is
            // already in the target unless it is a non-dependency item or it is first.
            foreach (Object item in sorted.Where(objectToMove.Contains))
            {
                MergeSortedItem(target, item, sorted);
            }
        }

        /// <summary>
        /// Places item right after its predecessor in sortedCol. With sorted [A, B, C] and target
        /// [A, B], C goes to index 2; an item that is already present is left in place.
        /// </summary>
        private void MergeSortedItem(IList target, Object item, Object[] sortedCol)
        {
            if (target.Contains(item))
            {
                return;
            }

            var targetSortedIndex = Array.IndexOf(sortedCol, item);

            // A first item in sorted order goes to the front of the target.
            if (targetSortedIndex < 1)
            {
                target.Insert(0, item);
                return;
            }

            // If the predecessor is not in the target, IndexOf returns -1 and the item is inserted
            // at index 0.
            var indexBefore = target.IndexOf(sortedCol[targetSortedIndex - 1]);
            try
            {
                target.Insert(indexBefore + 1, item);
            }
            catch (NullReferenceException)
            {
                if (target[indexBefore + 1] != item)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Walks logical parents upward and returns the first scope found; with skipFirst the
        /// starting object itself is not checked.
        /// </summary>
        private static INameScope FindScope(DependencyObject obj, Boolean skipFirst)
        {
            while (obj != null)
            {
                if (!skipFirst)
                {
                    INameScope result = NameScopeFromObject(obj);
                    if (result != null)
                    {
                        return result;
                    }
                }
                skipFirst = false;

                obj = LogicalTreeHelper.GetParent(obj);
            }
            return null;
        }

        /// <summary>
        /// An object that is itself an INameScope is returned directly; otherwise the NameScope
        /// attached property is read, which may be null.
        /// </summary>
        private static INameScope NameScopeFromObject(Object obj)
        {
            INameScope nameScope;
            if ((nameScope = obj as INameScope) != null)
            {
                return nameScope;
            }

            DependencyObject depObj = obj as DependencyObject;
            if (depObj != null)
            {
                return NameScope.GetNameScope(depObj);
            }
            return null;
        }
    }
}
