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
    }
}
