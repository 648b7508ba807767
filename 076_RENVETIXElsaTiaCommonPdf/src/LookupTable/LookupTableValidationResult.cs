namespace RENVETIX.ElsaTia.Common.Pdf.LookupTable;

/// <summary>
/// Valid is zero, so a default value reads as valid.
/// </summary>
public enum LookupTableValidationResult
{
    Valid,
    WrongSignature,
    WrongHeaderSize,
    InvalidHeaderLength,
    WrongPageHeaderSize,
    /// <summary>
    /// Per-page check that text and character boxes agree.
    /// </summary>
    TextLengthDoesNotMatchTextRectanglesLength,
    /// <summary>
    /// No table was read, so nothing was validated.
    /// </summary>
    NoValidStructureFound,
    /// <summary>
    /// Another name for Valid.
    /// </summary>
    Correct = Valid
}
