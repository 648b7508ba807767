/*
 * Decides whether two query term trees are structurally equal by recursing from the root through
 * IsEqualTo. Leaves match by the Id of their first argument, or when both are EmptyTerm. Inner
 * terms match only when both operators have the same type; the operands are then compared by
 * operator family. Union, intersection and symmetric difference compare operands as an unordered
 * multiset. Complement compares only its first operand, the proximity operators compare operands
 * by position, and follows and precedes also require equal Distance. The private helpers call back
 * into IsEqualTo, so the recursion depth follows the depth of the tree.
 */
namespace RENVETIX.ElsaTia.Model.Query
{

    using System.Collections.Generic;
    using System.Linq;

    using Model.Core;
    using Model.CoreModel;

    public static class CompareHelper
    {
        /// <summary>
        /// Leaves are never compared with inner terms: if exactly one side has children, the result
        /// is false at once.
        /// </summary>
        public static bool IsEqualTo<T>(this TermComponent<T> sourceTermComponent, TermComponent<T> otherTermComponent)
            where T : ProjectLibraryObject
        {
            if (sourceTermComponent.HasChildren() && !otherTermComponent.HasChildren() ||
                !sourceTermComponent.HasChildren() && otherTermComponent.HasChildren())
            {
                return false;
            }

            // Leaf case: two atoms compare by entity Id, two EmptyTerm leaves are equal, and every
            // other pairing of leaves is false.
            if (!sourceTermComponent.HasChildren())
            {
                var sourceAtom = sourceTermComponent as AtomicTerm<T>;
                var otherAtom = otherTermComponent as AtomicTerm<T>;

                // When exactly one side is an atom the result is false; an atom never equals an
                // EmptyTerm.
                if (sourceAtom != null || otherAtom != null)
                {
                    if (sourceAtom != null && otherAtom != null)
                    {
                        // Only the Id of the first argument counts, and that argument must be an
                        // Entity for the cast to succeed.
                        return ((Entity)sourceAtom.Arguments.First()).Id.Equals(((Entity)otherAtom.Arguments.First()).Id);
                    }

                    return false;
                }

                return sourceTermComponent is EmptyTerm<T> && otherTermComponent is EmptyTerm<T>;
            }

            // Inner case: both sides must be Term<T>, otherwise they are unequal.
            var sourceTerm = sourceTermComponent as Term<T>;
            var otherTerm = otherTermComponent as Term<T>;
            if (sourceTerm == null || otherTerm == null)
            {
                return false;
            }

            // The source operator's type picks the comparison, and the other term must carry an
            // operator of the same type before any operand is looked at.
            if (sourceTerm.Operator is UnionOperator<T>)
            {
                return otherTerm.Operator is UnionOperator<T> && CompareCommutativeOperands(sourceTerm, otherTerm);
            }

            if (sourceTerm.Operator is IntersectionOperator<T>)
            {
                return otherTerm.Operator is IntersectionOperator<T> && CompareCommutativeOperands(sourceTerm, otherTerm);
            }

            if (sourceTerm.Operator is SymmetricDifferenceOperator<T>)
            {
                return otherTerm.Operator is SymmetricDifferenceOperator<T> && CompareCommutativeOperands(sourceTerm, otherTerm);
            }

            // Complement is compared by its first operand only.
            if (sourceTerm.Operator is ComplementOperator<T>)
            {
                return otherTerm.Operator is ComplementOperator<T> && CompareSingleOperand(sourceTerm, otherTerm);
            }

            // Within, encloses, overlaps, overlapped-by and cooccur depend on operand order, so
            // their operands are compared pairwise by position.
            if (sourceTerm.Operator is WithinOperator<T>)
            {
                return otherTerm.Operator is WithinOperator<T> && CompareOperands(sourceTerm, otherTerm);
            }

            if (sourceTerm.Operator is EnclosesOperator<T>)
            {
                return otherTerm.Operator is EnclosesOperator<T> && CompareOperands(sourceTerm, otherTerm);
            }

            if (sourceTerm.Operator is OverlapsOperator<T>)
            {
                return otherTerm.Operator is OverlapsOperator<T> && CompareOperands(sourceTerm, otherTerm);
            }

            if (sourceTerm.Operator is OverlappedByOperator<T>)
            {
                return otherTerm.Operator is OverlappedByOperator<T> && CompareOperands(sourceTerm, otherTerm);
            }

            // Follows and precedes also carry a Distance, and it has to match as well.
            if (sourceTerm.Operator is FollowsOperator<T>)
            {
                return otherTerm.Operator is FollowsOperator<T> && CompareFollowsOperands(sourceTerm, otherTerm);
            }

            if (sourceTerm.Operator is PrecedesOperator<T>)
            {
                return otherTerm.Operator is PrecedesOperator<T> && ComparePrecedesOperands(sourceTerm, otherTerm);
            }

            // Follows and precedes are matched above on operator type, Distance and operands.
            return sourceTerm.Operator is CooccurOperator<T> && otherTerm.Operator is CooccurOperator<T> && CompareOperands(sourceTerm, otherTerm);
        }

        /// <summary>
        /// Returns false when either term has no children; otherwise it compares only the first
        /// child of each.
        /// </summary>
        private static bool CompareSingleOperand<T>(Term<T> sourceTerm, Term<T> otherTerm) where T : ProjectLibraryObject
        {
            var sourceOperand = sourceTerm.GetChildren().FirstOrDefault();
            var otherOperand = otherTerm.GetChildren().FirstOrDefault();

            return sourceOperand != null && otherOperand != null && sourceOperand.IsEqualTo(otherOperand);
        }

        /// <summary>
        /// A count mismatch is rejected first, so the recursive matcher only sees sequences of
        /// equal length.
        /// </summary>
        private static bool CompareCommutativeOperands<T>(Term<T> sourceTerm, Term<T> otherTerm) where T : ProjectLibraryObject
        {
            var sourceChildTermComponents = sourceTerm.GetChildren();
            var otherChildTermComponents = otherTerm.GetChildren();
            if (sourceChildTermComponents.Count() != otherChildTermComponents.Count())
            {
                return false;
            }

            return CompareCommutativeOperands(sourceChildTermComponents, otherChildTermComponents);
        }

        /// <summary>
        /// Greedy multiset match: it finds the first pair of equal children, removes one from each
        /// side with Except and recurses on the rest, until both sides are empty. Example: (A, B)
        /// against (B, A) pairs A with the second item, then B with B, then reaches two empty
        /// sequences and returns true. The first match found decides the result, and no other
        /// pairing is tried. If one side runs out before the other, the loops find nothing and the
        /// result is false.
        /// </summary>
        private static bool CompareCommutativeOperands<T>(IEnumerable<TermComponent<T>> sourceChildTermComponents, IEnumerable<TermComponent<T>> otherChildTermComponents) where T : ProjectLibraryObject
        {
            if (!sourceChildTermComponents.Any() && !otherChildTermComponents.Any())
            {
                return true;
            }

            foreach (var sourceChildTermComponent in sourceChildTermComponents)
            {
                foreach (var otherChildTermComponent in otherChildTermComponents)
                {
                    if (sourceChildTermComponent.IsEqualTo(otherChildTermComponent))
                    {
                        return CompareCommutativeOperands(
                            sourceChildTermComponents.Except(new[] { sourceChildTermComponent }),
                            otherChildTermComponents.Except(new[] { otherChildTermComponent }));
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Ordered comparison: equal counts are required, then child i must equal child i for every
        /// index.
        /// </summary>
        private static bool CompareOperands<T>(Term<T> sourceTerm, Term<T> otherTerm) where T : ProjectLibraryObject
        {
            var sourceChildTermComponents = sourceTerm.GetChildren();
            var otherChildTermComponents = otherTerm.GetChildren();
            if (sourceChildTermComponents.Count() != otherChildTermComponents.Count())
            {
                return false;
            }

            for (int i = 0; i < sourceChildTermComponents.Count(); i++)
            {
                var sourceChildTermComponent = sourceChildTermComponents.ElementAt(i);
                var otherChildTermComponent = otherChildTermComponents.ElementAt(i);

                if (!sourceChildTermComponent.IsEqualTo(otherChildTermComponent))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The caller has already checked that both operators are FollowsOperator, so these casts
        /// cannot fail here.
        /// </summary>
        private static bool CompareFollowsOperands<T>(Term<T> sourceTerm, Term<T> otherTerm)
            where T : ProjectLibraryObject
        {
            var sourceDistance = ((FollowsOperator<T>)sourceTerm.Operator).Distance;
            var otherDistance = ((FollowsOperator<T>)otherTerm.Operator).Distance;

            return sourceDistance == otherDistance && CompareOperands(sourceTerm, otherTerm);
        }

        /// <summary>
        /// The caller has already checked that both operators are PrecedesOperator, so these casts
        /// cannot fail.
        /// </summary>
        private static bool ComparePrecedesOperands<T>(Term<T> sourceTerm, Term<T> otherTerm)
            where T : ProjectLibraryObject
        {
            var sourceDistance = ((PrecedesOperator<T>)sourceTerm.Operator).Distance;
            var otherDistance = ((PrecedesOperator<T>)otherTerm.Operator).Distance;

            return sourceDistance == otherDistance && CompareOperands(sourceTerm, otherTerm);
        }
    }
}
