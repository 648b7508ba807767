namespace RENVETIX.ElsaTia.UI.Services;

/// <summary>
/// Handles the <see cref="ICodingTool.QuotationCreatedEvent"/> of a coding tool.
/// </summary>
public delegate void QuotationCreatedEventHandler(object sender, QuotationCreatedEventArgs e);

/// <summary>
/// A coding tool opened by <see cref="CodingToolService"/>.
/// </summary>
public interface ICodingTool
{
    /// <summary>
    /// Raised when the coding tool has created quotations.
    /// </summary>
    event QuotationCreatedEventHandler QuotationCreatedEvent;
}
