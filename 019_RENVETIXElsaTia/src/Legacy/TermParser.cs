using System;
using System.Collections.Generic;
using System.Globalization;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import;

namespace RENVETIX.ElsaTia.Legacy
{
    /// <summary>
    /// Reads the query term of a legacy smart code or smart group, as the legacy card stores it
    /// (the bracketed text after the name), into a query term of the model.
    /// No syntax of these terms is defined anywhere else, so the simplest one that fits the cards
    /// is taken: a prefix notation in brackets, as the cards keep the whole term in one pair of
    /// brackets.
    /// <code>
    /// term     := operand | "(" ")"                      (the empty term)
    ///           | "(" operator term { term } ")"
    ///           | "(" operand ")"                        (a bracketed operand)
    /// operand  := a reference id of a code, memo, document, group… (no blank, no bracket)
    /// operator := OR | AND | XOR | NOT | WITHIN | ENCLOSES | OVERLAPS | OVERLAPPEDBY
    ///           | FOLLOWS[:distance] | PRECEDES[:distance] | COOCCUR | SUB | SIB | UP
    /// </code>
    /// Operators are read ignoring case. OR, AND and XOR take any number of operands (one operand
    /// stands for itself), NOT one, the positional operators two; SUB, SIB and UP take one operand
    /// and stand for it, as in the transfer bundle's terms.
    /// </summary>
    public class TermParser<T> where T : ProjectLibraryObject
    {
        private readonly string TermText;

        private readonly ExtractionPolicy ExtractionPolicy;

        private readonly Model.CoreModel.Project Project;

        private readonly Func<string, ProjectLibraryObject> MapRefIdToEntity;

        private List<string> Tokens;

        private int Position;

        public TermParser(string termText, ExtractionPolicy policy, Model.CoreModel.Project project, Func<string, ProjectLibraryObject> idMapper)
        {
            TermText = termText;
            ExtractionPolicy = policy;
            Project = project;
            MapRefIdToEntity = idMapper;
        }

        /// <summary>
        /// The term; null for an empty text.
        /// </summary>
        public TermComponent<T> Parse()
        {
            Tokens = Tokenize(TermText ?? string.Empty);
            Position = 0;
            if (Tokens.Count == 0)
            {
                return null;
            }
            var term = ParseTerm();
            if (Position != Tokens.Count)
            {
                throw new LegacyProjectBuilderException(string.Format("unexpected text after query term: {0}".NlsNeutral(), TermText));
            }
            return term;
        }

        private static List<string> Tokenize(string text)
        {
            var tokens = new List<string>();
            int i = 0;
            while (i < text.Length)
            {
                var ch = text[i];
                if (char.IsWhiteSpace(ch) || ch == ',')
                {
                    i++;
                }
                else if (ch == '(' || ch == ')')
                {
                    tokens.Add(ch.ToString());
                    i++;
                }
                else
                {
                    int start = i;
                    while (i < text.Length && !char.IsWhiteSpace(text[i]) && text[i] != ',' && text[i] != '(' && text[i] != ')')
                    {
                        i++;
                    }
                    tokens.Add(text.Substring(start, i - start));
                }
            }
            return tokens;
        }

        private string Next()
        {
            if (Position >= Tokens.Count)
            {
                throw new LegacyProjectBuilderException(string.Format("query term ends too early: {0}".NlsNeutral(), TermText));
            }
            return Tokens[Position++];
        }

        private string Peek() => Position < Tokens.Count ? Tokens[Position] : null;

        private TermComponent<T> ParseTerm()
        {
            var token = Next();
            if (token == ")")
            {
                throw new LegacyProjectBuilderException(string.Format("unexpected ')' in query term: {0}".NlsNeutral(), TermText));
            }
            if (token != "(")
            {
                return ParseOperand(token);
            }
            if (Peek() == ")")
            {
                Next();
                return new EmptyTerm<T>();
            }
            var head = Next();
            if (head == "(")
            {
                Position--;
                var inner = ParseTerm();
                ExpectClosingBracket();
                return inner;
            }
            var operatorName = head;
            int distance = 0;
            var colon = head.IndexOf(':');
            if (colon > 0)
            {
                operatorName = head.Substring(0, colon);
                int.TryParse(head.Substring(colon + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out distance);
            }
            TermComponent<T> result;
            switch (operatorName.ToUpperInvariant())
            {
                case "OR":
                    result = ParseOperation(new UnionOperator<T>(), null);
                    break;
                case "AND":
                    result = ParseOperation(new IntersectionOperator<T>(), null);
                    break;
                case "XOR":
                    result = ParseOperation(new SymmetricDifferenceOperator<T>(), null);
                    break;
                case "NOT":
                    {
                        var operands = ParseOperands(1);
                        // Not is the complement against the whole project, as in the transfer
                        // bundle's terms.
                        return new Term<T>(new ComplementOperator<T>(), AtomicTerm<T>.NewElementsTerm(Project), operands[0]);
                    }
                case "WITHIN":
                    result = ParseOperation(new WithinOperator<T>(), 2);
                    break;
                case "ENCLOSES":
                    result = ParseOperation(new EnclosesOperator<T>(), 2);
                    break;
                case "OVERLAPS":
                    result = ParseOperation(new OverlapsOperator<T>(), 2);
                    break;
                case "OVERLAPPEDBY":
                    result = ParseOperation(new OverlappedByOperator<T>(), 2);
                    break;
                case "FOLLOWS":
                    result = ParseOperation(new FollowsOperator<T>(distance), 2);
                    break;
                case "PRECEDES":
                    result = ParseOperation(new PrecedesOperator<T>(distance), 2);
                    break;
                case "COOCCUR":
                    result = ParseOperation(new CooccurOperator<T>(), 2);
                    break;
                case "SUB":
                case "SIB":
                case "UP":
                    return ParseOperands(1)[0];
                default:
                    // A bracketed operand.
                    result = ParseOperand(head);
                    ExpectClosingBracket();
                    return result;
            }
            return result;
        }

        /// <summary>
        /// Reads the operands up to the closing bracket; with a fixed count, exactly that many.
        /// </summary>
        private List<TermComponent<T>> ParseOperands(int? expectedCount)
        {
            var operands = new List<TermComponent<T>>();
            while (Peek() != ")")
            {
                operands.Add(ParseTerm());
            }
            ExpectClosingBracket();
            if (expectedCount.HasValue ? operands.Count != expectedCount.Value : operands.Count == 0)
            {
                throw new LegacyProjectBuilderException(string.Format("unexpected amount of operands in query term: {0}".NlsNeutral(), TermText));
            }
            return operands;
        }

        private TermComponent<T> ParseOperation(Operator<T> termOperator, int? expectedCount)
        {
            var operands = ParseOperands(expectedCount);
            if (!expectedCount.HasValue && operands.Count == 1)
            {
                return operands[0];
            }
            return new Term<T>(termOperator, operands.ToArray());
        }

        private void ExpectClosingBracket()
        {
            if (Next() != ")")
            {
                throw new LegacyProjectBuilderException(string.Format("')' expected in query term: {0}".NlsNeutral(), TermText));
            }
        }

        private TermComponent<T> ParseOperand(string refId)
        {
            var entity = MapRefIdToEntity(refId);
            if (entity == null)
            {
                throw new LegacyProjectBuilderException(string.Format("query term names an unknown entity: {0}".NlsNeutral(), refId));
            }
            switch (ExtractionPolicy)
            {
                case ExtractionPolicy.Elements:
                case ExtractionPolicy.Quotations:
                    return AtomicTerm<T>.NewElementsTerm(entity);
                default:
                    throw new LegacyProjectBuilderException("Unknown extraction policy".NlsNeutral());
            }
        }
    }
}
