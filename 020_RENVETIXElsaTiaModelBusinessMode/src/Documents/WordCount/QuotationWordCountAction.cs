using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount
{
  /// <summary>
  /// Word-count action over the text of quotations; each quotation with a text location becomes one
  /// entity in the result.
  /// </summary>
  public class QuotationWordCountAction : WordCountAction
  {
    public QuotationWordCountAction(IEnumerable<Quotation> quotations, Core.ProjectSession projectSession, WordCountSettings settings)
      : base(quotations, projectSession, settings)
    {
      Quotations = quotations;
    }

    /// <summary>
    /// The quotations counted; quotations removed from the project are dropped by
    /// <see cref="QuotationsChanged"/>.
    /// </summary>
    public IEnumerable<Quotation> Quotations { get; private set; }

    public override string EntityTypeName => UiStrings.Global__Quotations;

    public override WordCountActionEntityType EntityType => WordCountActionEntityType.Quotation;

    public override Entity AnyEntity => Quotations.FirstOrDefault();

    public override string CreateWordCloudTitle()
    {
      if (Quotations == null || !Quotations.Any())
        return UiStrings.Global__Quotation;

      if (Quotations.Count() == 1)
        return string.Format(UiStrings.Global__Quotation〳Colon〵_〳0〵, Quotations.First().Name);

      string names = CreateWordCloudTitle(Quotations, 150);
      return string.Format(UiStrings.QuotationWordCountAction__〳0〵_Quotations〳Colon〵_〳1〵, Quotations.Count(), names);
    }

    /// <summary>
    /// Only quotations in text (plain or PDF text) have words to count.
    /// </summary>
    private static bool HasTextLocation(Quotation quotation) =>
      quotation.Location is TextLocation || quotation.Location is PDFTextLocation;

    protected override void InternalCheckRules()
    {
      base.InternalCheckRules();

      if (Quotations == null || !Quotations.Any(HasTextLocation))
        ValidationErrors.Add(new NoTextValidationResultError(Quotations?.FirstOrDefault()));
    }

    public override bool QuotationsChanged(List<Quotation> availableQuotations)
    {
      if (Quotations.Any(q => !availableQuotations.Contains(q)))
      {
        Quotations = Quotations.Intersect(availableQuotations).ToList();
        return true;
      }

      return false;
    }

    protected override void DetermineWords()
    {
      base.DetermineWords();

      List<Quotation> quotations = Quotations.Where(HasTextLocation).ToList();
      SetupProgressClient(quotations.Count);

      Helper.NumberOfEntitys = quotations.Count;
      Helper.TotalNumberOfResults = 0;

      Dictionary<Quotation, List<WordLocation>> quotationWords = Helper.GetWords(quotations, Session, ProgressClient);
      foreach (Quotation quotation in quotations)
      {
        if (ProgressCanceled)
        {
          Canceled = true;
          return;
        }

        if (quotationWords.TryGetValue(quotation, out var words))
          ProcessWords(quotation, words);
      }

      OutputTelemetry("Quotation".NlsNeutral());
    }
  }
}
