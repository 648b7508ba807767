using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.UI.Filters.PredicateFilter;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
    /// <summary>
    /// Filters the shown survey's participants by a rule over their answers,
    /// and counts how many participants each condition matches on its own.
    /// </summary>
    internal sealed class SurveyAnswerFilter
    {
        private readonly PredicateFilterViewModel _rule;
        private readonly SurveyAnswerDomain _domain = new SurveyAnswerDomain();

        private IReadOnlyList<Participant> _participants;
        private readonly Dictionary<PredicateClause, int> _countByClause =
            new Dictionary<PredicateClause, int>();
        private bool[] _matchByParticipantIndex;
        private int? _matchCount;

        internal SurveyAnswerFilter()
        {
            // The count source is set before the rule view model exists, so any count the rule
            // asks for while being built can already be answered.
            _domain.SetMatchCountSource(CountFor);
            _rule = new PredicateFilterViewModel(_domain);
            _rule.Changed += OnRuleChanged;
        }

        /// <summary>Raised when the rule, and so what is visible, changes.</summary>
        internal event EventHandler Changed;

        /// <summary>The domain that backs the condition row's controls.</summary>
        internal SurveyAnswerDomain Domain
        {
            get { return _domain; }
        }

        /// <summary>The rule, for the filter region to bind its rows to.</summary>
        public PredicateFilterViewModel Rule
        {
            get { return _rule; }
        }

        /// <summary>True when there is no condition to filter by.</summary>
        internal bool IsEmpty
        {
            get { return _rule.IsEmpty; }
        }

        /// <summary>
        /// How many participants satisfy the rule, or <c>null</c> when no table
        /// is shown.
        /// </summary>
        internal int? MatchCount
        {
            get { return _matchCount; }
        }

        /// <summary>
        /// Rebuilds the domain for a newly shown table and re-evaluates the rule.
        /// </summary>
        internal void Rebuild(SurveyTable table)
        {
            _participants = table == null ? null : table.Participants;

            // A table is what changes what an answer can be combined with, so
            // the rule is emptied rather than kept against the new data.
            _rule.Root.Children.Clear();
            _domain.Rebuild(table);

            // Changed is raised here even when the matches are unchanged, because the domain and
            // its fields changed with the table.
            Evaluate();
            OnChanged();
        }

        /// <summary>Removes the condition, so every participant is shown.</summary>
        internal void Clear()
        {
            if (_rule.Root.Children.Count == 0)
            {
                return;
            }
            _rule.Root.Children.Clear();

            // Changed is raised only when the matches differ; clearing a rule that matched
            // everyone changes nothing visible.
            if (Evaluate())
            {
                OnChanged();
            }
        }

        /// <summary>
        /// Whether a participant, identified by its position in the table's
        /// participant list, satisfies the rule. Positions past the end,
        /// and every position while nothing has been evaluated, satisfy it:
        /// the filter narrows, it never reorders.
        /// </summary>
        internal bool IsParticipantVisible(int participantIndex)
        {
            bool[] matches = _matchByParticipantIndex;
            if (matches == null || participantIndex < 0 || participantIndex >= matches.Length)
            {
                return true;
            }
            return matches[participantIndex];
        }

        private void OnRuleChanged(object sender, EventArgs e)
        {
            if (Evaluate())
            {
                OnChanged();
            }
        }

        /// <summary>
        /// Re-evaluates the rule for every participant; true when the matches
        /// or their count changed.
        /// </summary>
        private bool Evaluate()
        {
            // Per-condition counts are dropped on every evaluation, so counts read afterwards
            // reflect the current participants and conditions.
            _countByClause.Clear();

            IReadOnlyList<Participant> participants = _participants;
            if (participants == null)
            {
                // With no table, the matches and count both become null, so every position reads
                // as visible and MatchCount reports no table.
                return Apply(null, null);
            }

            Predicate<object> predicate = _rule.BuildPredicate();
            bool[] matches = new bool[participants.Count];
            int matchCount = 0;
            for (int i = 0; i < participants.Count; i++)
            {
                // A null predicate means the rule has no usable condition, and then every
                // participant matches.
                bool matched = predicate == null || predicate(participants[i]);
                matches[i] = matched;
                if (matched)
                {
                    matchCount++;
                }
            }
            return Apply(matches, matchCount);
        }

        private bool Apply(bool[] matches, int? matchCount)
        {
            // Comparing both the count and each entry catches a change in which participants match
            // even when their number stays the same, for example two participants swapping.
            bool changed = _matchCount != matchCount || !SameMatches(_matchByParticipantIndex, matches);
            _matchByParticipantIndex = matches;
            _matchCount = matchCount;
            return changed;
        }

        private static bool SameMatches(bool[] left, bool[] right)
        {
            if (ReferenceEquals(left, right))
            {
                return true;
            }
            if (left == null || right == null || left.Length != right.Length)
            {
                return false;
            }
            for (int i = 0; i < left.Length; i++)
            {
                if (left[i] != right[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// How many of the shown participants satisfy a condition on its own,
        /// evaluated in the condition's own terms and cached until the rule is
        /// next evaluated.
        /// </summary>
        private int? CountFor(PredicateClause clause)
        {
            IReadOnlyList<Participant> participants = _participants;
            if (clause == null || participants == null)
            {
                return null;
            }

            int cached;
            // A clause is looked up by its own reference, so an edited clause keeps its cached
            // count until the next evaluation clears the cache.
            if (_countByClause.TryGetValue(clause, out cached))
            {
                return cached;
            }

            // Each clause is evaluated on its own, ignoring the rest of the rule, so the count
            // shows what that one condition matches across all participants.
            Predicate<object> predicate = PredicateClauseEvaluator.BuildPredicate(clause);
            int matches = 0;
            for (int i = 0; i < participants.Count; i++)
            {
                if (predicate == null || predicate(participants[i]))
                {
                    matches++;
                }
            }

            _countByClause[clause] = matches;
            return matches;
        }

        private void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
