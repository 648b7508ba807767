/*
 * The constructor is private, so instances come only from the factories and Separator. Conditions
 * take their caption from PredicateFilterControl.CaptionOf and carry no question. Questions take
 * the test's caption and leave Operator Unset. IsCondition is true only for entries that are
 * neither a separator nor a question.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    // Element of a single choice list: an operator (condition), a question, or a separator.
    public sealed class PredicateQuestionChoice
    {
        private PredicateQuestionChoice(string caption, PredicateOperator @operator, IPredicateTest question, bool isSeparator)
        {
            Caption = caption;
            Operator = @operator;
            Question = question;
            IsSeparator = isSeparator;
        }

        public static PredicateQuestionChoice ForCondition(PredicateOperator @operator)
        {
            return new(PredicateFilterControl.CaptionOf(@operator), @operator, question: null, isSeparator: false);
        }

        public static PredicateQuestionChoice ForQuestion(IPredicateTest question)
        {
            return new(question.Caption, PredicateOperator.Unset, question, isSeparator: false);
        }

        /// <summary>
        /// One shared instance with a null caption, so every separator entry is the same object.
        /// </summary>
        public static PredicateQuestionChoice Separator { get; } = new(caption: null, PredicateOperator.Unset, question: null, isSeparator: true);

        public string Caption { get; }

        public PredicateOperator Operator { get; }

        public IPredicateTest Question { get; }

        public bool IsCondition => !IsSeparator && Question is null;

        public bool IsSeparator { get; }
    }
}
