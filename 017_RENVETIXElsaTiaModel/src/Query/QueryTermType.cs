using System;

namespace RENVETIX.ElsaTia.Model.Query
{
    /// <summary>
    /// Short values are implicit from Undefined = 0, so each member's position fixes its number.
    /// </summary>
    public enum QueryTermType : short
    {
        Undefined = 0,
        ObjectReference,
        AtomicTerm,
        Term,

        IdentityOperator,
        ComplementOperator,
        
        UnionOperator,
        IntersectionOperator,
        DifferenceOperator,
        SymmetricDifferenceOperator,

        ElementsOperator,

        /// <summary>
        /// Obsolete operators remain in place, so later values such as WithinOperator = 14 keep
        /// their numbers.
        /// </summary>
        [Obsolete("removed operator")]
        DownOperator,
        [Obsolete("removed operator")]
        UpOperator,
        [Obsolete("removed operator")]
        SiblingOperator,

        WithinOperator,
        EnclosesOperator,
        OverlappedByOperator,
        OverlapsOperator,
        FollowsOperator,
        PrecedesOperator,

        CooccurOperator,

        QuotationsOperator,

        /// <summary>
        /// With the error flag set, any use of these members fails to compile.
        /// </summary>
        [Obsolete("Test operator", true)]
        StringLiteralTerm,

        [Obsolete("Test operator", true)]
        StringEqualityOperator,

        /// <summary>
        /// Falls after the removed members, with the value 24.
        /// </summary>
        EmptyTerm,

        /// <summary>
        /// Names callers use for the term kinds above: atomic terms (one object), operator terms
        /// (an operator with child terms) and empty terms.
        /// </summary>
        Atom = AtomicTerm, Value = AtomicTerm, Variable = AtomicTerm,
        OperatorTerm = Term, OperationAnd = Term,
        Empty = EmptyTerm,

        /// <summary>
        /// Names callers use for the operators above.
        /// </summary>
        Not = ComplementOperator, Complement = ComplementOperator,
        Or = UnionOperator,
        And = IntersectionOperator,
        TimeWithinOperator = WithinOperator,
        TimeEnclosesOperator = EnclosesOperator,
        TimeOverlappedByOperator = OverlappedByOperator,
        TimeOverlapsOperator = OverlapsOperator,
        TimeFollowsOperator = FollowsOperator,
        TimePrecedesOperator = PrecedesOperator,
        CoOccurrenceOperator = CooccurOperator,
        Atomic = AtomicTerm, QTAtomic = AtomicTerm, QTTerm = Term, EmptyOperator = EmptyTerm,
        BooleanNot = ComplementOperator,
        Union = UnionOperator,
        Intersection = IntersectionOperator,
        Difference = DifferenceOperator,
        /// <summary>
        /// The elements in exactly one of two sets.
        /// </summary>
        SymmetricDifference = SymmetricDifferenceOperator, Xor = SymmetricDifferenceOperator,
        Element = ElementsOperator,
        Within = WithinOperator,
        Encloses = EnclosesOperator,
        OverlappedBy = OverlappedByOperator,
        Overlaps = OverlapsOperator,
        Follows = FollowsOperator,
        Precedes = PrecedesOperator,
        Cooccur = CooccurOperator, Cooccurence = CooccurOperator,

        /// <summary>
        /// Operators that callers name (the term name generator gives them a symbol) and no
        /// operator class implements; each has its own number.
        /// </summary>
        IntervalIntersectionOperator = 25,
        SequenceOperator = 26,

        /// <summary>
        /// More names callers use for the kinds above: the removed hierarchy operators, atomic
        /// expressions, a nested group term, and the empty term of a group that takes everything.
        /// </summary>
        Down = DownOperator, Below = DownOperator,
        Up = UpOperator, Above = UpOperator,
        Sibling = SiblingOperator, Siblings = SiblingOperator,
        Expression = AtomicTerm,
        GroupAsAnInputArgument = Term,
        All = EmptyTerm, QTAny = EmptyTerm,

        /// <summary>
        /// Kinds that callers name beside the ones above, in the same switches; each has its own
        /// number.
        /// </summary>
        Constraint = 27,
        NotEncloses = 28,
        Selection = 29,
        Subquery = 30,
        Quotation = 31,
    }
}
