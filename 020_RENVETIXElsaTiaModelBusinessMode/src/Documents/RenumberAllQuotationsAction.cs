using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents;

/// <summary>
/// Renumbers the quotations of each given source 1, 2, 3… in the order of their position in the
/// source. Runs within the transaction of the work unit, so the renumbering is undone with it.
/// </summary>
public class RenumberAllQuotationsAction : ProjectBusinessAction<bool, NoExecuteParameters>
{
  /// <summary>
  /// Name of the property change that each renumbered source raises once the transaction commits.
  /// </summary>
  public static string QuotationRenumberingActionName => nameof(RenumberAllQuotationsAction);

  /// <summary>
  /// The sources whose quotations are renumbered.
  /// </summary>
  public IReadOnlyList<Source> Sources { get; }

  public RenumberAllQuotationsAction(ProjectSession projectSession, IEnumerable<Source> sources)
    : base(projectSession)
  {
    Contract.RequiresNotNull(sources, nameof(sources));

    Sources = sources.ToList();
  }

  /// <summary>
  /// Orders quotations by the start of their location; quotations that start at the same place compare as equal.
  /// </summary>
  private static readonly IComparer<Quotation> StartComparer = Comparer<Quotation>.Create((x, y) =>
    x.Location.StartsBefore(y.Location) ? -1 : y.Location.StartsBefore(x.Location) ? 1 : 0);

  protected override TransactionRequirementEnum TransactionRequirement
  {
    get { return TransactionRequirementEnum.Requires; }
  }

  /// <summary>
  /// Gives the quotations of each source the numbers 1 to n by their location; the high water
  /// mark of the source becomes n, so the next quotation continues the sequence. Quotations whose
  /// number changes are marked as modified by the current user.
  /// </summary>
  protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
  {
    foreach (var source in Sources)
    {
      // Ordered by number first, so quotations that start at the same place keep their order.
      var quotations = source.Layers.SelectMany(layer => layer.Quotations).Distinct()
        .OrderBy(q => q.Number)
        .OrderBy(q => q, StartComparer)
        .ToList();

      var number = 0;
      foreach (var quotation in quotations)
      {
        number++;
        if (quotation.Number == number)
          continue;
        quotation.Number = number;
        quotation.RecordModification(CurrentUser);
      }
      source.QuotationHighwaterMark = number;
      source.RaisePropertyChanged(QuotationRenumberingActionName);
    }
    return true;
  }
}
