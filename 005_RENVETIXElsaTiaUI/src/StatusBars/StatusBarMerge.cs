/*
 * Moves items and command bindings from a source Fluent status bar into a target, and records each
 * move so it can be reversed. MergeStatusBar first undoes any earlier merge it is given, then runs
 * a fresh StatusBarMerge whose StatusBarMergeContext logs every batch it moves. MergeItems pairs
 * source children with target children by Name and asks a merge function whether to move each
 * child, merge it into a MenuItem, or leave it. Moved children are detached from the source,
 * renamed if their names clash, and inserted into the target in the order set by the MergeIndex
 * attached property. StatusBarMergeContext.UndoMerge puts every logged item back into its source
 * list and restores its earlier name scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Collections;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.StatusBars
{
    public class StatusBarMerge
    {
        /// <summary>
        /// A private attached int used as a scratch sort key inside MergeItems. Every pass
        /// overwrites it, so its value only has meaning within a single call.
        /// </summary>
        static readonly DependencyProperty InternalMergeIndexProperty = DependencyProperty.RegisterAttached("InternalMergeIndex".NlsNeutral(), typeof(int), typeof(StatusBarMerge), new PropertyMetadata(0));

        public static StatusBarMergeContext MergeStatusBar(Fluent.StatusBar target, Fluent.StatusBar source)
        {
            return MergeStatusBar(target, source, null);
        }

        /// <summary>
        /// Undoing undoContext first lets a caller swap sources. Passing the context returned by
        /// the previous merge sends the old source's items back before the new ones arrive. The
        /// returned context covers only this merge.
        /// </summary>
        public static StatusBarMergeContext MergeStatusBar(Fluent.StatusBar target, Fluent.StatusBar source, StatusBarMergeContext undoContext)
        {
            Contract.RequiresNotNull(target, "target");

            if (undoContext != null)
            {
                undoContext.UndoMerge();
            }

            // creates a new instance of "StatusBarMerge" and logs changes in a new "StatusBarMergeContext"
            var merge = new StatusBarMerge();

            merge.InternalMergeStatusBar(target, source);

            return merge.MergeContext;
        }

        /// <summary>
        /// Each public call creates a new StatusBarMerge. Because of that, nested MenuItem merges
        /// log into the same context as the top-level merge that started them.
        /// </summary>
        readonly StatusBarMergeContext MergeContext = new StatusBarMergeContext();

        private StatusBarMerge()
        {
        }

        /// <summary>
        /// A null source leaves the target unchanged, and the returned context stays empty.
        /// </summary>
        private void InternalMergeStatusBar(Fluent.StatusBar target, Fluent.StatusBar source)
        {
            Contract.RequiresNotNull(target, "target");

            if (source == null)
            {
                return;
            }

            MergeItems(target, source, obj => obj.Items, MergeStatusBarItem);
            MergeCommandBindings(target.CommandBindings, source.CommandBindings);
        }

        private MergeOperation MergeStatusBarItem(object target, object source)
        {
            return MergeItem(target, source);
        }

        /// <summary>
        /// Bindings are collected first and moved afterwards, so the source is never changed while
        /// it is being enumerated. A binding whose Command is already bound in the target (compared
        /// with ==) stays in the source. The others are logged, removed from the source and
        /// appended to the target.
        /// </summary>
        private void MergeCommandBindings(CommandBindingCollection target, CommandBindingCollection source)
        {
            if (source == null)
            {
                return;
            }

            var newItems = new List<CommandBinding>();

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

                newItems.Add(command);
            }

            // The bindings are logged before they move, so the record pairs them with the
            // collection they came from.
            this.MergeContext.LogCommandBindings(target, source, newItems);
            foreach (CommandBinding command in newItems)
            {
                source.Remove(command);
            }

            foreach (CommandBinding item in newItems)
            {
                target.Add(item);
            }
        }

        /// <summary>
        /// Decides what happens to a top-level status bar item. If there is no name match (target
        /// is null), the item moves. If there is a name match, the item stays in the source; when
        /// both items are MenuItems, their submenu entries are first merged recursively into the
        /// target's MenuItem.
        /// </summary>
        private MergeOperation MergeItem(object target, object source)
        {
            if (source == null)
            {
                return MergeOperation.Ignore;
            }
            if (target == null)
            {
                return MergeOperation.Add;
            }

            if ((target is MenuItem) && (source is MenuItem))
            {
                MergeItems((MenuItem)target, (MenuItem)source, obj => obj.Items, MergeMenuItem);
                return MergeOperation.Merge;
            }

            return MergeOperation.Merge;
        }

        /// <summary>
        /// Makes the same decision for submenu entries, with one difference. When a name matches
        /// but one of the two items is not a MenuItem, the source entry is still moved and is
        /// renamed later to avoid the clash.
        /// </summary>
        private MergeOperation MergeMenuItem(object target, object source)
        {
            if (source == null)
            {
                return MergeOperation.Ignore;
            }
            if (target == null)
            {
                return MergeOperation.Add;
            }

            // handling differnt types and different names will result in merge fail
            if (!(target is MenuItem) || !(source is MenuItem))
            {
                return MergeOperation.Add;
            }

            var sourceItem = (MenuItem)source;
            var targetItem = (MenuItem)target;
            MergeItems(targetItem, sourceItem, obj => obj.Items, MergeMenuItem);

            return MergeOperation.Merge;
        }

        /// <summary>
        /// Shared by status bar items and MenuItem children. getListFunction picks the child list,
        /// and mergeFunction returns Add, Merge or Ignore for each source child. Only Add moves a
        /// child.
        /// </summary>
        private void MergeItems<TParent>(TParent targetParent, TParent sourceParent, Func<TParent, IList> getListFunction, Func<object, object, MergeOperation> mergeFunction)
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

            // Numbering runs on across both lists, so target children get 1..n and source children
            // continue from n+1. With target [A, B] and source [X], this gives A=1, B=2, X=3,
            // which later keeps X after A and B when its MergeIndex is 0.
            int mergeIndex = 1;

            // sets a generated index at the beginning of the recursion
            foreach (object targetChild in target)
            {
                var targetItem = targetChild as DependencyObject;
                if (targetItem == null)
                {
                    continue;
                }
                targetItem.SetValue(InternalMergeIndexProperty, mergeIndex++);
            }

            foreach (object sourceChild in source)
            {
                var sourceItem = sourceChild as DependencyObject;
                if (sourceItem == null)
                {
                    continue;
                }
                sourceItem.SetValue(InternalMergeIndexProperty, mergeIndex++);
            }

            var itemsToMove = new List<object>();
            foreach (object sourceChild in source)
            {
                object targetChild = null;

                var sourceItem = sourceChild as DependencyObject;
                if (sourceItem != null)
                {
                    // Only named children can match. An unnamed child passes a null target to
                    // mergeFunction, which answers Add, so unnamed children are always moved.
                    string sourceKey = sourceItem.GetValue(FrameworkElement.NameProperty) as string;
                    if (!string.IsNullOrWhiteSpace(sourceKey))
                    {
                        // The comparison is ordinal and case-sensitive, and the first target child
                        // with that name is used.
                        targetChild = target.Cast<object>().OfType<DependencyObject>().FirstOrDefault(e => string.Equals(e.GetValue(FrameworkElement.NameProperty) as string, sourceKey));
                    }
                }

                if (mergeFunction(targetChild, sourceChild) == MergeOperation.Add)
                {
                    itemsToMove.Add(sourceChild);
                }
            }
            // The batch is logged before name scopes change and before removal. This way the undo
            // record captures each item's original name scope.
            MergeContext.LogItems(target, source, itemsToMove);

            foreach (object child in itemsToMove)
            {
                var depObj = child as DependencyObject;
                if (depObj != null)
                {
                    // The item takes the nearest name scope above it in the source's logical tree,
                    // skipping its own scope, or else the source parent's scope. Name lookups that
                    // start inside the moved item then still reach that scope after it leaves the
                    // source tree.
                    INameScope newScope = FindScope(depObj, true) ?? FindScope(sourceParent, false);

                    NameScope.SetNameScope(depObj, newScope);
                }
            }

            // actually moving objects
            foreach (object child in itemsToMove)
            {
                // Items are removed only after the scope lookup, because that lookup walks the
                // item's parents in the source tree.
                source.Remove(child);
            }

            foreach (object child in itemsToMove)
            {
                var depObj = child as DependencyObject;
                if (depObj != null)
                {
                    string targetKey = depObj.GetValue(FrameworkElement.NameProperty) as string;
                    if (!string.IsNullOrWhiteSpace(targetKey))
                    {
                        // Renames only on a clash with a name already in the target. If "Save" is
                        // taken, the item becomes "Save_0", and if that is also taken, "Save_1",
                        // and so on. The check runs against the target before any moved item is
                        // inserted.
                        string suggestion = targetKey;
                        int counter = 0;
                        while (target.Cast<object>().OfType<DependencyObject>().Any(e => string.Equals(e.GetValue(FrameworkElement.NameProperty) as string, suggestion)))
                        {
                            suggestion = string.Format("{0}_{1}".NlsNeutral(), targetKey, counter++);
                        }
                        if (suggestion != targetKey)
                        {
                            depObj.SetValue(FrameworkElement.NameProperty, suggestion);
                        }
                    }
                }
            }

            // get all and do it again

            var allItems = new List<object>(itemsToMove);
            // allItems holds the moved items followed by the current target children. This order
            // decides ties in the stable OrderBy passes below.
            foreach (object child in target)
            {
                allItems.Add(child);
            }

            // parents that have a value of 0 will remain their sorting, if the value is larger than 0, they will be appended at the end.
            // all parents with a smaller value than 0 will be inserted at the begining.

            mergeIndex = 1;

            // Items with a negative MergeIndex are numbered first, in ascending order (-2 before
            // -1). On equal values, moved items come before target items, following allItems
            // order.
            foreach (DependencyObject depObj in allItems.OfType<DependencyObject>().Where(depObj => (float)(depObj.GetValue(StatusBar.MergeIndexProperty) ?? 0f) < 0f).OrderBy(depObj => (float)(depObj.GetValue(StatusBar.MergeIndexProperty) ?? 0f)))
            {
                depObj.SetValue(InternalMergeIndexProperty, mergeIndex++);
            }
            // Items with a MergeIndex of 0 keep the order from the first numbering pass: original
            // target order, then source order.
            foreach (DependencyObject depObj in allItems.OfType<DependencyObject>().Where(depObj => (float)(depObj.GetValue(StatusBar.MergeIndexProperty) ?? 0f) == 0f).OrderBy(depObj => (int)(depObj.GetValue(InternalMergeIndexProperty) ?? 0)))
            {
                depObj.SetValue(InternalMergeIndexProperty, mergeIndex++);
            }
            // Items with a positive MergeIndex come last, in ascending order, after all items with
            // 0.
            foreach (DependencyObject depObj in allItems.OfType<DependencyObject>().Where(depObj => (float)(depObj.GetValue(StatusBar.MergeIndexProperty) ?? 0f) > 0f).OrderBy(depObj => (float)(depObj.GetValue(StatusBar.MergeIndexProperty) ?? 0f)))
            {
                depObj.SetValue(InternalMergeIndexProperty, mergeIndex++);
            }

            // Items that are not DependencyObjects get key 0. Since numbering starts at 1, they
            // sort ahead of every numbered item.
            var sortedCol = allItems.OrderBy(obj =>
            {
                var item = obj as DependencyObject;
                if (item == null)
                {
                    return 0;
                }
                return (int)(item.GetValue(InternalMergeIndexProperty) ?? 0);
            }).ToArray();
            // Items are inserted in sorted order, so each item's predecessor in sortedCol is
            // already in the target. That predecessor is either an original target child or a
            // moved item inserted earlier.
            foreach (object item in sortedCol.Where(itemsToMove.Contains))
            {
                MergeSortedItem(target, item, sortedCol);
            }
        }

        /// <summary>
        /// Places the item directly after its predecessor in sortedCol. Example: target [A, B],
        /// moved X with MergeIndex -1 and Y with 0 give sortedCol [X, A, B, Y]. X has no
        /// predecessor and goes to index 0, giving [X, A, B]. Y follows B at index 2 and goes to
        /// index 3, giving [X, A, B, Y].
        /// </summary>
        private void MergeSortedItem(IList target, object item, object[] sortedCol)
        {
            // Items that are already present are skipped, so no item is inserted twice.
            if (target.Contains(item))
            {
                return;
            }

            // after each merge, we look for the order of the rest the of parents and children
            // then we merge the item so that it takes the his proper place in the sorting order


            int indexInSorted = Array.IndexOf(sortedCol, item);
            if (indexInSorted < 1)
            {
                target.Insert(0, item);
                return;
            }
            indexInSorted = target.IndexOf(sortedCol[indexInSorted - 1]);
            target.Insert(indexInSorted + 1, item);
        }

        /// <summary>
        /// Walks up the LogicalTreeHelper parents and returns the first scope found, or null if
        /// there is none. With skipFirst set, the starting object itself is not checked.
        /// </summary>
        private static INameScope FindScope(DependencyObject obj, bool skipFirst)
        {
            // Looks for a name scope object in the parents of the given item
            for (; obj != null; obj = LogicalTreeHelper.GetParent(obj))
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
            }

            return null;
        }

        /// <summary>
        /// An object that implements INameScope is its own scope. Otherwise the result is whatever
        /// scope NameScope.SetNameScope attached to it, if any.
        /// </summary>
        private static INameScope NameScopeFromObject(object obj)
        {
            var iobj = obj as INameScope;
            if (iobj != null)
            {
                return iobj;
            }

            var dobj = obj as DependencyObject;
            if (dobj != null)
            {
                return NameScope.GetNameScope(dobj);
            }

            return null;
        }

        private enum MergeOperation
        {
            Add,
            Merge,
            Ignore
        }
    }

    /// <summary>
    /// Holds the undo records of one merge in the order they were logged. Nested MenuItem batches
    /// are logged before their parent list, because mergeFunction recurses before LogItems runs. As
    /// a result, UndoMerge restores inner lists first. Clearing both lists afterwards makes a
    /// second UndoMerge do nothing.
    /// </summary>
    public class StatusBarMergeContext
    {
        readonly List<UndoInformation<IList, object>> Items = new List<UndoInformation<IList, object>>();
        readonly List<UndoInformation<CommandBindingCollection, CommandBinding>> CommandBindings = new List<UndoInformation<CommandBindingCollection, CommandBinding>>();

        internal void UndoMerge()
        {
            foreach (UndoInformation<IList, object> undo in Items)
            {
                undo.Undo();
            }
            Items.Clear();

            foreach (UndoInformation<CommandBindingCollection, CommandBinding> undo in CommandBindings)
            {
                undo.Undo();
            }
            CommandBindings.Clear();
        }

        /// <summary>
        /// Null or empty batches are not recorded, so a list from which nothing moved leaves no
        /// undo record.
        /// </summary>
        internal void LogItems(IList target, IList source, IEnumerable<object> items)
        {
            Contract.RequiresNotNull(target, "target");
            Contract.RequiresNotNull(source, "source");

            if (items == null || !items.Any())
            {
                return;
            }

            Items.Add(new UndoInformation<IList, object>(target, source, items));
        }

        internal void LogCommandBindings(CommandBindingCollection target, CommandBindingCollection source, IEnumerable<CommandBinding> items)
        {
            Contract.RequiresNotNull(target, "target");
            Contract.RequiresNotNull(source, "source");

            if (items == null || !items.Any())
            {
                return;
            }

            CommandBindings.Add(new UndoInformation<CommandBindingCollection, CommandBinding>(target, source, items));
        }

        /// <summary>
        /// One logged batch: the items moved from Source to Target, plus each item's name scope.
        /// The scopes are captured when the record is built, which happens before MergeItems
        /// replaces them.
        /// </summary>
        class UndoInformation<TCollection, TItem> where TCollection : IList
        {
            public TCollection Target { get; }
            public TCollection Source { get; }
            public List<TItem> Items { get; }
            public List<INameScope> NameScopes { get; }

            public UndoInformation(TCollection target, TCollection source, IEnumerable<TItem> items)
            {
                Target = target;
                Source = source;
                Items = new List<TItem>(items);
                NameScopes = Items.Select(item => GetNameScope(item)).ToList();
            }

            /// <summary>
            /// Restores each item's saved scope, removes it from Target and appends it to Source.
            /// Restored items therefore end up after anything that stayed in the source, not back
            /// in their first positions.
            /// </summary>
            public void Undo()
            {
                for (int i = 0; i < Items.Count; ++i)
                {
                    TItem item = Items[i];
                    if (item is DependencyObject)
                    {
                        NameScope.SetNameScope(item as DependencyObject, NameScopes[i]);
                    }

                    Target.Remove(item);
                    Source.Add(item);
                }
            }

            static INameScope GetNameScope(object item)
            {
                if (item is DependencyObject)
                {
                    return NameScope.GetNameScope((DependencyObject)item);
                }

                return null;
            }
        }
    }
}
