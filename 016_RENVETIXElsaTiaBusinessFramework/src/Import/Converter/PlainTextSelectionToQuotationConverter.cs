/*
 * Converts a plain text selection's start and end positions in the coded text into a text location
 * and applies it only when that location is accepted.
 */
using System;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter
{

    /// <summary>
    /// Converter for plain text type selections
    /// </summary>
    public class PlainTextSelectionToQuotationConverter(ProjectSession projectSession, QDPXTextSource source) : GenericTextSelectionToQuotationConverter(projectSession, source)
    {

        /// <inheritdoc />
        protected override void ConvertSelectionLocation<T>(T selection, Action<T, Location> applyAction)
        {
            QDPXPlainTextSelection? currentSelection = selection as QDPXPlainTextSelection;
            int start = currentSelection.StartPosition;
            int end = currentSelection.EndPosition;
            // This overload passes allowToBeEmpty as false to the source's validity check and
            // returns null when the location service is missing or the check fails; applyAction is
            // then skipped.
            TextLocation? localLocation = GetTextLocation(start, end);
            if (localLocation != null)
                applyAction(selection, localLocation);
        }
    }
}
