namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    using System;

    /// <summary>
    /// Represents a combination flags of effective TagTypes. Can also be expressed as Tag types, which makes of this an
    /// intermediate class.
    /// </summary>
    [Flags]
    public enum EffectiveTypes
    {
        /// <summary>
        /// Equals TagTypes.Codes, which is 1; changing that value shifts this flag.
        /// </summary>
        Independents = TagTypes.Codes,

        Folders = 2,

        Categories = 4,

        CategoryValues = 8,

        Variables = 16,

        VariableValues = 32,

        Globals = Independents | Categories | Variables,

        /// <summary>
        /// All is 63: Globals (1|4|16 = 21) plus 8 and 32; Folders (2) is excluded.
        /// </summary>
        All = Globals | CategoryValues | VariableValues,
    }
}
