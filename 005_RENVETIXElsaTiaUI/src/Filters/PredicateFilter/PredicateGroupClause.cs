using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    /// <summary>
    /// A clause representing a pattern applied to a collection of clauses
    /// </summary>
    /// <example>
    /// Entities whose names contain "ant" but not "cat" or "dog": PredicateGroupClause(And) containing
    /// (NameContains("ant"), PredicateGroup(Not) containing (NameContains("cat"), NameContains("dog")))
    /// </example>
    public sealed class PredicateGroupClause : PredicateClause
    {
        private PredicateOperator _operator;

        /// <summary>
        /// Creates an empty And group
        /// </summary>
        /// <remarks>Empty groups do not participate in the output of a predicate</remarks>
        public PredicateGroupClause()
            : this(PredicateOperator.And)
        {
        }

        /// <summary>
        /// Creates an (empty) group with the given operator
        /// </summary>
        /// <param name="operator">How the children are combined</param>
        public PredicateGroupClause(PredicateOperator @operator)
        {
            _operator = @operator;
            Children = new ClauseCollection();
            Children.CollectionChanged += OnChildrenChanged;
        }

        /// <summary>The child clauses of this group</summary>
        public ObservableCollection<PredicateClause> Children
        {
            get;
        }

        /// <summary>How the children are combined</summary>
        /// <remarks>Changes which children may be added</remarks>
        public PredicateOperator Operator
        {
            get { return _operator; }
            set
            {
                if (_operator == value)
                    return;

                _operator = value;
                OnPropertyChanged(nameof(Operator));
                OnArityChanged();
            }
        }

        /// <summary>
        /// Whether or not the group's arity leaves room for another child
        /// </summary>
        /// <remarks>
        /// And/Or/ExactlyOne are unlimited; Not is capped at one
        /// </remarks>
        public bool CanAcceptMoreChildren => _operator != PredicateOperator.Not || Children.Count == 0;

        /// <summary>
        /// Whether or not the group holds at most one child
        /// </summary>
        public bool CanUseNoneOperator => Children.Count <= 1;

        /// <summary>
        /// Whether or not the group is complete enough to contribute to the result
        /// </summary>
        /// <remarks>
        /// A group is complete once its operator has been chosen and at least one of its children is complete
        /// </remarks>
        public override bool IsComplete
        {
            get
            {
                // An Unset group is never complete, however complete its children are.
                if (_operator == PredicateOperator.Unset)
                    return false;

                foreach (PredicateClause child in Children)
                {
                    if (child.IsComplete)
                        return true;
                }

                return false;
            }
        }

        private void OnChildrenChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A removed clause is unparented only if this group is still its parent
            if (e.OldItems != null)
            {
                foreach (PredicateClause clause in e.OldItems)
                {
                    // Checked because a clause moved into another group already has the new parent
                    // by the time this removal is seen.
                    if (ReferenceEquals(clause.Parent, this))
                        clause.Parent = null;
                }
            }

            // A clause belongs to one group only, so an added clause is taken out of the group it was in
            if (e.NewItems != null)
            {
                foreach (PredicateClause clause in e.NewItems)
                {
                    PredicateGroupClause previous = clause.Parent;
                    if (previous != null && !ReferenceEquals(previous, this))
                        previous.Children.Remove(clause);

                    // Parent is set only after the old group lets go, so Depth is raised once for
                    // the new position.
                    clause.Parent = this;
                }
            }

            OnPropertyChanged(nameof(Children));
            OnArityChanged();
        }

        private void OnArityChanged()
        {
            OnPropertyChanged(nameof(CanAcceptMoreChildren));
            OnPropertyChanged(nameof(CanUseNoneOperator));
        }

        /// <summary>
        /// The children of a group - rejects a clause it already holds, and clears one item at a time so that
        /// each removal is reported
        /// </summary>
        private sealed class ClauseCollection : ObservableCollection<PredicateClause>
        {
            protected override void InsertItem(int index, PredicateClause item)
            {
                // A duplicate would give one clause two rows and break the index-based replace and
                // wrap.
                if (item != null && Contains(item))
                    throw new ArgumentException("The group already holds this clause.", nameof(item));

                base.InsertItem(index, item);
            }

            protected override void ClearItems()
            {
                // Removing one at a time makes every removal report its item, which a Reset does
                // not, so parents are cleared and observers are unhooked.
                while (Count > 0)
                    RemoveAt(Count - 1);
            }
        }
    }
}
