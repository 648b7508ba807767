namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups
{
    /// <summary>Represents different combine operators for operands in group queries.</summary>
    public enum DefaultQueryOperator
    {
        /// <summary>Represents the union opreator.</summary>
        Union,

        /// <summary>Represents the intersection operator.</summary>
        Intersection,

        /// <summary>Represents the symmetric difference operator.</summary>
        SymmetricDifference,

        /// <summary>Same as <see cref="Union"/>.</summary>
        Link = Union,

        /// <summary>Same as <see cref="Intersection"/>.</summary>
        And = Intersection,

        /// <summary>Same as <see cref="SymmetricDifference"/>.</summary>
        ExclusiveOr = SymmetricDifference,

        /// <summary>Same as <see cref="SymmetricDifference"/>.</summary>
        Not = SymmetricDifference,
    }
}
