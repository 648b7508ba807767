/*
 * Maps positions in a text-run model back to locations in the HTML document the runs came from.
 * During conversion, StoreHtmlLocation records the HTML locations each run id touched and can mark
 * some of them as paragraph locations. Afterwards, HtmlRangeForTextRange resolves both ends of a
 * TextRange against those records. It then narrows the resulting range with a TextLookupTable that
 * is built lazily from HtmlDocument. A run with no records falls back to the body's start or end.
 */
using System.Collections.Generic;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml;

public class AtextToAhtmlTranslator
{

    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    private TextLookupTable MyTextLookupTable;

    /// <summary>
    /// Id used for the body element. DocumentStart and DocumentEnd map to its Start and End.
    /// </summary>
    private const int BodyElementId = 0;

    internal AngleSharp.Html.Dom.IHtmlDocument HtmlDocument { get; set; }

    /// <summary>
    /// Locations accumulate per run in call order, and lookups rely on that order. The first
    /// location is used for range starts, the last for range ends, and text offsets are scanned as
    /// if ascending.
    /// </summary>
    public void StoreHtmlLocation(int runId, HtmlLocation htmlLocation, bool isParagraphLocation = false)
    {
        if (!TextRunId2HtmlLocations.ContainsKey(runId))
        {
            TextRunId2HtmlLocations[runId] = new List<HtmlLocation>
            {
                htmlLocation
            };
        }
        else
        {
            TextRunId2HtmlLocations[runId].Add(htmlLocation);
        }

        if (isParagraphLocation)
        {
            StoreParagraphLocation(runId, htmlLocation);
        }
    }

    internal void StoreParagraphLocation(int runId, HtmlLocation htmlLocation)
    {
        // Paragraph marks are keyed by a string built from the run id and the location's text
        // form, so two locations match here when their ToString output matches.
        string paraLoc = $"{runId}/{htmlLocation}";
        ParagraphLocations.Add(paraLoc);
    }

    internal bool IsParagraphLocation(int runId, HtmlLocation htmlLocation)
    {
        string paraLoc = $"{runId}/{htmlLocation}";
        return ParagraphLocations.Contains(paraLoc);
    }

    private HtmlLocation HtmlLocationForTextPosition(TextPosition textPosition, bool fromPosition)
    {
        if (textPosition == TextPosition.DocumentStart)
        {
            return new HtmlLocation(BodyElementId, ElementLocation.Start);
        }
        if (textPosition == TextPosition.DocumentEnd)
        {
            return new HtmlLocation(BodyElementId, ElementLocation.End);
        }
        int runId = textPosition.RunId;
        if (!TextRunId2HtmlLocations.ContainsKey(runId))
        {
            Log.Warn("Invalid runId not found {TextPositionId}", runId);
            return new HtmlLocation(BodyElementId, (fromPosition ? ElementLocation.Start : ElementLocation.End));
        }

        IList<HtmlLocation> list = TextRunId2HtmlLocations[runId];
        // For a non-text position, a text location at the run's edge is widened. It becomes the
        // element's End for RelativePosition.End, or its Start for RelativePosition.Start when its
        // offset is 0. Otherwise the stored location is returned unchanged.
        if (!textPosition.IsText)
        {
            HtmlLocation htmlLocation = (fromPosition ? list.First() : list.Last());
            RelativePosition relativePosition = textPosition.RelativePosition;
            return ((relativePosition == RelativePosition.End && htmlLocation.IsText) ? new HtmlLocation(htmlLocation.ElementId, ElementLocation.End) : ((relativePosition != RelativePosition.Start || !htmlLocation.IsText || htmlLocation.TextOffset != 0) ? htmlLocation : new HtmlLocation(htmlLocation.ElementId, ElementLocation.Start)));
        }

        if (textPosition.TextOffset == 0)
        {
            return list.First();
        }

        // Picks the last text location whose offset does not exceed the target. Example: text
        // locations at offset 0 in element 4 and offset 10 in element 7, with target 13, select
        // element 7 and yield offset 3 within it.
        int elementId = -1;
        int elementTextOffset = 0;
        foreach (HtmlLocation item in list)
        {
            if (item.IsText)
            {
                if (textPosition.TextOffset < item.TextOffset)
                {
                    break;
                }

                elementId = item.ElementId;
                elementTextOffset = item.TextOffset;
            }
        }

        if (elementId > -1)
        {
            HtmlLocation foundLocation = new HtmlLocation(elementId, elementTextOffset);
            // A location marked as a paragraph resolves to the element's Start when the target
            // hits its offset exactly, and to the element's End otherwise.
            if (IsParagraphLocation(textPosition.RunId, foundLocation))
            {
                return new HtmlLocation(elementId, (textPosition.TextOffset == elementTextOffset) ? ElementLocation.Start : ElementLocation.End);
            }

            return new HtmlLocation(elementId, textPosition.TextOffset - elementTextOffset);
        }

        // Reached when the run has only non-text locations, or when the target lies before every
        // text location.
        return fromPosition ? list.First() : list.Last();
    }

    public HtmlRange HtmlRangeForTextRange(TextRange textRange)
    {
        HtmlLocation htmlStartLocation = HtmlLocationForTextPosition(textRange.Start, fromPosition: true);
        HtmlLocation htmlEndLocation = HtmlLocationForTextPosition(textRange.End, fromPosition: false);
        return ReduceHtmlRange(htmlStartLocation, htmlEndLocation);
    }

    private HtmlRange ReduceHtmlRange(HtmlLocation htmlStartLocation, HtmlLocation htmlEndLocation)
    {
        HtmlRange htmlRange = new HtmlRange(htmlStartLocation, htmlEndLocation);
        // The lookup table is generated once, on first use after HtmlDocument is set, so later
        // changes to HtmlDocument are not picked up. Without a document, the range is returned
        // unreduced.
        if (MyTextLookupTable == null && HtmlDocument != null)
        {
            MyTextLookupTable = TextLookupTable.Generate(HtmlDocument);
        }

        if (MyTextLookupTable != null)
        {
            htmlRange = MyTextLookupTable.ReduceRange(htmlRange);
        }

        return htmlRange;
    }

    internal readonly Dictionary<int, IList<HtmlLocation>> TextRunId2HtmlLocations = new Dictionary<int, IList<HtmlLocation>>();

    private readonly HashSet<string> ParagraphLocations = new HashSet<string>();
}
