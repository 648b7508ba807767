/*
 * Selection and item-size control of the quotation reader list.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

public interface IQuotationReaderListUserInterface
{
    QuotationReaderItemSize ItemSize { get; set; }

    void SelectAll();

    void DeselectAll();

    void InvertSelection();

    /// <summary>
    /// Replaces the current selection with the given items.
    /// </summary>
    void SetSelection(IReadOnlyCollection<QuotationItem> items);
}
