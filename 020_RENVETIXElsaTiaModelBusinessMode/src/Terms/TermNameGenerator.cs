/*
 * Turns a query term tree into readable text and runs it through a naming rule. Variables print
 * their entity's name. Operator terms print their children joined by the operator's symbol, and
 * every term below the root is wrapped in parentheses. NOT prints as a prefix before its last
 * child. Empty terms print nothing, and unknown kinds print a question mark. The raw text is then
 * given to the naming rule, and its conforming form is returned.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using System;
using System.Linq;
using System.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    public class TermNameGenerator<T> where T : ProjectLibraryObject
    {
        private const char PaddingChar = '.';

        /// <summary>
        /// Used for variables whose first argument is not an IEntity and for term kinds that are
        /// not handled.
        /// </summary>
        private static string UnknownString => StringExtensions.NlsNeutral("?");

        public static string ToString(TermComponent<T> term)
        {
            // Uses an entity naming rule, so the returned string is the form that this rule
            // accepts for names.
            return TermNameGenerator<T>.ToString(term, new EntityNamingRule());
        }

        internal static string ToString(TermComponent<T> term, NamingRule rule)
        {
            StringBuilder sb = new StringBuilder();
            TermNameGenerator<T>.ToStringBuilder(term, sb);
            // The rule's conforming name is returned, not the raw text, so the rule may change the
            // built string.
            rule.Name = sb.ToString();
            return rule.ConformingName;
        }

        /// <summary>
        /// Maps operator kinds to symbols or keywords; any kind not listed gives "??". The C#
        /// literal for interval intersection holds two backslash characters.
        /// </summary>
        private static string OperatorToString(OperatorBase<T> op)
        {
            switch (op.Type)
            {
                case QueryTermType.ComplementOperator: return StringExtensions.NlsNeutral("NOT");
                case QueryTermType.UnionOperator: return StringExtensions.NlsNeutral("|");
                case QueryTermType.IntersectionOperator: return StringExtensions.NlsNeutral("&");
                case QueryTermType.IntervalIntersectionOperator: return StringExtensions.NlsNeutral("\\\\");
                case QueryTermType.SequenceOperator: return StringExtensions.NlsNeutral("++");
                case QueryTermType.TimeWithinOperator: return StringExtensions.NlsNeutral("WITHIN");
                case QueryTermType.TimeEnclosesOperator: return StringExtensions.NlsNeutral("ENCLOSES");
                case QueryTermType.TimeOverlappedByOperator: return StringExtensions.NlsNeutral("OVERLAPPED_BY");
                case QueryTermType.TimeOverlapsOperator: return StringExtensions.NlsNeutral("OVERLAPS");
                case QueryTermType.TimeFollowsOperator: return StringExtensions.NlsNeutral("FOLLOWS");
                case QueryTermType.TimePrecedesOperator: return StringExtensions.NlsNeutral("PRECEDES");
                case QueryTermType.CoOccurrenceOperator: return StringExtensions.NlsNeutral("COOC");
                default: return StringExtensions.NlsNeutral("??");
            }
        }

        private static void ToStringBuilder(TermComponent<T> term, StringBuilder sb)
        {
            if (term.Type == QueryTermType.Variable)
            {
                // Only the first argument is used; a variable with no arguments, or with a
                // non-entity argument, prints "?".
                var type = ((AtomicTerm<T>)term).Arguments.FirstOrDefault();
                if (type != null && type is IEntity ent)
                {
                    sb.Append(ent.Name);
                }
                else
                {
                    sb.Append(UnknownString);
                }
            }
            else if (term.Type == QueryTermType.Empty)
            {
                sb.Append(string.Empty);
            }
            else if (term.Type == QueryTermType.OperatorTerm)
            {
                // NOT is handled on its own because it prints as a prefix, not between operands.
                if (term.Operator.Type == QueryTermType.ComplementOperator)
                {
                    ComplementTermToStringBuilder((Term<T>)term, sb);
                }
                else
                {
                    TermToStingBuilder((Term<T>)term, sb);
                }
            }
            else
            {
                sb.Append(UnknownString);
            }
        }

        private static void ComplementTermToStringBuilder(Term<T> term, StringBuilder sb)
        {
            string op = TermNameGenerator<T>.OperatorToString(term.Operator);
            // Only the last child is printed; a NOT term with no children adds nothing at all.
            TermComponent<T> operand = term.Children.LastOrDefault();
            if (operand == null)
            {
                return;
            }
            // The keyword keeps a space on each side, so NOT over A gives " NOT A", with a leading
            // space.
            sb.Append(StringExtensions.NlsNeutral(" NOT "));
            TermNameGenerator<T>.ToStringBuilder(operand, sb);
        }

        /// <summary>
        /// For a root AND with children A and an OR of B and C, this gives "A &amp; (B | C)": the
        /// nested OR is not the root, so it gets parentheses.
        /// </summary>
        private static void TermToStingBuilder(Term<T> term, StringBuilder sb)
        {
            string op = TermNameGenerator<T>.OperatorToString(term.Operator);
            bool isRoot = term.Parent == null;
            if (!isRoot)
            {
                sb.Append(StringExtensions.NlsNeutral("("));
            }
            var e = term.Children.GetEnumerator();
            // The loop checks for a first child before writing, so a term with no children
            // contributes nothing between the parentheses.
            bool last = !e.MoveNext();
            while (!last)
            {
                TermNameGenerator<T>.ToStringBuilder(e.Current, sb);
                last = !e.MoveNext();
                // The separator is written only when another child follows, so the text never ends
                // with an operator.
                if (!last)
                {
                    sb.AppendFormat(StringExtensions.NlsNeutral(" {0} "), op);
                }
            }
            if (!isRoot)
            {
                sb.Append(StringExtensions.NlsNeutral(")"));
            }
        }
    }
}
