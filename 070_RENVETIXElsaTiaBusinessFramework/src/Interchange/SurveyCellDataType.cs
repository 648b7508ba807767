namespace RENVETIX.ElsaTia.BusinessFramework.Text.Interchange
{
    /// <summary>
    /// Specifies the data type of a cell imported from or exported to a survey.
    /// </summary>
    public enum SurveyCellDataType
    {
        /// <summary>
        /// Specifies that the cell data type is undefined.
        /// </summary>
        Undefined,

        /// <summary>
        /// Specifies that the cell data type is <see cref="string"/>.
        /// </summary>
        String,

        /// <summary>
        /// Specifies that the cell data type is <see cref="bool"/>.
        /// </summary>
        Boolean,

        /// <summary>
        /// Specifies that the cell data type is <see cref="int"/>.
        /// </summary>
        Int,

        /// <summary>
        /// Specifies that the cell data type is <see cref="long"/>.
        /// </summary>
        Long,

        /// <summary>
        /// Specifies that the cell data type is <see cref="decimal"/>.
        /// </summary>
        Decimal,

        /// <summary>
        /// Specifies that the cell data type is <see cref="double"/>.
        /// </summary>
        Double,

        /// <summary>
        /// Specifies that the cell data type is <see cref="System.DateTime"/>.
        /// </summary>
        DateTime,
    }
}
