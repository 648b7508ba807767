using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    /// <summary>
    /// The view model for a predicate filter rule - the clause tree, the lines which show it, and the domain
    /// against which its matches are counted and its predicate is built
    /// </summary>
    public sealed class PredicateFilterViewModel : INotifyPropertyChanged
    {
        private readonly IPredicateDomain _domain;
        private Action<Action> _scheduler;
        private bool _isRebuildPending;
        private IReadOnlyList<PredicateFilterRow> _rows = NoRows;

        /// <summary>
        /// Constructs the view model
        /// </summary>
        /// <param name="domain">The domain the rule reads from</param>
        public PredicateFilterViewModel(IPredicateDomain domain)
        {
            if (domain == null)
                throw new ArgumentNullException(nameof(domain));

            _domain = domain;
            // The domain's event holds this view model, so the view model lives as long as the
            // domain.
            _domain.TestsChanged += OnDomainTestsChanged;

            // The root is a condition whose operator is yet to be chosen
            Root = new PredicateGroupClause(PredicateOperator.Unset);
            // The whole tree is observed, so any clause or child list change reaches
            // RequestChange.
            Observe(Root);
            RebuildRows();
        }

        /// <summary>Raised when anything visible in the rule changes</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raised once the rule itself - rather than something asking for it - has changed</summary>
        public event EventHandler Changed;

        /// <summary>The domain the rule reads from</summary>
        public IPredicateDomain Domain => _domain;

        /// <summary>The root of the clause tree</summary>
        public PredicateGroupClause Root { get; }

        /// <summary>The clauses in the tree, in the order in which they are laid out - containment by indentation</summary>
        public IReadOnlyList<PredicateFilterRow> Rows => _rows;

        /// <summary>Whether or not the rule denotes nothing at all, and so accepts everything</summary>
        public bool IsEmpty => !Root.IsComplete;

        /// <summary>How many entities the rule would currently accept</summary>
        public int? MatchCount => _domain.GetMatchCount(Root);

        /// <summary>
        /// How a change to the rule is raised
        /// </summary>
        /// <param name="scheduler">The scheduler to use, or null to raise it immediately</param>
        /// <remarks>
        /// The scheduler is handed the action which raises the change, and decides when to run it
        /// </remarks>
        public void SetScheduler(Action<Action> scheduler) => _scheduler = scheduler;

        /// <summary>
        /// Builds the predicate which the rule denotes
        /// </summary>
        /// <returns>The predicate, or null while nothing has been completed, in which case all items match</returns>
        public Predicate<object> BuildPredicate() => PredicateClauseEvaluator.BuildPredicate(Root);

        /// <summary>
        /// Adds a test after the given clause, at the same level, or at the end of the clause if it is a group
        /// </summary>
        public PredicateClause AddCondition(PredicateClause clause) => Place(clause, new PredicateTestClause());

        /// <summary>
        /// Adds a condition with the given operator
        /// </summary>
        /// <remarks>
        /// Where the clause is a group, the condition is added to its end; otherwise it takes the clause's place
        /// </remarks>
        /// <returns>The group which is added, so that the host can offer it to the user</returns>
        public PredicateGroupClause AddCondition(PredicateClause clause, PredicateOperator @operator)
        {
            PredicateGroupClause added = NewCondition(@operator);
            // A test clause is replaced in place by the new condition; a root with no parent
            // yields null and nothing is added.
            if (!(clause is PredicateGroupClause))
                return Replace(clause, added);

            return Place(clause, added) as PredicateGroupClause;
        }

        private static PredicateGroupClause NewCondition(PredicateOperator @operator)
        {
            PredicateGroupClause condition = new PredicateGroupClause(@operator);
            // A new condition starts with its empty tests, two for And, Or and ExactlyOne and one
            // for Not, so the user has slots to fill.
            FillWithMatches(condition);
            return condition;
        }

        /// <summary>
        /// Gives a condition as many empty tests as its operator needs
        /// </summary>
        private static void FillWithMatches(PredicateGroupClause condition)
        {
            // Only adds, never removes; switching from And with three children to Not leaves all
            // three.
            int missing = MatchesNeededBy(condition.Operator) - condition.Children.Count;
            for (int i = 0; i < missing; ++i)
                condition.Children.Add(new PredicateTestClause());
        }

        private static int MatchesNeededBy(PredicateOperator @operator)
        {
            switch (@operator)
            {
                case PredicateOperator.Unset:
                    return 0;
                case PredicateOperator.Not:
                    return 1;
                default:
                    return 2;
            }
        }

        /// <summary>
        /// Takes the clause's place, in its parent, with the given group
        /// </summary>
        /// <returns>The group added, or null where the clause is at the root</returns>
        private PredicateGroupClause Replace(PredicateClause clause, PredicateGroupClause added)
        {
            PredicateGroupClause parent = clause?.Parent;
            if (parent == null)
                return null;

            int index = parent.Children.IndexOf(clause);
            // Removal first, since the collection rejects a clause it already holds and the index
            // stays correct for insertion.
            parent.Children.RemoveAt(index);
            parent.Children.Insert(index, added);
            return added;
        }

        /// <summary>
        /// Places a clause after the given one as a child of its parent - or, where the given one is a group, as
        /// its last child
        /// </summary>
        private PredicateClause Place(PredicateClause clause, PredicateClause added)
        {
            if (clause is PredicateGroupClause parent)
            {
                parent.Children.Add(added);
                return added;
            }

            // A test without a parent has no place beside which to go, so nothing is added.
            if (clause?.Parent == null)
                return null;

            PredicateGroupClause holder = (PredicateGroupClause)clause.Parent;
            holder.Children.Insert(holder.Children.IndexOf(clause) + 1, added);
            return added;
        }

        /// <summary>
        /// Wraps a clause in a new And group in its place
        /// </summary>
        /// <returns>The group which is added, or null if the clause has no parent</returns>
        public PredicateGroupClause WrapInGroup(PredicateClause clause)
        {
            if (clause == null || clause.Parent == null)
                return null;

            PredicateGroupClause parent = clause.Parent;
            int index = parent.Children.IndexOf(clause);

            PredicateGroupClause group = new PredicateGroupClause(PredicateOperator.And);
            // The clause is removed before the new group takes it, so its Parent is null when it
            // is added and it is not pulled out of its old group twice.
            parent.Children.RemoveAt(index);
            group.Children.Add(clause);
            parent.Children.Insert(index, group);

            return group;
        }

        /// <summary>
        /// Removes a clause from its parent
        /// </summary>
        public bool Remove(PredicateClause clause)
        {
            if (clause == null || clause.Parent == null)
                return false;

            return clause.Parent.Children.Remove(clause);
        }

        private void OnDomainTestsChanged(object sender, EventArgs e) => RequestChange(true);

        private void Observe(PredicateClause clause)
        {
            // Observe and Unobserve must stay symmetrical, or removed clauses keep raising changes
            // here.
            clause.PropertyChanged += OnClauseChanged;

            if (!(clause is PredicateGroupClause group))
                return;

            group.Children.CollectionChanged += OnChildrenChanged;

            foreach (PredicateClause child in group.Children)
                Observe(child);
        }

        private void Unobserve(PredicateClause clause)
        {
            clause.PropertyChanged -= OnClauseChanged;

            if (!(clause is PredicateGroupClause group))
                return;

            group.Children.CollectionChanged -= OnChildrenChanged;

            foreach (PredicateClause child in group.Children)
                Unobserve(child);
        }

        private void OnChildrenChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Removed subtrees are unhooked before added ones are hooked, so a clause moved within
            // the tree ends up observed exactly once.
            if (e.OldItems != null)
            {
                foreach (PredicateClause clause in e.OldItems)
                    Unobserve(clause);
            }

            if (e.NewItems != null)
            {
                foreach (PredicateClause clause in e.NewItems)
                    Observe(clause);
            }

            // Any change of containment means the lines have to be rebuilt.
            RequestChange(true);
        }

        private void OnClauseChanged(object sender, PropertyChangedEventArgs e)
        {
            // Parent and Depth belong to where a clause is, which containment already covers
            if (e.PropertyName == nameof(PredicateClause.Parent) || e.PropertyName == nameof(PredicateClause.Depth))
                return;

            // Choosing an operator fills a condition with the tests it needs
            if (e.PropertyName == nameof(PredicateGroupClause.Operator) && sender is PredicateGroupClause group)
                FillWithMatches(group);

            // Operand and completeness edits refresh counts only, keeping the lines, and so the
            // focused text box, in place while typing.
            RequestChange(!IsValueBeingEntered(e.PropertyName));
        }

        private static bool IsValueBeingEntered(string propertyName) =>
            propertyName == "Operand" || propertyName == nameof(PredicateClause.IsComplete);

        /// <summary>
        /// Asks for the change to be raised - by way of the scheduler, where there is one
        /// </summary>
        /// <param name="structural">Whether or not the lines have to be rebuilt, rather than only their counts refreshed</param>
        private void RequestChange(bool structural)
        {
            // OR-ing the flag means a pending structural change survives a later count-only
            // request inside the same settling wait.
            _isRebuildPending |= structural;

            Action<Action> scheduler = _scheduler;
            if (scheduler == null)
                RaiseChanged();
            else
                scheduler(RaiseChanged);
        }

        private void RaiseChanged()
        {
            bool isRebuildPending = _isRebuildPending;
            // Cleared before rebuilding, so a change requested during the handlers below is not
            // lost.
            _isRebuildPending = false;
            if (isRebuildPending)
                RebuildRows();
            else
                NotifyCountsChanged();

            // Rows is raised even when only counts changed; the row list instance is the same
            // then.
            OnPropertyChanged(nameof(Rows));
            OnPropertyChanged(nameof(IsEmpty));
            OnPropertyChanged(nameof(MatchCount));
            EventHandler handler = Changed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void NotifyCountsChanged()
        {
            IReadOnlyList<PredicateFilterRow> rows = _rows;
            for (int i = 0; i < rows.Count; ++i)
                rows[i].NotifyMatchCountChanged();
        }

        private static readonly PredicateFilterRow[] NoRows = new PredicateFilterRow[0];

        private void RebuildRows()
        {
            List<PredicateFilterRow> rows = new List<PredicateFilterRow>();
            // Rows are depth-first in document order, with the root at depth 0 counted as a last
            // child.
            AppendRows(rows, Root, 0, true);
            _rows = rows;
        }

        private void AppendRows(List<PredicateFilterRow> rows, PredicateClause clause, int depth, bool isLastChild)
        {
            rows.Add(new PredicateFilterRow(this, clause, depth, isLastChild));

            if (!(clause is PredicateGroupClause group))
                return;

            for (int i = 0; i < group.Children.Count; ++i)
                AppendRows(rows, group.Children[i], depth + 1, i == group.Children.Count - 1);
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
