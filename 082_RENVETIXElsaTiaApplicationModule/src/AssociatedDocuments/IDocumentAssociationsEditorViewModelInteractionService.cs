/*
 * Interface a location-table view model calls to show one row and to queue a callback through
 * InvokeAsync.
 */
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AssociatedDocuments
{
    public interface IDocumentAssociationsEditorViewModelInteractionService
    {
        void ShowRow(LocationTableRow row);

        void InvokeAsync(Action callback);
    }
}
