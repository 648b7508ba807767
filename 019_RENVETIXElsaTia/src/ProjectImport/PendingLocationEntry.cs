/*
 * Pending entries pair a location read from an import with the object that should receive it. Text
 * entries keep a segment/offset location and can turn it into an HtmlRange through BuildHtmlRange.
 * Once the location has been mapped into the model, AcceptLocation stores it on the target
 * quotation or synchro point. HtmlRange stays null until BuildHtmlRange has run, either when
 * called directly or from the layer entry's constructor.
 */
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ProjectImport;

public abstract class PendingLocationEntry
{
    public abstract void AcceptLocation(Location mappedLocation);
}

public abstract class PendingTextLocationEntry : PendingLocationEntry
{
    public SegmentOffsetTextLocation Location { get; }

    /// <summary>
    /// Null until BuildHtmlRange assigns it.
    /// </summary>
    public HtmlRange? HtmlRange { get; protected set; }

    protected PendingTextLocationEntry(SegmentOffsetTextLocation location)
        => Location = location;

    /// <summary>
    /// Offset -1 gives a location at the element's start, and -2 one at its end; any other value,
    /// such as 5, becomes a plain offset inside element id.
    /// </summary>
    protected static HtmlLocation CreateHtmlLocation(int id, int offset)
    {
        if (offset == -1)
            return new HtmlLocation(id, ElementLocation.Start);

        if (offset == -2)
            return new HtmlLocation(id, ElementLocation.End);

        return new HtmlLocation(id, offset);
    }

    public abstract void BuildHtmlRange();
    internal abstract string DescribeLocationOrigin();
}

public class PendingTextLocationLayerEntry : PendingTextLocationEntry
{
    private Quotation Quotation { get; }

    public PendingTextLocationLayerEntry(
        SegmentOffsetTextLocation location,
        Quotation quotation,
        bool initializeHtmlRange = false)
        : base(location)
    {
        Quotation = quotation;

        // Passing true builds the range at construction, so callers can read HtmlRange without
        // calling BuildHtmlRange first.
        if (initializeHtmlRange)
            BuildHtmlRange();
    }

    public override void AcceptLocation(Location mappedLocation)
    {
        Quotation.Location = mappedLocation;
    }

    public override void BuildHtmlRange()
    {
        var start = CreateHtmlLocation(Location.StartSegmentNumber, Location.StartOffset);
        var end = CreateHtmlLocation(Location.EndSegmentNumber, Location.EndOffset);
        HtmlRange = new HtmlRange(start, end);
    }

    /// <summary>
    /// Yields null when there is no quotation, because of the null-conditional access.
    /// </summary>
    internal override string DescribeLocationOrigin() => Quotation?.DisplayNumber;
}

public class PendingSynchroPointTextPositionEntry(
    SegmentOffsetTextLocation location,
    SynchroPoint synchroPoint)
    : PendingTextLocationEntry(location)
{
    private SynchroPoint SynchroPoint { get; } = synchroPoint;

    public override void AcceptLocation(Location mappedLocation)
    {
        // If the mapped location is not a TextLocation, the cast yields null and that null is what
        // gets passed on.
        SynchroPoint.SetTextLocation(mappedLocation as TextLocation);
    }

    public override void BuildHtmlRange()
    {
        // Both ends come from the start fields, so the range is a single point.
        var start = CreateHtmlLocation(Location.StartSegmentNumber, Location.StartOffset);
        var end = CreateHtmlLocation(Location.StartSegmentNumber, Location.StartOffset); // With intention, not end-location
        HtmlRange = new HtmlRange(start, end);
    }

    internal override string DescribeLocationOrigin() => "synchro point";
}

public class PendingPDFLocationLayerEntry(A7ImportPDFLocation location, Quotation quotation)
    : PendingLocationEntry
{
    public A7ImportPDFLocation Location { get; } = location;
    private Quotation Quotation { get; } = quotation;

    public override void AcceptLocation(Location mappedLocation)
    {
        Quotation.Location = mappedLocation;
    }
}

public class PendingPDFTextLocationValidationEntry(
    UnvalidatedPDFTextLocation location,
    Quotation quotation)
    : PendingLocationEntry
{
    public UnvalidatedPDFTextLocation Location { get; } = location;
    private Quotation Quotation { get; } = quotation;

    public override void AcceptLocation(Location mappedLocation)
    {
        Quotation.Location = mappedLocation;
    }
}
