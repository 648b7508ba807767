/*
 * Business action that splits overlapping quotations into non-overlapping pieces, one per stretch
 * covered by at least one original. Quotations are grouped by document, and each group's start and
 * end positions become sorted cut points. Each span between neighbouring cut points that lies
 * fully inside some original becomes a quotation, either one resolved at that location or a newly
 * created one. That quotation receives the properties of every original enclosing it. Originals
 * that are not among the pieces are then deleted, and the pieces are returned.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations;

public class SplitCooccurringQuotationsAction : ProjectBusinessAction<List<Quotation>, NoExecuteParameters>
{
  #region Public

  //
  // Overlapping Quotations
  //
  private IReadOnlyCollection<Quotation> _Quotations;
  public IReadOnlyCollection<Quotation> Quotations
  {
    get
    {
      return _Quotations;
    }
    set
    {
      if (value == null)
      {
        throw new ArgumentNullException();
      }
      if (ReferenceEquals(_Quotations, value))
      {
        return;
      }
      _Quotations = value;
      ClearValidationResults();
    }
  }

  public SplitCooccurringQuotationsAction(ProjectSession session, IReadOnlyCollection<Quotation> quotations)
    : base(session)
  {
    Contract.RequiresNotNull(quotations, nameof(quotations));

    Quotations = quotations;
  }

  protected override TransactionRequirementEnum TransactionRequirement
  {
    get { return TransactionRequirementEnum.Requires; }
  }

  protected override void InternalCheckRules()
  {
    // A null or empty selection is reported as MergeSourceNotDefinedError.
    if (!(Quotations?.Any() ?? false))
    {
      ValidationErrors.Add(new MergeSourceNotDefinedError());
    }
    base.InternalCheckRules();
  }

  protected override List<Quotation> InternalExecute(BusinessActionExecuteParameters executeParameters)
  {
    // Returns null rather than a list when validation fails, so callers must handle null.
    if (!IsValid())
    {
      return null;
    }

    var quotationsByDocument = Quotations.GroupBy(quotation => quotation.Document);

    var resultQuotations = new List<Quotation>();
    foreach (var docQuotations in quotationsByDocument)
    {
      // First, use the quotation boundaries to break up the quotations into ranges
      var boundaries = GetBoundaries(docQuotations);
      // Cut points hold starts and exclusive ends, so end subtracts 1 to get inclusive ranges.
      // Example: A at 0–9 and B at 5–14 give {0, 5, 10, 15} and the pieces 0–4, 5–9 and 10–14.
      for (int i = 0; i < boundaries.Count - 1; i++)
      {
        var start = boundaries.ElementAt(i);
        var end = boundaries.ElementAt(i + 1) - 1;
        // Spans lying in a gap are skipped; with A at 0–4 and B at 10–14, the span 5–9 is inside
        // neither.
        if (!docQuotations.Any(q => GetQuotationStart(q) <= start && end <= GetQuotationEnd(q)))
        {
          continue;
        }

        var newLocation = CreateLocationForRange(docQuotations.Key, start, end);

        var locationContext = new LocationContext(docQuotations.Key, newLocation);
        // If resolving the location yields a quotation, that quotation is reused; otherwise a new
        // one is created.
        locationContext.ResolveQuotation();
        var newQuotation = locationContext.Quotation;
        if (newQuotation == null)
        {
          newQuotation = CreateQuotation(newLocation, docQuotations.Key, executeParameters.WorkUnit);
        }

        // The piece itself is excluded, so that a reused original does not get properties copied
        // onto it from itself.
        var otherQuotations = docQuotations.Where(q => q.Location.Encloses(newLocation)).Except(new[] { newQuotation }).ToArray();
        var mergeAction = MergeQuotationsAction.GetCopyPropertiesAction(Session, newQuotation, otherQuotations);
        mergeAction.Execute(executeParameters.WorkUnit);

        // Guards against adding the same reused quotation twice.
        if (!resultQuotations.Contains(newQuotation))
        {
          resultQuotations.Add(newQuotation);
        }
      }
    }

    // Delete the old quotations (only those not among the resulting ones, of course):
    var quotationsToDelete = Quotations.Except(resultQuotations).ToList();
    // An original that was reused as a piece is in the result list and so survives this deletion.
    var deleteAction = new DeleteQuotationsAction(Session, quotationsToDelete);
    deleteAction.Execute(executeParameters.WorkUnit);

    return resultQuotations;
  }

  private Location CreateLocationForRange(Document document, long start, long end)
  {
    // Media types other than PDF, audio, video and text yield null. Positions are narrowed to int
    // for multimedia and text.
    return document.Medium.MediaType switch
    {
      MediaContentType.Pdf => PDFTextLocation.FromAbsoluteAddress(start, end),
      MediaContentType.Audio or MediaContentType.Video => new MultimediaLocation(new Interval((int)start, (int)end)),
      MediaContentType.Text => CreateTextLocation(document, start, end),
      _ => null,
    };
  }

  private Location CreateTextLocation(Document document, long start, long end)
  {
    var textDocument = Session.GetTextDocument(document);
    var range = Common.Range.StartEnd((int)start, (int)end);
    return textDocument.TextLocationForNaturalRange(range) as Location;
  }

  private SortedSet<long> GetBoundaries(IEnumerable<Quotation> quotations)
  {
    var boundaries = new SortedSet<long>();
    foreach (var quotation in quotations)
    {
      boundaries.Add(GetQuotationStart(quotation));
      // Stored one past the last index, so adjacent quotations share a cut point instead of
      // producing an empty span.
      boundaries.Add(GetQuotationEnd(quotation) + 1);
    }
    return boundaries;
  }

  private long GetQuotationStart(Quotation quotation)
  {
    // Locations of any other kind count as starting at 0, and GetQuotationEnd likewise treats them
    // as ending at 0.
    return quotation.Location switch
    {
      TextLocation textLocation => textLocation.Interval.FirstIndex,
      MultimediaLocation mediaLocation => mediaLocation.Interval.FirstIndex,
      PDFTextLocation pdfLocation => pdfLocation.AbsoluteStart,
      _ => 0L,
    };
  }

  private long GetQuotationEnd(Quotation quotation)
  {
    return quotation.Location switch
    {
      TextLocation textLocation => textLocation.Interval.LastIndex,
      MultimediaLocation mediaLocation => mediaLocation.Interval.LastIndex,
      PDFTextLocation pdfLocation => pdfLocation.AbsoluteEnd,
      _ => 0L
    };
  }

  internal Quotation CreateQuotation(Location location, Document document, WorkUnit workUnit)
  {
    var session = Session;

    var layer = document.ActiveLayer();
    ITextualContentIterator textualContentIterator = null;
    // Only text-kind locations get an iterator limited to the new location; for all other
    // locations null is passed to CreateQuotationAction.
    if (location.IsKindOfTextLocation())
    {
      var parameters = new TextualContentIteratorService.Parameters()
      {
        Medium = document.Medium,
        LimitingLocation = location,
      };
      // The service result is waited for synchronously through Result.
      textualContentIterator = TextualContentIteratorService.Execute(session, parameters).Result;
    }

    var quotationAction = new CreateQuotationAction(session, layer, location, textualContentIterator);
    return quotationAction.Execute(workUnit);
  }
  #endregion
}
