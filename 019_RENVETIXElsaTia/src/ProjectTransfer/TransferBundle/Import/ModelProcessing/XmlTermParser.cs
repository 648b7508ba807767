/*
 * Parses an XML query term tree into a term object built from atomic terms, operators and nested
 * terms. Parse takes the first child of the root and passes it to ParseTerm, which dispatches on
 * the element name and recurses into child elements for operands. The currentQueryTermElement
 * field is a shared cursor that every recursive call overwrites. Each parser therefore reads its
 * own attributes before descending, and after a child loop the cursor points at the last child
 * visited. Atomic terms resolve their reference id through the supplied id mapper.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Query;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import.ModelProcessing
{
    internal class XmlTermParser<T> where T : ProjectLibraryObject
    {
        private readonly SSDXElement QueryTermRootElement;

        private ExtractionPolicy ExtractionPolicy;

        /// <summary>
        /// Maps the reference id read from an atomic element to a library object; a null result
        /// makes the atomic parse throw.
        /// </summary>
        private Func<string, ProjectLibraryObject> MapRefIdToEntity;

        private string EntityReferenceAttributeName;

        private SSDXElement currentQueryTermElement;

        /// <summary>
        /// Used only by complement terms, where an elements term for the whole project is the first
        /// operand.
        /// </summary>
        private RENVETIX.ElsaTia.Model.CoreModel.Project Project;

        internal XmlTermParser(SSDXElement queryTermElement, ExtractionPolicy policy, RENVETIX.ElsaTia.Model.CoreModel.Project project, Func<string, ProjectLibraryObject> idMapper, string entityReferenceAttributeName)
        {
            Project = project;
            ExtractionPolicy = policy;
            MapRefIdToEntity = idMapper;
            QueryTermRootElement = queryTermElement;
            EntityReferenceAttributeName = entityReferenceAttributeName;
        }

        /// <summary>
        /// Returning false stops after the first child, so any further children of the root are
        /// ignored; a root with no children returns null.
        /// </summary>
        internal TermComponent<T> Parse()
        {
            TermComponent<T> answer = null;

            QueryTermRootElement.WithChildElementsDoWhile(queryTermElement =>
            {
                currentQueryTermElement = queryTermElement;
                answer = ParseTerm();
                return false;
            });
            return answer;
        }

        private TermComponent<T> ParseTerm()
        {
            switch (currentQueryTermElement.Name)
            {
                case "qtAtomic":
                    return ParseAtomicTerm();
                case "qtEmpty":
                    return ParseEmptyTerm();
                // These three are handled alike: the result is their single atomic operand itself,
                // with no operator around it.
                case "qtSub":
                case "qtSib":
                case "qtUp":
                    return ParseAtomicTermWithinOperation();
                // Or, And and XOr accept any number of operands, and a single operand is returned
                // as it is.
                case "qtOr":
                    return ParseBinaryOperation(new UnionOperator<T>(), false);
                case "qtAnd":
                    return ParseBinaryOperation(new IntersectionOperator<T>(), false);
                case "qtXOr":
                    return ParseBinaryOperation(new SymmetricDifferenceOperator<T>(), false);
                case "qtNot":
                    return ParseComplementOperation();
                case "qtWithin":
                    return ParseBinaryOperation(new WithinOperator<T>());
                case "qtEnclose":
                    return ParseBinaryOperation(new EnclosesOperator<T>());
                case "qtOverlaps":
                    return ParseBinaryOperation(new OverlapsOperator<T>());
                case "qtOverlapped":
                    return ParseBinaryOperation(new OverlappedByOperator<T>());
                // Only Follows and Precedes use the distance passed to the factory; every other
                // operator ignores it.
                case "qtFollows":
                    return ParseBinaryOperation(dist => new FollowsOperator<T>(dist));
                case "qtPrecedes":
                    return ParseBinaryOperation(dist => new PrecedesOperator<T>(dist));
                case "qtCooccur":
                    return ParseBinaryOperation(new CooccurOperator<T>());
                default:
                    throw new TransferBundleProjectProcessorException(string.Format("Unknown operator {0}".NlsNeutral(), currentQueryTermElement.Name));
            }
        }

        private TermComponent<T> ParseAtomicTerm()
        {
            // The attribute named in the constructor holds the reference id. Both supported
            // extraction policies produce an elements term, and any other policy throws after the
            // entity has been resolved.
            string refIdAttribute = currentQueryTermElement.GetStringAttributeNamed(EntityReferenceAttributeName);
            ProjectLibraryObject entity = MapRefIdToEntity(refIdAttribute);
            if (entity == null)
            {
                throw new TransferBundleProjectProcessorException("Empty term currently not supported".NlsNeutral());
            }
            switch (ExtractionPolicy)
            {
                case ExtractionPolicy.Elements:
                case ExtractionPolicy.Quotations:
                    return AtomicTerm<T>.NewElementsTerm(entity);
                default:
                    throw new TransferBundleProjectProcessorException("Unknown extraction policy".NlsNeutral());
            }
        }

        private TermComponent<T> ParseEmptyTerm()
        {
            return new EmptyTerm<T>();
        }

        private TermComponent<T> ParseAtomicTermWithinOperation()
        {
            TermComponent<T> atomicTerm = null;
            int count = 0;
            // Every child element is parsed and counted, but only the last result is kept. No
            // children throws "operand is missing", and more than one throws the extra-operand
            // error once all have been parsed.
            currentQueryTermElement.WithChildElementsDoWhile(operandElement =>
            {
                currentQueryTermElement = operandElement;
                atomicTerm = ParseAtomicTerm();
                count++;
                return true;
            });
            if (atomicTerm == null)
            {
                throw new TransferBundleProjectProcessorException("operand is missing in query term".NlsNeutral());
            }
            if (count > 1)
            {
                throw new TransferBundleProjectProcessorException("unexpected extra operand(s) in query term".NlsNeutral());
            }
            if (!(atomicTerm is AtomicTerm<T>))
            {
                throw new TransferBundleProjectProcessorException("only atom is allowed as parameter".NlsNeutral());
            }
            return (AtomicTerm<T>)atomicTerm;
        }

        private TermComponent<T> ParseBinaryOperation(Operator<T> termOperator, bool assumeFixAmountOfOperands = true)
        {
            // Wraps the fixed operator in a factory that ignores the distance, so the same
            // operator instance is used.
            return ParseBinaryOperation(na => { return termOperator; }, assumeFixAmountOfOperands);
        }

        private TermComponent<T> ParseBinaryOperation(Func<int, Operator<T>> termOperatorFactory, bool assumeFixAmountOfOperands = true)
        {
            List<TermComponent<T>> operandTerms = new List<TermComponent<T>>();
            // This is read before the child loop because parsing the children moves the cursor off
            // this element. A null result becomes 0 when the operator is built. Example:
            // maxDistance 3 on qtFollows gives a FollowsOperator with distance 3.
            int? maxDistance = currentQueryTermElement.GetIntegerAttributeNamed("maxDistance".NlsNeutral(), false);

            currentQueryTermElement.WithChildElementsDoWhile(operandElement =>
            {
                currentQueryTermElement = operandElement;
                TermComponent<T> newOperand = ParseTerm();

                if (newOperand != null)
                {
                    operandTerms.Add(newOperand);
                }
                return true;
            });
            // Fixed-arity operators need exactly two operands. Otherwise all operands go into one
            // term: three qtOr children give a single union term with three operands, and no
            // children give a term with an empty operand array.
            if (assumeFixAmountOfOperands)
            {
                if (operandTerms.Count != 2)
                {
                    throw new TransferBundleProjectProcessorException("unexpected amount of operands in query term - expected two".NlsNeutral());
                }
            }
            else
            {
                if (operandTerms.Count == 1)
                {
                    return operandTerms.First();
                }
            }
            return new Term<T>(termOperatorFactory(maxDistance ?? 0), operandTerms.ToArray());
        }

        /// <summary>
        /// Requires exactly one operand. The complement term gets an elements term for the whole
        /// project as its first operand and the parsed operand as its second.
        /// </summary>
        private TermComponent<T> ParseComplementOperation()
        {
            ComplementOperator<T> termOperator = new ComplementOperator<T>();

            List<TermComponent<T>> operandTerms = new List<TermComponent<T>>();
            currentQueryTermElement.WithChildElementsDoWhile(operandElement =>
            {
                currentQueryTermElement = operandElement;
                TermComponent<T> newOperand = ParseTerm();
                if (newOperand != null)
                {
                    operandTerms.Add(newOperand);
                }
                return true;
            });
            if (operandTerms.Count != 1)
            {
                throw new TransferBundleProjectProcessorException("unexpected amount of operands in query term - expected one".NlsNeutral());
            }

            AtomicTerm<T> projectTerm = AtomicTerm<T>.NewElementsTerm(Project);
            return new Term<T>(
                termOperator,
                projectTerm,
                operandTerms[0]);
        }

        private TermComponent<T> ParseUnaryOperation(Operator<T> termOperator)
        {
            List<TermComponent<T>> operandTerms = new List<TermComponent<T>>();
            currentQueryTermElement.WithChildElementsDoWhile(operandElement =>
            {
                currentQueryTermElement = operandElement;
                TermComponent<T> newOperand = ParseTerm();
                if (newOperand != null)
                {
                    operandTerms.Add(newOperand);
                }
                return true;
            });
            if (operandTerms.Count != 1)
            {
                throw new TransferBundleProjectProcessorException("unexpected amount of operands in query term - expected one".NlsNeutral());
            }
            return new Term<T>(termOperator, operandTerms[0]);
        }
    }
}
