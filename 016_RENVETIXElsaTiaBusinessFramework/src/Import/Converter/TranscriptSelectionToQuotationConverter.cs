/*
 * Converts QDPX transcript selections into text locations by passing their start and end positions
 * to the base class's text-location lookup. Empty locations are not allowed. Selections marked
 * invalid are skipped and keep the null location set by the base loop. The callback runs only when
 * a location was found.
 */
using System;

using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter;

public class TranscriptSelectionToQuotationConverter : GenericTextSelectionToQuotationConverter
{
    public TranscriptSelectionToQuotationConverter(ProjectSession projectSession, QDPXTranscriptSource? source)
        : base(projectSession, source)
    {
    }

    protected override void ConvertSelectionLocation<T>(T selection, Action<T, Location> applyAction)
    {
        var qdpxTranscriptSelection = selection as QDPXTranscriptSelection;
        if (!qdpxTranscriptSelection!.IsValidSelection)
        {
            return;
        }
        var rangeStart = qdpxTranscriptSelection.StartPosition;
        var rangeEnd = qdpxTranscriptSelection.EndPosition;

        // A null result leaves the selection without a location instead of raising an error.
        var textLocation = GetTextLocation(rangeStart, rangeEnd, allowToBeEmpty: false);

        if (textLocation != null)
        {
            applyAction(selection, textLocation);
        }
    }
}
