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
}
