namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding;

/// <summary>
/// Represents the possible actions that can be taken when splitting code names.
/// </summary>
[ValueObject]
public enum SplitOperation
{
    /// <summary>
    /// Splits an independent code.
    /// </summary>
    SplitIndependetCode,

    /// <summary>
    /// Splits a code category.
    /// </summary>
    SplitCodeCategory,

    /// <summary>
    /// Splits a code category value.
    /// </summary>
    SplitCodeCategoryValue,

    /// <summary>
    /// Converts an independent code to a code category.
    /// </summary>
    ConvertCodeToCodeCategory,

    /// <summary>
    /// Converts an independent code to a code category (the same value as <see cref="ConvertCodeToCodeCategory"/>).
    /// </summary>
    ConvertIndependentCodeToCodeCategory = ConvertCodeToCodeCategory,

    /// <summary>
    /// Leaves the code as it is until the user picks how to split it.
    /// </summary>
    DoNotSplit,

    /// <summary>
    /// Splits a smart code by its conditions.
    /// </summary>
    SplitByConditions,

    /// <summary>
    /// Copies the quotations to new codes; the original code keeps them.
    /// </summary>
    CopyToNewCodes,

    /// <summary>
    /// Moves the quotations to new codes.
    /// </summary>
    MoveToNewCodes,

    /// <summary>
    /// Splits a code into subcodes.
    /// </summary>
    CodesToSubcodes,

    /// <summary>
    /// Splits a code into subcodes (the same value as <see cref="CodesToSubcodes"/>).
    /// </summary>
    SplitIntoSubTags = CodesToSubcodes,
}
