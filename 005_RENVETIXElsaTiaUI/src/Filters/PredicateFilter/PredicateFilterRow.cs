using System.Collections.Generic;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    /// <summary>
    /// One line of a predicate filter - the view model's own idea of which clauses are showing, and how deeply,
    /// because the condition itself neither knows nor cares
    /// </summary>
    public sealed class PredicateFilterRow : INotifyPropertyChanged
    {
        // Shared by every line which asks no questions
        private static readonly PredicateQuestionChoice[] NoChoices = new PredicateQuestionChoice[0];

        private readonly PredicateFilterViewModel _rule;
        private IReadOnlyList<PredicateQuestionChoice> _questionChoices;
        private string _rejectedText;
        private string _operandError;

        internal PredicateFilterRow(PredicateFilterViewModel rule, PredicateClause clause, int depth, bool isLastChild)
        {
            // A line is a snapshot; depth and last-child are fixed at build time, and a move makes
            // a new line.
            _rule = rule;
            Clause = clause;
            Depth = depth;
            IsLastChild = isLastChild;
        }

        /// <summary>Raised when something which only concerns this line changes - see NotifyMatchCountChanged</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The clause in this line</summary>
        public PredicateClause Clause { get; }

        /// <summary>How far this line is nested below the root</summary>
        public int Depth { get; }

        /// <summary>Whether this is the last child of its parent - used to decide how to draw the line down the side</summary>
        public bool IsLastChild { get; }

        /// <summary>Whether or not this line is a condition, and so an operator can be chosen for it</summary>
        public bool IsGroup => Clause is PredicateGroupClause;

        /// <summary>Whether or not this is the line for the root itself</summary>
        public bool IsRoot => Depth == 0;

        /// <summary>The operators which may be chosen for this line</summary>
        public IReadOnlyList<PredicateOperator> OperatorChoices
        {
            get
            {
                // Unset is only offered while no operator has been chosen yet
                if (Clause is PredicateGroupClause group && group.Operator == PredicateOperator.Unset)
                    return PredicateFilterControl.AllOperators;

                return PredicateFilterControl.ConditionKinds;
            }
        }

        /// <summary>What this line may ask - the kinds of condition, then the domain's tests</summary>
        public IReadOnlyList<PredicateQuestionChoice> QuestionChoices => _questionChoices ?? (_questionChoices = BuildQuestionChoices());

        /// <summary>Which question this line holds, as the line asks it - or null for one yet to be chosen</summary>
        public PredicateQuestionChoice SelectedQuestionChoice
        {
            get
            {
                PredicateTestClause match = Clause as PredicateTestClause;
                if (match == null || match.Test == null)
                    return null;

                foreach (PredicateQuestionChoice choice in QuestionChoices)
                {
                    // Matched by reference, so the test must be the same instance the domain
                    // lists, not an equal one.
                    if (ReferenceEquals(choice.Question, match.Test))
                        return choice;
                }

                return null;
            }
            set
            {
                // Picking the separator, or clearing the selection, is ignored.
                if (value == null || value.IsSeparator)
                    return;

                PredicateTestClause match = Clause as PredicateTestClause;
                if (match == null)
                    return;

                if (value.IsCondition)
                {
                    // Choosing a condition replaces this test with a new condition of that kind
                    _rule.AddCondition(match, value.Operator);
                    return;
                }

                match.Test = value.Question;
                NotifyChanged(nameof(SelectedQuestionChoice));
            }
        }

        private IReadOnlyList<PredicateQuestionChoice> BuildQuestionChoices()
        {
            if (!(Clause is PredicateTestClause))
                return NoChoices;

            List<PredicateQuestionChoice> choices = new List<PredicateQuestionChoice>();
            foreach (PredicateOperator @operator in PredicateFilterControl.ConditionKinds)
                choices.Add(PredicateQuestionChoice.ForCondition(@operator));

            IReadOnlyList<IPredicateTest> tests = _rule.Domain.Tests;
            // A separator is added only when there are tests to set apart from the condition
            // kinds.
            if (tests.Count > 0)
                choices.Add(PredicateQuestionChoice.Separator);

            foreach (IPredicateTest test in tests)
                choices.Add(PredicateQuestionChoice.ForQuestion(test));

            return choices;
        }

        /// <summary>
        /// The test's operand, as the line shows it - which is its caption, where the operand is one of the
        /// test's own options, and what was typed while the operand could not be read
        /// </summary>
        public string OperandText
        {
            get
            {
                PredicateTestClause match = Clause as PredicateTestClause;
                if (match == null)
                    return string.Empty;

                // Rejected text takes precedence, so the user sees what they typed, not the
                // cleared operand.
                if (_rejectedText != null)
                    return _rejectedText;

                return CaptionOf(match.Test, match.Operand);
            }
            set
            {
                PredicateTestClause match = Clause as PredicateTestClause;
                if (match == null)
                    return;

                // Input is trimmed before reading, and a null value is treated as empty.
                Accept(match, value == null ? string.Empty : value.Trim());
                NotifyChanged(nameof(OperandText));
                NotifyChanged(nameof(OperandError));
                NotifyChanged(nameof(HasOperandError));
            }
        }

        /// <summary>Why what was typed is not understood, or null if it was understood</summary>
        public string OperandError => _operandError;

        /// <summary>Whether or not what was typed is not understood</summary>
        public bool HasOperandError => _operandError != null;

        /// <summary>
        /// The test's option whose caption matches the text, or null if there is none
        /// </summary>
        private static IPredicateOption OptionCalled(IPredicateTest test, string text)
        {
            if (test == null)
                return null;

            foreach (IPredicateOption option in test.Options)
            {
                if (string.Equals(option.Caption, text, System.StringComparison.CurrentCultureIgnoreCase))
                    return option;
            }

            return null;
        }

        /// <summary>
        /// How many entities the clause currently matches - or zero while the domain is not yet able to say
        /// </summary>
        public int MatchCount => _rule.Domain.GetMatchCount(Clause).GetValueOrDefault();

        /// <summary>
        /// Lets the line know that its match count ought to be asked for afresh
        /// </summary>
        /// <remarks>
        /// Raising only this property, rather than recreating the lines, keeps the entries and the scroll
        /// position as they are
        /// </remarks>
        internal void NotifyMatchCountChanged() => NotifyChanged(nameof(MatchCount));

        /// <summary>
        /// How the operand is shown - by the caption of the matching option, else as the test writes it, else
        /// as text
        /// </summary>
        private static string CaptionOf(IPredicateTest test, object operand)
        {
            if (operand == null)
                return string.Empty;

            if (test != null)
            {
                foreach (IPredicateOption option in test.Options)
                {
                    // Options are compared with Equals on the value, so the first option with an
                    // equal value supplies the caption.
                    if (Equals(option.Value, operand))
                        return option.Caption;
                }
            }

            string written = (test as IPredicateTypedOperands)?.Write(operand);
            if (written == null)
                written = operand as string ?? operand.ToString();

            return written;
        }

        /// <summary>
        /// Takes in what was typed - as an option by its caption if that is what it names, as an operand the
        /// test reads, or as plain text where the test reads none; what the test cannot read is kept as typed
        /// together with the reason, and leaves the operand empty
        /// </summary>
        private void Accept(PredicateTestClause match, string text)
        {
            // Earlier errors are cleared first, so each entry is judged on its own.
            _rejectedText = null;
            _operandError = null;

            if (text.Length == 0)
            {
                // Empty input clears the operand rather than recording an error.
                match.Operand = null;
                return;
            }

            // An option caption wins over reading, so text naming an option is never parsed.
            IPredicateOption option = OptionCalled(match.Test, text);
            if (option != null)
            {
                match.Operand = option.Value;
                return;
            }

            if (!(match.Test is IPredicateTypedOperands typed))
            {
                // A test that reads no typed operand takes the raw text as its operand.
                match.Operand = text;
                return;
            }

            PredicateTypedOperand operand = typed.Read(text);
            if (operand != null && operand.IsUnderstood)
            {
                match.Operand = operand.Operand;
                return;
            }

            _rejectedText = text;
            // Operand is cleared, so a rejected entry leaves the clause incomplete instead of
            // holding a stale value.
            _operandError = operand == null ? string.Empty : operand.Message;
            match.Operand = null;
        }

        private void NotifyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
