/*
 * Rename action for quotations: the generic entity rename logic is reused and only the naming rule
 * is swapped for a QuotationNamingRule.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations;

public class RenameQuotationAction : RenameEntityAction<Quotation>
{
  public RenameQuotationAction(ProjectSession projectSession, Quotation quotation)
    : base(projectSession, quotation)
  {
  }

  protected override EntityNamingRule CreateNamingRule()
  {
    return new QuotationNamingRule();
  }
}
