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
    }
}
